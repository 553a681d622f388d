/*
 * Shows the service's list in a grid and formats the date cells as month/day/year.
 */
using System.Windows.Forms;
using TELBELIA.Persistence.Cloud;

namespace UI
{
   public partial class SOFListForm : Form
   {
      public SOFListForm(SOFService service)
      {
         InitializeComponent();
         gvSOF.DataSource = service.GetList();
         gvSOF.DefaultCellStyle.Format = "MM/dd/yyyy";
      }
   }
}
