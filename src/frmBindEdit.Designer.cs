namespace OCIProgram
{
    partial class frmBindEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtBindName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVal = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkNull = new System.Windows.Forms.CheckBox();
            this.cboValueType = new System.Windows.Forms.ComboBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkArray = new System.Windows.Forms.CheckBox();
            this.rbTO_DB = new System.Windows.Forms.RadioButton();
            this.rbTO_USER = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // txtBindName
            // 
            this.txtBindName.Location = new System.Drawing.Point(87, 43);
            this.txtBindName.Name = "txtBindName";
            this.txtBindName.Size = new System.Drawing.Size(152, 19);
            this.txtBindName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "バインド名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "値タイプ";
            // 
            // lblVal
            // 
            this.lblVal.Location = new System.Drawing.Point(14, 126);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(67, 19);
            this.lblVal.TabIndex = 4;
            this.lblVal.Text = "値";
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(87, 123);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(152, 19);
            this.txtValue.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(188, 214);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "追加";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(87, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkNull
            // 
            this.chkNull.AutoSize = true;
            this.chkNull.Location = new System.Drawing.Point(90, 158);
            this.chkNull.Name = "chkNull";
            this.chkNull.Size = new System.Drawing.Size(72, 16);
            this.chkNull.TabIndex = 8;
            this.chkNull.Text = "Nullデータ";
            this.chkNull.UseVisualStyleBackColor = true;
            this.chkNull.CheckedChanged += new System.EventHandler(this.chkNull_CheckedChanged);
            // 
            // cboValueType
            // 
            this.cboValueType.FormattingEnabled = true;
            this.cboValueType.Items.AddRange(new object[] {
            "NUMBER",
            "STRING",
            "CLOB",
            "BLOB",
            "VARBIN"});
            this.cboValueType.Location = new System.Drawing.Point(87, 82);
            this.cboValueType.Name = "cboValueType";
            this.cboValueType.Size = new System.Drawing.Size(146, 20);
            this.cboValueType.TabIndex = 9;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(239, 82);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(29, 19);
            this.txtWidth.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(274, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "桁";
            // 
            // chkArray
            // 
            this.chkArray.AutoSize = true;
            this.chkArray.Location = new System.Drawing.Point(90, 180);
            this.chkArray.Name = "chkArray";
            this.chkArray.Size = new System.Drawing.Size(85, 16);
            this.chkArray.TabIndex = 12;
            this.chkArray.Text = "配列バインド";
            this.chkArray.UseVisualStyleBackColor = true;
            this.chkArray.CheckedChanged += new System.EventHandler(this.chkArray_CheckedChanged);
            // 
            // rbTO_DB
            // 
            this.rbTO_DB.AutoSize = true;
            this.rbTO_DB.Checked = true;
            this.rbTO_DB.Location = new System.Drawing.Point(192, 160);
            this.rbTO_DB.Name = "rbTO_DB";
            this.rbTO_DB.Size = new System.Drawing.Size(83, 16);
            this.rbTO_DB.TabIndex = 13;
            this.rbTO_DB.TabStop = true;
            this.rbTO_DB.Text = "DBへの変数";
            this.rbTO_DB.UseVisualStyleBackColor = true;
            // 
            // rbTO_USER
            // 
            this.rbTO_USER.AutoSize = true;
            this.rbTO_USER.Location = new System.Drawing.Point(192, 182);
            this.rbTO_USER.Name = "rbTO_USER";
            this.rbTO_USER.Size = new System.Drawing.Size(81, 16);
            this.rbTO_USER.TabIndex = 14;
            this.rbTO_USER.TabStop = true;
            this.rbTO_USER.Text = "DBから取得";
            this.rbTO_USER.UseVisualStyleBackColor = true;
            // 
            // frmBindEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.rbTO_USER);
            this.Controls.Add(this.rbTO_DB);
            this.Controls.Add(this.chkArray);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.cboValueType);
            this.Controls.Add(this.chkNull);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblVal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBindName);
            this.Name = "frmBindEdit";
            this.Text = "frmBindEdit";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtBindName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkNull;
        private System.Windows.Forms.ComboBox cboValueType;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkArray;
        private System.Windows.Forms.RadioButton rbTO_DB;
        private System.Windows.Forms.RadioButton rbTO_USER;
    }
}
