/*
 * Shows one day's visits for the clients, optionally narrowed to one group, in a grid where a
 * visit's shift code can be edited. Each row carries its Visit in Tag. A changed code is checked
 * against the allowed shifts and the user's role, then written in its own transaction; on success
 * the status cell is refreshed and ChangeVisit is raised. The code cell is then set back to the
 * visit's stored code, which undoes any rejected input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Common;
using TELBELIA.Persistence.Facade.Common;

namespace UI
{
   public partial class DayOfVisits : Form
   {
      private static readonly string[] Shifts = { "1", "2", "3", "4", "V" };

      public event ChangeVisitEvent ChangeVisit;

      public DayOfVisits(DateTime date, List<ADHClientInfo> clients, int groupId)
      {
         InitializeComponent();
         Text = date.ToString("dddd, MM/dd/yyyy");
         // A groupId of 0 keeps every client.
         var list = clients.Where(x => groupId == 0 || x.GroupId == groupId).ToList();
         var visits = Visit.LoadList(date, date, CMN.Adapt.Open, list.Select(x => x.ClientId).ToList());
         foreach (var c in list)
         {
            foreach (var v in visits.Where(x => x.ClientId == c.ClientId))
               gvVisits.Rows[gvVisits.Rows.Add(c.FullName, v.Code, v.Status)].Tag = v;
         }
      }

      private void gvVisits_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
         var row = e.RowIndex < 0 ? null : gvVisits.Rows[e.RowIndex];
         var v = row?.Tag as Visit;
         // Header-row events, untagged rows and changes to other columns are ignored.
         if (v == null || e.ColumnIndex != cCode.Index) return;
         // Input is upper-cased, so "v" matches the V shift. The early return on an equal code
         // also ends the second call that the reset at the end raises.
         var code = Convert.ToString(row.Cells[e.ColumnIndex].Value).ToUpper();
         if (code == v.Code) return;

         string error = "";
         if (Shifts.Contains(code) && !CommonUserService.Current.HasRole("readonly"))
         {
            using (var conn = DBUtils.OpenConnection)
            {
               // UpdateStatus's result chooses between commit and rollback; the connection is
               // disposed either way.
               var trans = DBUtils.BeginTransaction(conn);
               if (v.UpdateStatus(code, Visit.Statuses.Default, conn, trans, ref error))
               {
                  trans.Commit();
                  row.Cells[cStatus.Index].Value = v.Status;
                  ChangeVisit?.Invoke(v);
               }
               else
               {
                  trans.Rollback();
                  MessageBox.Show(error);
               }
            }
         }
         // After a success this writes the updated code; after a rejection or failure it restores
         // the old one.
         row.Cells[e.ColumnIndex].Value = v.Code;
      }
   }
}
