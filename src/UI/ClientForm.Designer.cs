namespace UI
{
   partial class ClientForm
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
         this.txtLastName = new System.Windows.Forms.TextBox();
         this.txtFirstName = new System.Windows.Forms.TextBox();
         this.txtMiddleName = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.txtAddress = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.txtPhone = new System.Windows.Forms.TextBox();
         this.chkTransport = new System.Windows.Forms.CheckBox();
         this.btnPrevious = new System.Windows.Forms.Button();
         this.btnNext = new System.Windows.Forms.Button();
         this.btnSave = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(12, 15);
         this.label1.Name = "label1";
         this.label1.Text = "Name";
         // 
         // txtLastName
         // 
         this.txtLastName.Location = new System.Drawing.Point(70, 12);
         this.txtLastName.Name = "txtLastName";
         // 
         // txtFirstName
         // 
         this.txtFirstName.Location = new System.Drawing.Point(176, 12);
         this.txtFirstName.Name = "txtFirstName";
         // 
         // txtMiddleName
         // 
         this.txtMiddleName.Location = new System.Drawing.Point(282, 12);
         this.txtMiddleName.Name = "txtMiddleName";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(12, 41);
         this.label2.Name = "label2";
         this.label2.Text = "Address";
         // 
         // txtAddress
         // 
         this.txtAddress.Location = new System.Drawing.Point(70, 38);
         this.txtAddress.Name = "txtAddress";
         this.txtAddress.Size = new System.Drawing.Size(312, 20);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(12, 67);
         this.label3.Name = "label3";
         this.label3.Text = "Phone";
         // 
         // txtPhone
         // 
         this.txtPhone.Location = new System.Drawing.Point(70, 64);
         this.txtPhone.Name = "txtPhone";
         this.txtPhone.Size = new System.Drawing.Size(120, 20);
         // 
         // chkTransport
         // 
         this.chkTransport.Location = new System.Drawing.Point(196, 62);
         this.chkTransport.Name = "chkTransport";
         this.chkTransport.Text = "Transport";
         // 
         // btnPrevious
         // 
         this.btnPrevious.Location = new System.Drawing.Point(12, 96);
         this.btnPrevious.Name = "btnPrevious";
         this.btnPrevious.Text = "< Previous";
         this.btnPrevious.Click += new System.EventHandler(this.btnStep_Click);
         // 
         // btnNext
         // 
         this.btnNext.Location = new System.Drawing.Point(93, 96);
         this.btnNext.Name = "btnNext";
         this.btnNext.Text = "Next >";
         this.btnNext.Click += new System.EventHandler(this.btnStep_Click);
         // 
         // btnSave
         // 
         this.btnSave.Location = new System.Drawing.Point(307, 96);
         this.btnSave.Name = "btnSave";
         this.btnSave.Text = "Save";
         this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
         // 
         // ClientForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(394, 131);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.txtLastName);
         this.Controls.Add(this.txtFirstName);
         this.Controls.Add(this.txtMiddleName);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.txtAddress);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.txtPhone);
         this.Controls.Add(this.chkTransport);
         this.Controls.Add(this.btnPrevious);
         this.Controls.Add(this.btnNext);
         this.Controls.Add(this.btnSave);
         this.Name = "ClientForm";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox txtLastName;
      private System.Windows.Forms.TextBox txtFirstName;
      private System.Windows.Forms.TextBox txtMiddleName;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox txtAddress;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox txtPhone;
      private System.Windows.Forms.CheckBox chkTransport;
      private System.Windows.Forms.Button btnPrevious;
      private System.Windows.Forms.Button btnNext;
      private System.Windows.Forms.Button btnSave;
   }
}
