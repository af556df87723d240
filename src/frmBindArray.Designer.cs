namespace OCIProgram
{
    partial class frmBindArray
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
            this.grdBindArray = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbBind = new System.Windows.Forms.RadioButton();
            this.rbReturn = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdBindArray)).BeginInit();
            this.SuspendLayout();
            // 
            // grdBindArray
            // 
            this.grdBindArray.AllowUserToAddRows = false;
            this.grdBindArray.AllowUserToDeleteRows = false;
            this.grdBindArray.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBindArray.Location = new System.Drawing.Point(47, 73);
            this.grdBindArray.Name = "grdBindArray";
            this.grdBindArray.RowTemplate.Height = 21;
            this.grdBindArray.Size = new System.Drawing.Size(434, 224);
            this.grdBindArray.TabIndex = 0;
            this.grdBindArray.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBindArray_CellEndEdit);
            this.grdBindArray.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBindArray_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(395, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 21);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(43, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "配列データの編集";
            // 
            // rbBind
            // 
            this.rbBind.AutoSize = true;
            this.rbBind.Checked = true;
            this.rbBind.Location = new System.Drawing.Point(92, 329);
            this.rbBind.Name = "rbBind";
            this.rbBind.Size = new System.Drawing.Size(88, 16);
            this.rbBind.TabIndex = 5;
            this.rbBind.TabStop = true;
            this.rbBind.Text = "バインドデータ";
            this.rbBind.UseVisualStyleBackColor = true;
            // 
            // rbReturn
            // 
            this.rbReturn.AutoSize = true;
            this.rbReturn.Location = new System.Drawing.Point(217, 329);
            this.rbReturn.Name = "rbReturn";
            this.rbReturn.Size = new System.Drawing.Size(113, 16);
            this.rbReturn.TabIndex = 6;
            this.rbReturn.TabStop = true;
            this.rbReturn.Text = "リターンデータデータ";
            this.rbReturn.UseVisualStyleBackColor = true;
            this.rbReturn.CheckedChanged += new System.EventHandler(this.rbReturn_CheckedChanged);
            // 
            // frmBindArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 368);
            this.Controls.Add(this.rbReturn);
            this.Controls.Add(this.rbBind);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdBindArray);
            this.Name = "frmBindArray";
            this.Text = "frmBindArray";
            ((System.ComponentModel.ISupportInitialize)(this.grdBindArray)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView grdBindArray;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbBind;
        private System.Windows.Forms.RadioButton rbReturn;
    }
}
