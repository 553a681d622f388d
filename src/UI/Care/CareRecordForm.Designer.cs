namespace UI.Care
{
   partial class CareRecordForm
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
         this.gvNotes = new System.Windows.Forms.DataGridView();
         this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.btnSave = new System.Windows.Forms.Button();
         ((System.ComponentModel.ISupportInitialize)(this.gvNotes)).BeginInit();
         this.SuspendLayout();
         // 
         // gvNotes
         // 
         this.gvNotes.AllowUserToAddRows = false;
         this.gvNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colCode,
            this.colNote});
         this.gvNotes.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gvNotes.Name = "gvNotes";
         this.gvNotes.RowHeadersVisible = false;
         // 
         // colDate
         // 
         this.colDate.HeaderText = "Date";
         this.colDate.Name = "colDate";
         this.colDate.ReadOnly = true;
         // 
         // colCode
         // 
         this.colCode.HeaderText = "Code";
         this.colCode.Name = "colCode";
         this.colCode.ReadOnly = true;
         // 
         // colNote
         // 
         this.colNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.colNote.HeaderText = "Note";
         this.colNote.Name = "colNote";
         // 
         // btnSave
         // 
         this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.btnSave.Name = "btnSave";
         this.btnSave.Text = "Save";
         this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
         // 
         // CareRecordForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(500, 400);
         this.Controls.Add(this.gvNotes);
         this.Controls.Add(this.btnSave);
         this.Name = "CareRecordForm";
         ((System.ComponentModel.ISupportInitialize)(this.gvNotes)).EndInit();
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.DataGridView gvNotes;
      private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
      private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
      private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
      private System.Windows.Forms.Button btnSave;
   }
}
