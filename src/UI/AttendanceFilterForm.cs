using System.Windows.Forms;
using TELBELIA.DomainModel.Common;

namespace UI
{
   public partial class AttendanceFilterForm : Form
   {
      public AttendanceFilterForm(ClientSetFilter filter)
      {
      }
   }
}
