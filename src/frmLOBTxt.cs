using System;
using System.Windows.Forms;

namespace OCIProgram
{
    public partial class frmLOBTxt : Form
    {
        /// <summary>
        /// The edited text, set only by 更新; the caller seeds it with the original text, so
        /// キャンセル leaves it as it was.
        /// </summary>
        public string sRet;

        public frmLOBTxt(string wIn)
        {
            InitializeComponent();
            txtLOB.Text = wIn;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            sRet = txtLOB.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
