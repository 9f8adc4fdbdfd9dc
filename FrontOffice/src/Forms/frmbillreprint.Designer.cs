namespace FrontOffice
{
    partial class frmbillreprint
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
            this.grdbills = new System.Windows.Forms.DataGridView();
            this.RegNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnprint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkwhatsapp = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdbills)).BeginInit();
            this.SuspendLayout();
            // 
            // grdbills
            // 
            this.grdbills.AllowUserToAddRows = false;
            this.grdbills.AllowUserToDeleteRows = false;
            this.grdbills.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RegNo,
            this.BillNo,
            this.BillDate});
            this.grdbills.Location = new System.Drawing.Point(8, 8);
            this.grdbills.MultiSelect = false;
            this.grdbills.Name = "grdbills";
            this.grdbills.ReadOnly = true;
            this.grdbills.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdbills.Size = new System.Drawing.Size(384, 240);
            this.grdbills.TabIndex = 0;
            // 
            // RegNo
            // 
            this.RegNo.HeaderText = "Reg No";
            this.RegNo.Name = "RegNo";
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Bill No";
            this.BillNo.Name = "BillNo";
            // 
            // BillDate
            // 
            this.BillDate.HeaderText = "Date";
            this.BillDate.Name = "BillDate";
            // 
            // btnprint
            // 
            this.btnprint.Location = new System.Drawing.Point(206, 256);
            this.btnprint.Name = "btnprint";
            this.btnprint.Size = new System.Drawing.Size(90, 32);
            this.btnprint.TabIndex = 1;
            this.btnprint.Text = "Print";
            this.btnprint.Click += new System.EventHandler(this.btnprint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(302, 256);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkwhatsapp
            // 
            this.chkwhatsapp.AutoSize = true;
            this.chkwhatsapp.Location = new System.Drawing.Point(8, 264);
            this.chkwhatsapp.Name = "chkwhatsapp";
            this.chkwhatsapp.TabIndex = 3;
            this.chkwhatsapp.Text = "WhatsApp";
            // 
            // frmbillreprint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 296);
            this.Controls.Add(this.grdbills);
            this.Controls.Add(this.btnprint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkwhatsapp);
            this.Name = "frmbillreprint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Reprint";
            this.Load += new System.EventHandler(this.frmbillreprint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdbills)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.DataGridView grdbills;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillDate;
        public System.Windows.Forms.Button btnprint;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.CheckBox chkwhatsapp;
    }
}
