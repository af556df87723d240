using System;
using System.Windows.Forms;
using ConvoyLib;

namespace OCIProgram
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            BindCtrl wBind = new BindCtrl();

            // frmBindEdit opens again after each 追加; キャンセル or closing it goes on to the array
            // editor, which is shown modal so that its 閉じる (DialogResult) closes it.
            while (true)
            {
                using (frmBindEdit frm = new frmBindEdit(wBind))
                    if (frm.ShowDialog() != DialogResult.OK)
                        break;
            }
            using (frmBindArray frm = new frmBindArray(wBind))
                frm.ShowDialog();
        }
    }
}
