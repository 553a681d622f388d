/*
 * Lets the user tick groups and programs, and on OK writes the ticked ids into the filter it was
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.Common;
using TELBELIA.DomainModel.Billing;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Common;

namespace UI
{
   public partial class AttendanceFilterForm : Form
   {
      private readonly ClientSetFilter filter_;

      public AttendanceFilterForm(ClientSetFilter filter)
      {
         InitializeComponent();
         filter_ = filter;
         // Each KeyItem shows its name in the list and carries its id for Ids.
         lstGroups.Items.AddRange(DBUtils.Query("SELECT id, name FROM client_group ORDER BY name", r => new KeyItem(Convert.ToInt64(r[0]), r.GetString(1))).ToArray());
         lstPrograms.Items.AddRange(Billing.MedicaidProvider.All.Select(x => new KeyItem(x.DBId, x.FullName)).ToArray());
      }

      private void btnOk_Click(object sender, EventArgs e)
      {
         filter_.GroupIds = Ids(lstGroups);
         filter_.ProgramIds = Ids(lstPrograms);
      }

      private static List<uint> Ids(CheckedListBox list)
      {
         // Only ticked items count, so nothing ticked gives an empty list; Id narrows from long to
         // uint.
         return list.CheckedItems.Cast<KeyItem>().Select(x => (uint)x.Id).ToList();
      }
   }
}
