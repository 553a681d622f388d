using System.Windows.Forms;

namespace UI
{
   public partial class ClientForm : Form
   {
      public void AddClient(uint clientId)
      {
      }

      public bool LoadClient(uint clientId)
      {
         return false;
      }
   }
}
