/*
 * Builds the attendance grid's rows: for one client, each day cell's code, colors and activity
 * borders, plus the month's totals. ADHProviderInfo holds a settable static provider list that
 * ADHClientState reads program and level-of-care names from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace TELBELIA.Report.Cloud.ADH
{
   public class ADHProviderInfo
   {
      public static List<ADHProviderInfo> All { get; set; }

      public string Name { get; set; }
      public int ProgramId { get; set; }
      public string Type { get; set; }
      public Dictionary<int, string> LevelOfCares { get; set; }
   }

   // One row of the attendance grid: a client and the visits of the month that starts at from.
   public class ADHAttendanceRow
   {
      public class Cell
      {
         public string Value { get; set; }
         public Color BackColor { get; set; }
         public Color ForeColor { get; set; } = Color.Black;
         public bool LeftLine { get; set; }
         public bool RightLine { get; set; }
      }

      private readonly ADHClientInfo client_;
      private readonly DateTime from_;
      private List<Visit> visits_;

      public ADHAttendanceRow(ADHClientInfo client, DateTime from, List<Visit> visits)
      {
         client_ = client;
         // Day numbers and totals count from this date, so passing a month's first day makes day 1
         // the 1st.
         from_ = from.Date;
         Refresh(visits);
      }

      public string Label
      {
         get
         {
            // Gives the date of the latest FollowUp operation as MM/dd, or empty text if there is
            // none.
            var last = client_.Operations.Where(x => x.Type == "FollowUp").OrderBy(x => x.Date).LastOrDefault();
            return last == null ? "" : last.Date.ToString("MM/dd");
         }
      }
      public string LastName { get { return client_.LastName; } }
      public string FirstMidName { get { return client_.FirstMidName; } }
      public bool HasFollowUp
      {
         // Only a FollowUp within from's calendar month counts.
         get { return client_.Operations.Any(x => x.Type == "FollowUp" && x.Date.Year == from_.Year && x.Date.Month == from_.Month); }
      }
      public int Total { get; private set; }
      public int Allow { get; private set; }

      public void Refresh(List<Visit> visits)
      {
         visits_ = visits;
         // Statistic counts every visit in the list, so the list must hold only this client's
         // visits.
         var stat = Visit.Statistic.Calculate(from_, from_.AddMonths(1).AddDays(-1), visits);
         Total = stat.Total;
         Allow = stat.Allow;
      }

      public Cell GetCell(int nDay)
      {
         // nDay is 1-based, so 1 gives from itself.
         var date = from_.AddDays(nDay - 1);
         // If several visits share the date, the first one is shown.
         var visit = visits_.FirstOrDefault(x => x.Date == date);
         var cell = new Cell
         {
            Value = visit?.Code,
            LeftLine = client_.Activities.Any(x => x.StartDate == date),
            RightLine = client_.Activities.Any(x => x.EndDate == date)
         };
         // Color priority: a cancelled visit is yellow with red text, any other visit is green, a
         // day with no covering activity is gray, a weekend is pink, and anything else is white.
         if (visit != null && visit.Status == Visit.Statuses.Cancel)
         {
            cell.BackColor = Color.Yellow;
            cell.ForeColor = Color.Red;
         }
         else if (visit != null)
            cell.BackColor = Color.LightGreen;
         else if (client_.ActivityOn(date) == null)
            cell.BackColor = Color.LightGray;
         else if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
            cell.BackColor = Color.Pink;
         else
            cell.BackColor = Color.White;
         return cell;
      }
   }
}
