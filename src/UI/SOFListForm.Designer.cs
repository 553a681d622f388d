namespace UI
{
   partial class SOFListForm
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
         this.gvSOF = new System.Windows.Forms.DataGridView();
         ((System.ComponentModel.ISupportInitialize)(this.gvSOF)).BeginInit();
         this.SuspendLayout();
         // 
         // gvSOF
         // 
         this.gvSOF.AllowUserToAddRows = false;
         this.gvSOF.AllowUserToDeleteRows = false;
         this.gvSOF.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.gvSOF.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gvSOF.Name = "gvSOF";
         this.gvSOF.ReadOnly = true;
         this.gvSOF.RowHeadersVisible = false;
         this.gvSOF.TabIndex = 0;
         // 
         // SOFListForm
         // 
         this.ClientSize = new System.Drawing.Size(760, 560);
         this.Controls.Add(this.gvSOF);
         this.Name = "SOFListForm";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "SOF";
         ((System.ComponentModel.ISupportInitialize)(this.gvSOF)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.DataGridView gvSOF;
   }
}
