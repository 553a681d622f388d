/*
 * For one month, lists each transported client in the chosen programs who attended at least once.
 * The days of attendance are sorted and joined into one cell, followed by their count.
 */
using System.Collections.Generic;
using System.Linq;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   public class AttendanceSoutheastrans : Report
   {
      public AttendanceSoutheastrans(int year, int month, List<ADHClientInfo> clients, List<Visit> visits, List<uint> programIds)
      {
         var days = Days(year, month);
         // Only clients with Transport set are kept before visits are matched to them.
         var transport = InPrograms(clients, programIds, days).Where(c => c.Transport).ToList();
         var attended = Attended(visits, transport, days);
         Title = "Attendance for Southeastrans " + days[0].ToString("MMMM yyyy");
         Columns = new[] { "Client", "Days", "Count" };
         foreach (var c in transport)
         {
            var vs = attended.Where(v => v.ClientId == c.ClientId).OrderBy(v => v.Date).ToList();
            // Clients without an attended visit get no row.
            if (vs.Any())
               Rows.Add(Row(c.FullName, new[] { string.Join(", ", vs.Select(v => v.Date.Day)) }, vs.Count));
         }
      }
   }
}
