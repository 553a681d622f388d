namespace UI
{
   partial class DayOfVisits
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
         this.gvVisits = new System.Windows.Forms.DataGridView();
         this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.cCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.cStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
         ((System.ComponentModel.ISupportInitialize)(this.gvVisits)).BeginInit();
         this.SuspendLayout();
         // 
         // gvVisits
         // 
         this.gvVisits.AllowUserToAddRows = false;
         this.gvVisits.AllowUserToDeleteRows = false;
         this.gvVisits.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.gvVisits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cName,
            this.cCode,
            this.cStatus});
         this.gvVisits.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gvVisits.Name = "gvVisits";
         this.gvVisits.RowHeadersVisible = false;
         this.gvVisits.TabIndex = 0;
         this.gvVisits.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvVisits_CellValueChanged);
         // 
         // cName
         // 
         this.cName.FillWeight = 300F;
         this.cName.HeaderText = "Name";
         this.cName.Name = "cName";
         this.cName.ReadOnly = true;
         // 
         // cCode
         // 
         this.cCode.HeaderText = "Code";
         this.cCode.MaxInputLength = 1;
         this.cCode.Name = "cCode";
         // 
         // cStatus
         // 
         this.cStatus.HeaderText = "Status";
         this.cStatus.Name = "cStatus";
         this.cStatus.ReadOnly = true;
         // 
         // DayOfVisits
         // 
         this.ClientSize = new System.Drawing.Size(480, 560);
         this.Controls.Add(this.gvVisits);
         this.Name = "DayOfVisits";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         ((System.ComponentModel.ISupportInitialize)(this.gvVisits)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.DataGridView gvVisits;
      private System.Windows.Forms.DataGridViewTextBoxColumn cName;
      private System.Windows.Forms.DataGridViewTextBoxColumn cCode;
      private System.Windows.Forms.DataGridViewTextBoxColumn cStatus;
   }
}
