namespace DayCare
{
   partial class TransportReportForm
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
         this.gvClients = new System.Windows.Forms.DataGridView();
         this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.cAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.cPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.cShift = new System.Windows.Forms.DataGridViewTextBoxColumn();
         ((System.ComponentModel.ISupportInitialize)(this.gvClients)).BeginInit();
         this.SuspendLayout();
         // 
         // gvClients
         // 
         this.gvClients.AllowUserToAddRows = false;
         this.gvClients.AllowUserToDeleteRows = false;
         this.gvClients.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.gvClients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cName,
            this.cAddress,
            this.cPhone,
            this.cShift});
         this.gvClients.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gvClients.Name = "gvClients";
         this.gvClients.ReadOnly = true;
         this.gvClients.RowHeadersVisible = false;
         this.gvClients.TabIndex = 0;
         // 
         // cName
         // 
         this.cName.FillWeight = 200F;
         this.cName.HeaderText = "Name";
         this.cName.Name = "cName";
         // 
         // cAddress
         // 
         this.cAddress.FillWeight = 300F;
         this.cAddress.HeaderText = "Address";
         this.cAddress.Name = "cAddress";
         // 
         // cPhone
         // 
         this.cPhone.HeaderText = "Phone";
         this.cPhone.Name = "cPhone";
         // 
         // cShift
         // 
         this.cShift.FillWeight = 50F;
         this.cShift.HeaderText = "Shift";
         this.cShift.Name = "cShift";
         // 
         // TransportReportForm
         // 
         this.ClientSize = new System.Drawing.Size(760, 560);
         this.Controls.Add(this.gvClients);
         this.Name = "TransportReportForm";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         ((System.ComponentModel.ISupportInitialize)(this.gvClients)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.DataGridView gvClients;
      private System.Windows.Forms.DataGridViewTextBoxColumn cName;
      private System.Windows.Forms.DataGridViewTextBoxColumn cAddress;
      private System.Windows.Forms.DataGridViewTextBoxColumn cPhone;
      private System.Windows.Forms.DataGridViewTextBoxColumn cShift;
   }
}
