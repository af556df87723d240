/*
 * Collects one bind definition from the user and adds it to the shared BindCtrl. The bind is
 * either an array bind or a single value of the chosen type and direction. The value box holds the
 * element count in array mode and the value otherwise, and the width box gives the width. Input is
 * parsed when the add button is clicked. A parse or add failure shows a warning and leaves the
 * dialog open; otherwise DialogResult OK closes it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ConvoyLib;

namespace OCIProgram
{
    public partial class frmBindEdit : Form
    {
        private BindCtrl myBind;
        /// <summary>
        /// Each code is one more than its combo index, matching the item order in cboValueType:
        /// NUMBER at index 0 is 1, and CLOB at index 2 is 3.
        /// </summary>
        enum FLDMD { NUMBER=1, STRING=2, CLOBD=3, BLOBD=4, VARBIN=5 };
        enum DIR { TO_DB=0, TO_USER=1 };

        /// <summary>
        /// myBind is set before chkArray is checked, because checking it raises
        /// chkArray_CheckedChanged, which reads ArrayRecs. An existing array count starts the
        /// dialog in array mode.
        /// </summary>
        public frmBindEdit(BindCtrl orgBind)
        {
            InitializeComponent();
            myBind = orgBind;

            if (((IBindCtrl)myBind).ArrayCount != 0)
                chkArray.Checked = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            short outNull;
            DIR wDir;

            if (rbTO_DB.Checked)
                wDir = DIR.TO_DB;
            else
                wDir = DIR.TO_USER;

            // In array mode txtValue holds the element count, and a blank count or width passes 0.
            // The direction radio buttons are not used on this path.
            if (chkArray.Checked)
            {
                FLDMD fldmd = (FLDMD)(cboValueType.SelectedIndex + 1);
                try
                {
                    ((IBindCtrl)myBind).AddArrayBind(txtBindName.Text, (int)fldmd, txtValue.Text == "" ? 0 : uint.Parse(txtValue.Text), txtWidth.Text == "" ? 0 : int.Parse(txtWidth.Text));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // With no selection (-1) the switch value is 0, and BLOB gives 4; both go to the
                // default branch.
                switch (cboValueType.SelectedIndex+1)
                {
                    case (int) FLDMD.NUMBER:
                        // The null indicator is -1 when Null is ticked or the value is blank, and
                        // 0 otherwise. For example, "7" unticked gives 7 and 0, blank gives 0 and
                        // -1, and "7" ticked gives 7 and -1.
                        outNull = chkNull.Checked ? (short)-1 : txtValue.Text == "" ? (short)-1 : (short)0;
                        try
                        {
                            ((IBindCtrl)myBind).AddNumBind(txtBindName.Text, (int)wDir, txtValue.Text == "" ? 0 : int.Parse(txtValue.Text), outNull);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;

                    case (int)FLDMD.STRING:
                        try
                        {
                            // A null is sent as an empty string with the typed width, which
                            // chkNull_CheckedChanged fills with 10 when it is blank.
                            if (chkNull.Checked)
                                ((IBindCtrl)myBind).AddStrBind(txtBindName.Text, (int)wDir, "", txtWidth.Text == "" ? 0 : uint.Parse(txtWidth.Text));
                            else
                                ((IBindCtrl)myBind).AddStrBind(txtBindName.Text, (int)wDir, txtValue.Text, txtWidth.Text == "" ? 0 : uint.Parse(txtWidth.Text));

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;

                    case (int)FLDMD.CLOBD:
                        try
                        {
                            if (chkNull.Checked)
                                ((IBindCtrl)myBind).AddCLobBind(txtBindName.Text, (int)wDir, "", txtWidth.Text == "" ? 0 : uint.Parse(txtWidth.Text));
                            else
                                ((IBindCtrl)myBind).AddCLobBind(txtBindName.Text, (int)wDir, txtValue.Text, txtWidth.Text == "" ? 0 : uint.Parse(txtWidth.Text));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;

                    case (int)FLDMD.VARBIN:
                        try
                        {
                            if (chkNull.Checked)
                                ((IBindCtrl)myBind).AddBinBind(txtBindName.Text, (int)wDir, "", txtWidth.Text == "" ? 0 : uint.Parse(txtWidth.Text));
                            else
                            {
                                //  10/24  byte型の配列を渡さないといけない。
                                var sjisEnc = Encoding.GetEncoding("shift-jis");
                                // The length passed is the byte count of the Shift-JIS encoding,
                                // not the character count, so double-byte characters add two bytes
                                // each.
                                byte[] b = sjisEnc.GetBytes(txtValue.Text);

                                ((IBindCtrl)myBind).AddBinBind(txtBindName.Text, (int)wDir, b, (uint)b.Length);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;

                    default:
                        MessageBox.Show("まだっす");
                        break;
                }
            }

            // Reached unless a catch returned early; each catch returns first so the user can
            // correct the input.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        /// <summary>
        /// When Null is ticked for a non-NUMBER type with no width, sets the width to 10 so the
        /// empty value still has a size. A width the user has already typed is left alone.
        /// </summary>
        private void chkNull_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNull.Checked && txtWidth.Text == "" && Convert.ToString(cboValueType.SelectedItem) != "NUMBER")
                txtWidth.Text = "10";
        }

        /// <summary>
        /// Relabels the value box as the element count and, when ArrayRecs is non-zero, prefills
        /// it. A new array bind then starts with the record count already in use.
        /// </summary>
        private void chkArray_CheckedChanged(object sender, EventArgs e)
        {
            if (chkArray.Checked)
            {
                lblVal.Text = "配列要素数";
                if (((IBindCtrl)myBind).ArrayRecs != 0)
                    txtValue.Text = ((IBindCtrl)myBind).ArrayRecs.ToString();
            }
            else
            {
                lblVal.Text = "値";
            }
        }
    }
}
