/*
 * Counts one month's uncancelled visits by shift code. There is one row per day and a final Total
 * row, each giving a count per code and the row's total.
 */
using System.Collections.Generic;
using System.Linq;
using TELBELIA.Common;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   public class VisitShiftReport : Report
   {
      public VisitShiftReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits)
      {
         var days = Days(year, month);
         var attended = Attended(visits, clients, days);
         // Only codes that occur in the month become columns, in sorted order, so the set of
         // columns varies from month to month.
         var codes = attended.Select(v => v.Code).Distinct().OrderBy(c => c).ToList();
         Title = "Shift Statistic " + days[0].ToString("MMMM yyyy");
         Columns = Row("Date", codes, "Total");
         foreach (var d in days)
            Rows.Add(Counts(d.ToMMddyyyy("/"), attended.Where(v => v.Date == d).ToList(), codes));
         Rows.Add(Counts("Total", attended, codes));
      }

      private static string[] Counts(string label, List<Visit> visits, List<string> codes)
      {
         // Counts follow the same order as codes, so they line up under the columns; codes 1, 2
         // with visits coded 1, 1, 2 give 2, 1 and a total of 3.
         return Row(label, codes.Select(c => visits.Count(v => v.Code == c).ToString()), visits.Count);
      }
   }
}
