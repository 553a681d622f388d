/*
 * Builds a monthly attendance report in one of two layouts. The per-client layout has one column
 * per day holding the visit code and a total per client. The kitchen layout gives one meal count
 * per date. The constructor fixes the days, the clients in the chosen programs and their
 * uncancelled visits once; Fill rebuilds Title, Columns and Rows from these, and setting
 * ForKitchen calls it again to switch layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELBELIA.Common;
using TELBELIA.DomainModel.Billing;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   public class AttendanceReport : Report
   {
      private readonly DateTime[] days_;
      private readonly List<ADHClientInfo> clients_;
      private readonly List<Visit> visits_;
      private bool forKitchen_;

      // programId null or 0: all clients; negative: every Care-type program
      public AttendanceReport(long? programId, int year, int month, List<ADHClientInfo> clients, List<Visit> visits)
         : this(year, month, clients, visits, programId > 0 ? new List<uint> { (uint)programId } : programId < 0 ?
                Billing.MedicaidProvider.All.Where(x => x.ProviderType == MedicaidProviderType.Care).Select(x => x.DBId).ToList() : new List<uint>())
      {
      }

      public AttendanceReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits, List<uint> programIds)
      {
         days_ = Days(year, month);
         // Clients are narrowed first because Attended keeps only the visits of the clients passed
         // to it.
         clients_ = InPrograms(clients, programIds, days_);
         visits_ = Attended(visits, clients_, days_);
         Fill();
      }

      public bool ForKitchen
      {
         get { return forKitchen_; }
         // Setting the property rebuilds the rows immediately, even when the value is unchanged.
         set { forKitchen_ = value; Fill(); }
      }

      private void Fill()
      {
         // Clearing first keeps a second Fill from appending to the old rows.
         Rows.Clear();
         var month = days_[0].ToString("MMMM yyyy");
         // Visit counts per day, used for the per-client Total row; with 3 visits on the 2nd,
         // index 1 holds "3".
         var perDay = days_.Select(d => visits_.Count(v => v.Date == d).ToString()).ToList();
         if (forKitchen_)
         {
            Title = "Attendance for Kitchen " + month;
            Columns = new[] { "Date", "Meals" };
            Rows.AddRange(days_.Select((d, i) => new[] { d.ToMMddyyyy("/"), perDay[i] }));
         }
         else
         {
            Title = "Attendance " + month;
            Columns = Row("Client", days_.Select(d => d.Day.ToString()), "Total");
            foreach (var c in clients_)
            {
               var vs = visits_.Where(v => v.ClientId == c.ClientId).ToList();
               // A day without a visit shows an empty cell. If a client has two visits on one day,
               // only the first code shows, while vs.Count counts both.
               Rows.Add(Row(c.FullName, days_.Select(d => vs.FirstOrDefault(v => v.Date == d)?.Code ?? ""), vs.Count));
            }
         }
         // In the kitchen layout the Total row holds only the label and the overall count,
         // matching its two columns.
         Rows.Add(Row("Total", forKitchen_ ? new string[0] : perDay, visits_.Count));
      }
   }
}
