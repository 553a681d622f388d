/*
 * Edits clients one at a time along an ordered list of ids. AddClient builds the list. LoadClient
 * fetches a client, fills the fields and enables stepping from the id's place in the list. The
 * step buttons load the neighbouring id, and Save writes the fields back onto the loaded client,
 * so a client must be loaded before either button is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELBELIA.DomainModel.Common;

namespace UI
{
   public partial class ClientForm : Form
   {
      private readonly List<uint> clientIds_ = new List<uint>();
      private Client client_;

      public ClientForm()
      {
         InitializeComponent();
      }

      public void AddClient(uint clientId)
      {
         clientIds_.Add(clientId);
      }

      public bool LoadClient(uint clientId)
      {
         var c = Client.GetClient((int)clientId);
         // An unknown id leaves the previously loaded client and its fields unchanged.
         if (c == null) return false;
         client_ = c;
         Text = c.FullName;
         txtLastName.Text = c.LastName;
         txtFirstName.Text = c.FirstName;
         txtMiddleName.Text = c.MiddleName;
         txtAddress.Text = c.Address;
         txtPhone.Text = c.Phone;
         chkTransport.Checked = c.Transport;
         // An id that was never added gives -1 and disables both step buttons; with ids 5, 7, 9
         // and 7 loaded, i is 1, so both are enabled.
         int i = clientIds_.IndexOf(clientId);
         btnPrevious.Enabled = i > 0;
         btnNext.Enabled = i >= 0 && i < clientIds_.Count - 1;
         return true;
      }

      private void btnStep_Click(object sender, EventArgs e)
      {
         // The enabling done in LoadClient keeps this neighbouring index inside the list.
         LoadClient(clientIds_[clientIds_.IndexOf(client_.Id) + (sender == btnNext ? 1 : -1)]);
      }

      private void btnSave_Click(object sender, EventArgs e)
      {
         client_.LastName = txtLastName.Text;
         client_.FirstName = txtFirstName.Text;
         client_.MiddleName = txtMiddleName.Text;
         client_.Address = txtAddress.Text;
         client_.Phone = txtPhone.Text;
         client_.Transport = chkTransport.Checked;
         // Save reports failure through error, which is shown as given; the edited fields stay on
         // screen.
         string error = "";
         if (!client_.Save(ref error))
            MessageBox.Show(error);
      }
   }
}
