// Stands in for ConvoyLib, the outside library that holds the binds for an OCI call and can't be
// had here. It keeps the binds in memory with only the members that OCIProgram's forms call;
// nothing reaches a database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ConvoyLib
{
    public interface IBindCtrl
    {
        int BindCount { get; }
        int ArrayCount { get; }
        int ArrayRecs { get; }
        int RetBindCount { get; }
        int RetBindRecordCount { get; }
        string GetBindName(int index);
        int GetBindDir(int index);
        int GetBindElementCount(int index);
        int GetBindValueTypeByName(string name);
        string GetStringByName(string name, int index);
        int GetNumberByName(string name, int index, ref short nullInd);
        int GetBindValueLenByName(string name, uint index);
        void AddNumBind(string name, int dir, int value, short nullInd);
        void AddStrBind(string name, int dir, string value, uint width);
        void AddCLobBind(string name, int dir, string value, uint width);
        void AddBinBind(string name, int dir, object value, uint len);
        void AddArrayBind(string name, int type, uint count, int width);
        void SetNumArrayValueByName(string name, uint index, int value, short nullInd);
        int SetStrArrayValueByName(string name, uint index, string value);
    }

    public class BindCtrl : IBindCtrl
    {
        // Type codes and directions as the forms' FLDMD and DIR; a null indicator is -1 for null, 0 for a value.
        const int NUMBER = 1, STRING = 2, CLOB = 3, VARBIN = 5;
        const int TO_DB = 0, TO_USER = 1;

        class Bind
        {
            public string Name;
            public int Dir, Type, ElementCount, Width;
            public List<object> Values = new List<object>();
            public List<short> Nulls = new List<short>();
        }

        readonly List<Bind> myBinds = new List<Bind>();
        static readonly Encoding sjisEnc = Encoding.GetEncoding("shift-jis");

        Bind Find(string name)
        {
            return myBinds.First(b => b.Name == name);
        }

        /// <summary>
        /// Arrays may differ in length while the grid shows as many rows as the longest, so an
        /// element past the end is added empty before it is read or written.
        /// </summary>
        static int At(Bind b, long index)
        {
            while (b.Values.Count <= index)
            {
                b.Values.Add(b.Type == NUMBER ? (object)0 : "");
                b.Nulls.Add(-1);
            }
            return (int)index;
        }

        /// <summary>A value's length in bytes: a byte array's own, text as Shift-JIS.</summary>
        static int ByteLen(object v)
        {
            return v is byte[] ? ((byte[])v).Length : sjisEnc.GetByteCount(Convert.ToString(v));
        }

        void Add(string name, int dir, int type, long width, object value, short nullInd)
        {
            Bind b = new Bind { Name = name, Dir = dir, Type = type, Width = (int)width };
            b.Values.Add(value);
            b.Nulls.Add(nullInd);
            myBinds.Add(b);
        }

        int IBindCtrl.BindCount { get { return myBinds.Count; } }
        int IBindCtrl.ArrayCount { get { return myBinds.Count(b => b.ElementCount > 0); } }
        int IBindCtrl.ArrayRecs { get { return myBinds.Select(b => b.ElementCount).DefaultIfEmpty(0).Max(); } }
        int IBindCtrl.RetBindCount { get { return myBinds.Count(b => b.Dir == TO_USER); } }
        int IBindCtrl.RetBindRecordCount
        {
            get { return myBinds.Where(b => b.Dir == TO_USER).Select(b => b.Values.Count).DefaultIfEmpty(0).Max(); }
        }

        string IBindCtrl.GetBindName(int index) { return myBinds[index].Name; }
        int IBindCtrl.GetBindDir(int index) { return myBinds[index].Dir; }
        int IBindCtrl.GetBindElementCount(int index) { return myBinds[index].ElementCount; }
        int IBindCtrl.GetBindValueTypeByName(string name) { return Find(name).Type; }

        string IBindCtrl.GetStringByName(string name, int index)
        {
            Bind b = Find(name);
            return Convert.ToString(b.Values[At(b, index)]);
        }

        int IBindCtrl.GetNumberByName(string name, int index, ref short nullInd)
        {
            Bind b = Find(name);
            int i = At(b, index);
            nullInd = b.Nulls[i];
            return Convert.ToInt32(b.Values[i]);
        }

        int IBindCtrl.GetBindValueLenByName(string name, uint index)
        {
            Bind b = Find(name);
            return ByteLen(b.Values[At(b, index)]);
        }

        void IBindCtrl.AddNumBind(string name, int dir, int value, short nullInd)
        {
            Add(name, dir, NUMBER, 0, value, nullInd);
        }

        void IBindCtrl.AddStrBind(string name, int dir, string value, uint width)
        {
            Add(name, dir, STRING, width, value, 0);
        }

        void IBindCtrl.AddCLobBind(string name, int dir, string value, uint width)
        {
            Add(name, dir, CLOB, width, value, 0);
        }

        /// <summary>The value is the bytes to send, or "" for a null bind of len bytes.</summary>
        void IBindCtrl.AddBinBind(string name, int dir, object value, uint len)
        {
            Add(name, dir, VARBIN, len, value, 0);
        }

        void IBindCtrl.AddArrayBind(string name, int type, uint count, int width)
        {
            Bind b = new Bind { Name = name, Dir = TO_DB, Type = type, ElementCount = (int)count, Width = width };
            At(b, (long)count - 1);
            myBinds.Add(b);
        }

        void IBindCtrl.SetNumArrayValueByName(string name, uint index, int value, short nullInd)
        {
            Bind b = Find(name);
            int i = At(b, index);
            b.Values[i] = value;
            b.Nulls[i] = nullInd;
        }

        /// <summary>Stores the text and returns its length in bytes, as Shift-JIS.</summary>
        int IBindCtrl.SetStrArrayValueByName(string name, uint index, string value)
        {
            Bind b = Find(name);
            int i = At(b, index);
            b.Values[i] = value;
            b.Nulls[i] = 0;
            return ByteLen(value);
        }
    }
}
