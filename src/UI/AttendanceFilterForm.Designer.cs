namespace UI
{
   partial class AttendanceFilterForm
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
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.lstGroups = new System.Windows.Forms.CheckedListBox();
         this.lstPrograms = new System.Windows.Forms.CheckedListBox();
         this.btnOk = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(12, 9);
         this.label1.Name = "label1";
         this.label1.Text = "Groups";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(218, 9);
         this.label2.Name = "label2";
         this.label2.Text = "Programs";
         // 
         // lstGroups
         // 
         this.lstGroups.CheckOnClick = true;
         this.lstGroups.Location = new System.Drawing.Point(12, 27);
         this.lstGroups.Name = "lstGroups";
         this.lstGroups.Size = new System.Drawing.Size(200, 244);
         this.lstGroups.TabIndex = 0;
         // 
         // lstPrograms
         // 
         this.lstPrograms.CheckOnClick = true;
         this.lstPrograms.Location = new System.Drawing.Point(218, 27);
         this.lstPrograms.Name = "lstPrograms";
         this.lstPrograms.Size = new System.Drawing.Size(420, 244);
         this.lstPrograms.TabIndex = 1;
         // 
         // btnOk
         // 
         this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOk.Location = new System.Drawing.Point(482, 281);
         this.btnOk.Name = "btnOk";
         this.btnOk.Size = new System.Drawing.Size(75, 23);
         this.btnOk.TabIndex = 2;
         this.btnOk.Text = "OK";
         this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
         // 
         // btnCancel
         // 
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(563, 281);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 3;
         this.btnCancel.Text = "Cancel";
         // 
         // AttendanceFilterForm
         // 
         this.AcceptButton = this.btnOk;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(650, 316);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.lstGroups);
         this.Controls.Add(this.lstPrograms);
         this.Controls.Add(this.btnOk);
         this.Controls.Add(this.btnCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AttendanceFilterForm";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Attendance Filter";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.CheckedListBox lstGroups;
      private System.Windows.Forms.CheckedListBox lstPrograms;
      private System.Windows.Forms.Button btnOk;
      private System.Windows.Forms.Button btnCancel;
   }
}
