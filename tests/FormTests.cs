/*
 * These xUnit tests open frmBindEdit, frmBindArray and frmLOBTxt on a shared BindCtrl, set their
 * controls and click their buttons through the helpers, then read the result back through
 * IBindCtrl. Add creates one bind per call, so each test builds its binds in order and reads them
 * back by name or by their position in that order. Forms are shown before they are clicked, and
 * array binds are added before frmBindArray is built. CloseMessageBox lets a test run an action
 * that blocks on a message box.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ConvoyLib;
using OCIProgram;
using Xunit;

namespace OCIProgram.Tests
{
    /// <summary>
    /// Drives the real forms through their controls, as a user does, on a real BindCtrl.
    /// Type indexes are frmBindEdit's combo order: NUMBER, STRING, CLOB, BLOB, VARBIN.
    /// </summary>
    public class FormTests
    {
        static T Ctl<T>(Form frm, string name) where T : Control
        {
            // The string indexer searches only the form's direct children, so a control inside a
            // container is not found and the cast yields null.
            return (T)frm.Controls[name];
        }

        static frmBindEdit OpenEdit(BindCtrl wBind, string name, int type)
        {
            frmBindEdit frm = new frmBindEdit(wBind);
            // Show is needed because PerformClick raises Click only on a control that can be
            // selected, and a hidden form's buttons cannot.
            frm.Show();
            Ctl<TextBox>(frm, "txtBindName").Text = name;
            Ctl<ComboBox>(frm, "cboValueType").SelectedIndex = type;
            return frm;
        }

        /// <summary>Runs the action and closes the message box it shows; returns the box's caption.</summary>
        static string CloseMessageBox(Action wAction)
        {
            string wCaption = null;
            // The box blocks the action in its own message loop, which still runs this timer's
            // ticks; after 200 ms the tick closes the box so the action can return.
            Timer wTimer = new Timer { Interval = 200 };
            wTimer.Tick += (s, e) =>
            {
                // The last entry in OpenForms is taken as the box. The timer is stopped before
                // Close so it closes only one window; if no tick fires before the action returns,
                // the caption stays null.
                Form wBox = Application.OpenForms[Application.OpenForms.Count - 1];
                wCaption = wBox.Text;
                wTimer.Stop();
                wBox.Close();
            };
            wTimer.Start();
            wAction();
            wTimer.Dispose();
            return wCaption;
        }

        /// <summary>
        /// Fills the editor and presses btnClose in one step; the result is that click's
        /// DialogResult, which the caller can check for OK.
        /// </summary>
        static DialogResult Add(BindCtrl wBind, string name, int type, string value, bool toUser = false, bool array = false)
        {
            using (frmBindEdit frm = OpenEdit(wBind, name, type))
            {
                Ctl<CheckBox>(frm, "chkArray").Checked = array;
                Ctl<TextBox>(frm, "txtValue").Text = value;
                Ctl<RadioButton>(frm, "rbTO_USER").Checked = toUser;
                Ctl<Button>(frm, "btnClose").PerformClick();
                return frm.DialogResult;
            }
        }

        [Fact]
        public void BindEditAddsScalarBinds()
        {
            BindCtrl wBind = new BindCtrl();
            IBindCtrl wCtrl = wBind;
            short wNull = 0;

            // With "" as the value, N1 is expected to be stored as null: it reads back as 0 with
            // indicator -1, while N2's "7" reads 7 with indicator 0.
            Assert.Equal(DialogResult.OK, Add(wBind, "N1", 0, ""));
            Add(wBind, "N2", 0, "7");
            Add(wBind, "S1", 1, "abc");
            Add(wBind, "C1", 2, "長い文");
            Add(wBind, "V1", 4, "日本", toUser: true);

            Assert.Equal(5, wCtrl.BindCount);
            Assert.Equal(0, wCtrl.GetNumberByName("N1", 0, ref wNull));
            Assert.Equal(-1, wNull);
            Assert.Equal(7, wCtrl.GetNumberByName("N2", 0, ref wNull));
            Assert.Equal(0, wNull);
            Assert.Equal("abc", wCtrl.GetStringByName("S1", 0));
            Assert.Equal(3, wCtrl.GetBindValueTypeByName("C1"));
            Assert.Equal("長い文", wCtrl.GetStringByName("C1", 0));
            Assert.Equal(5, wCtrl.GetBindValueTypeByName("V1"));
            // "日本" is two characters of two Shift-JIS bytes each, so its length is 4.
            Assert.Equal(4, wCtrl.GetBindValueLenByName("V1", 0));
            // Index 4 is V1, the fifth bind added, and the only one added with toUser set.
            Assert.Equal(1, wCtrl.GetBindDir(4));
            Assert.Equal(0, wCtrl.GetBindDir(0));
            Assert.Equal(0, wCtrl.ArrayCount);
        }

        [Fact]
        public void BindEditNullFillsWidthForTextTypesOnly()
        {
            BindCtrl wBind = new BindCtrl();
            using (frmBindEdit frm = OpenEdit(wBind, "S1", 1))
            {
                Ctl<TextBox>(frm, "txtValue").Text = "ignored";
                Ctl<CheckBox>(frm, "chkNull").Checked = true;
                // Checking Null on a STRING bind is expected to fill the width box with "10",
                // while the NUMBER case below expects it to stay empty.
                Assert.Equal("10", Ctl<TextBox>(frm, "txtWidth").Text);
                Ctl<Button>(frm, "btnClose").PerformClick();
            }
            Assert.Equal("", ((IBindCtrl)wBind).GetStringByName("S1", 0));

            using (frmBindEdit frm = OpenEdit(wBind, "N1", 0))
            {
                Ctl<CheckBox>(frm, "chkNull").Checked = true;
                Assert.Equal("", Ctl<TextBox>(frm, "txtWidth").Text);
            }
        }

        [Fact]
        public void BindEditAddsArrayBindAndReopensInArrayMode()
        {
            BindCtrl wBind = new BindCtrl();
            IBindCtrl wCtrl = wBind;

            using (frmBindEdit frm = OpenEdit(wBind, "A0", 0))
            {
                Ctl<CheckBox>(frm, "chkArray").Checked = true;
                Ctl<TextBox>(frm, "txtValue").Text = "abc";
                // A non-numeric element count is expected to show a box captioned "バインドエラー" and
                // add nothing, as the BindCount of 0 below confirms.
                Assert.Equal("バインドエラー", CloseMessageBox(() => Ctl<Button>(frm, "btnClose").PerformClick()));
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal(0, wCtrl.BindCount);
            Add(wBind, "A1", 0, "3", array: true);

            Assert.Equal(1, wCtrl.ArrayCount);
            // ArrayRecs is the largest element count, so one array of 3 gives 3.
            Assert.Equal(3, wCtrl.ArrayRecs);
            Assert.Equal(3, wCtrl.GetBindElementCount(0));
            Assert.Equal(0, wCtrl.GetBindDir(0));
            // This editor is never shown; the test reads only the state its constructor sets from
            // the existing array bind.
            using (frmBindEdit frm = new frmBindEdit(wBind))
            {
                Assert.True(Ctl<CheckBox>(frm, "chkArray").Checked);
                Assert.Equal("3", Ctl<TextBox>(frm, "txtValue").Text);
                Assert.Equal("配列要素数", Ctl<Label>(frm, "lblVal").Text);
            }
        }

        static void EditCell(DataGridView grd, int col, int row, string text)
        {
            grd.CurrentCell = grd[col, row];
            grd.BeginEdit(true);
            grd.EditingControl.Text = text;
            grd.EndEdit();
        }

        [Fact]
        public void BindArrayShowsArraysAndStoresEdits()
        {
            BindCtrl wBind = new BindCtrl();
            IBindCtrl wCtrl = wBind;
            short wNull = 0;
            Add(wBind, "A1", 0, "2", array: true);
            Add(wBind, "C1", 2, "2", array: true);
            Add(wBind, "S1", 1, "2", array: true);
            Add(wBind, "X", 1, "scalar");

            using (frmBindArray frm = new frmBindArray(wBind))
            {
                frm.Show();
                DataGridView grd = Ctl<DataGridView>(frm, "grdBindArray");
                // The scalar X adds no column, so the grid has three columns, and two rows because
                // the longest array has 2 elements.
                Assert.Equal(3, grd.ColumnCount);
                Assert.Equal(2, grd.RowCount);
                Assert.Equal("C1", grd.Columns[1].HeaderText);
                // AddArrayBind creates every element with indicator -1, so untouched number cells
                // show "(Null)", while a CLOB cell shows only its "CLOB" marker.
                Assert.Equal("(Null)", grd[0, 1].Value);
                Assert.Equal("CLOB", grd[1, 1].Value);

                EditCell(grd, 0, 1, "42");
                Assert.Equal(42, wCtrl.GetNumberByName("A1", 1, ref wNull));
                Assert.Equal(0, wNull);
                // Text that is not a number stores the element as null: 0 with indicator -1.
                EditCell(grd, 0, 1, "x");
                Assert.Equal(0, wCtrl.GetNumberByName("A1", 1, ref wNull));
                Assert.Equal(-1, wNull);
                EditCell(grd, 0, 0, "5");
                // Clearing a cell that held 5 is expected to make that element null again.
                EditCell(grd, 0, 0, "");
                wCtrl.GetNumberByName("A1", 0, ref wNull);
                Assert.Equal(-1, wNull);
                EditCell(grd, 2, 0, "あいう");
                Assert.Equal("あいう", wCtrl.GetStringByName("S1", 0));

                // Leaving a CLOB cell unchanged keeps the text behind its marker.
                wCtrl.SetStrArrayValueByName("C1", 1, "本文");
                EditCell(grd, 1, 1, "CLOB");
                Assert.Equal("本文", wCtrl.GetStringByName("C1", 1));

                // A header click doesn't reorder the rows, so row 0 stays element 0.
                EditCell(grd, 0, 0, "7");
                EditCell(grd, 0, 1, "3");
                // OnColumnHeaderMouseClick is protected, so it is called through reflection; row
                // -1 targets column 0's header. An ascending sort would put 3 above 7, so 7 left
                // in row 0 shows no reorder.
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grd,
                    new object[] { new DataGridViewCellMouseEventArgs(0, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
                Assert.Equal("7", grd[0, 0].Value);
            }
        }

        [Fact]
        public void BindArrayReturnViewShowsToUserBinds()
        {
            BindCtrl wBind = new BindCtrl();
            Add(wBind, "A1", 0, "2", array: true);
            using (frmBindArray frm = new frmBindArray(wBind))
            {
                frm.Show();
                Ctl<RadioButton>(frm, "rbReturn").Checked = true;
                // A1 is TO_DB, so the return view has no binds to show and no columns.
                Assert.Equal(0, Ctl<DataGridView>(frm, "grdBindArray").ColumnCount);

                // A radio change while the grid fills rebuilds it; the outer fill stops.
                Ctl<RadioButton>(frm, "rbBind").Checked = true;
                // The queued radio change can run only once MakeGrid pumps messages while it
                // fills; the test expects the grid to end empty, as the return view with no return
                // binds.
                frm.BeginInvoke((Action)(() => Ctl<RadioButton>(frm, "rbReturn").Checked = true));
                frm.MakeGrid();
                Assert.Equal(0, Ctl<DataGridView>(frm, "grdBindArray").ColumnCount);
            }

            Add(wBind, "N1", 0, "5", toUser: true);
            Add(wBind, "S1", 1, "abc", toUser: true);
            using (frmBindArray frm = new frmBindArray(wBind))
            {
                frm.Show();
                Ctl<RadioButton>(frm, "rbReturn").Checked = true;
                DataGridView grd = Ctl<DataGridView>(frm, "grdBindArray");
                Assert.Equal(2, grd.ColumnCount);
                Assert.Equal(1, grd.RowCount);
                Assert.Equal("N1", grd.Columns[0].HeaderText);
                // N1 and S1 hold one value each, so the return view has one row with their values.
                Assert.Equal(5, grd[0, 0].Value);
                Assert.Equal("abc", grd[1, 0].Value);
            }
        }

        [Fact]
        public void LOBTxtReturnsEditedTextOnlyOnUpdate()
        {
            foreach (string wButton in new[] { "btnOK", "btnCancel" })
            {
                using (frmLOBTxt frm = new frmLOBTxt("before"))
                {
                    // Seeded as a caller would, so the btnCancel pass can show that sRet keeps
                    // "before".
                    frm.sRet = "before";
                    frm.Show();
                    Ctl<TextBox>(frm, "txtLOB").Text = "after";
                    Ctl<Button>(frm, wButton).PerformClick();
                    Assert.Equal(wButton == "btnOK" ? "after" : "before", frm.sRet);
                    Assert.Equal(wButton == "btnOK" ? DialogResult.OK : DialogResult.Cancel, frm.DialogResult);
                }
            }
        }
    }
}
