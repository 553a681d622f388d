/*
 * Tests for the attendance grid form, run through a FormHost over a From–To range after seeding
 * the database with SQL and helper calls. They read the main grid, the footer and week-statistics
 * grids, labels and combo boxes, and invoke private handlers, all by name as strings, so renaming
 * a control or handler breaks them. Expected counts come from First and Weekdays, because they
 * depend on the weekday From falls on. The last two tests skip the form and check
 * Visit.Statistic.Calculate and ADHAttendanceRow on December 2026.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.Common;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;
using TELBELIA.Report.Cloud.ADH;
using Xunit;

namespace DayCare.Tests
{
   public class AttendanceGridTests : TestDb
   {
      /// <summary>
      /// Returns the day number, 1 to 7, of the first dow counting From as day 1; if From is a
      /// Wednesday, First(Monday) is 6.
      /// </summary>
      private static int First(DayOfWeek dow)
      {
         return Enumerable.Range(1, 7).First(d => From.AddDays(d - 1).DayOfWeek == dow);
      }

      /// <summary>
      /// Counts the days 1..To.Day whose weekday is dow, again counting From as day 1.
      /// </summary>
      private static int Weekdays(DayOfWeek dow)
      {
         return Enumerable.Range(1, To.Day).Count(d => From.AddDays(d - 1).DayOfWeek == dow);
      }

      private static List<string> Names(FormHost host)
      {
         // Rows come back in grid order, so the assertions also check the sort by last name.
         return host.Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["LastName"].FormattedValue).ToList();
      }

      [Fact]
      public void GridOpensOnTheMonthWithVisitsSumsAndLabels()
      {
         // Test 745 shows the second schedule character stands for Monday, so Zed is scheduled on
         // every Monday.
         int zed = AddClient("Zed", " 1     ");
         int able = AddClient("Able");
         AddVisit(able, 3, "C", 1);
         AddClient("Gone");
         // Client 3 is Gone; its activity ends the day before From, so it is left out of the grid.
         Sql($"UPDATE adh_client_activity SET start_date = '{From.AddMonths(-2):yyyy-MM-dd}', end_date = '{From.AddDays(-1):yyyy-MM-dd}' WHERE client_id = 3");
         // Only Zed has a follow-up inside the month; Able's falls a month earlier, giving
         // HasFollowUp false, true.
         Sql($"INSERT INTO adh_client_operation (client_id, date, type) VALUES ({zed}, '{Day(2)}', 'FollowUp'), ({able}, '{From.AddMonths(-1):yyyy-MM-dd}', 'FollowUp')");
         using (var host = new FormHost(From, To))
         {
            int mondays = Weekdays(DayOfWeek.Monday);
            Assert.Equal(From.ToMMddyyyy("/") + "-" + To.ToMMddyyyy("/"), host.Form.Text);
            Assert.Equal(new[] { "Able", "Zed" }, Names(host));
            // Opening the month has already created Zed's Monday visit.
            Assert.Equal("1", host.Grid[host.DayCol(First(DayOfWeek.Monday)), 1].FormattedValue);
            Assert.Equal("C", host.Grid[host.DayCol(3), 0].FormattedValue);
            // Values are read as Total row 0, Total row 1, Allow row 0, Allow row 1: Able's "C"
            // counts toward Allow but not Total.
            Assert.Equal(new object[] { 0, mondays, 1, mondays }, new[] { "Total", "Allow" }.SelectMany(c => new[] { host.Grid[c, 0].FormattedValue, host.Grid[c, 1].FormattedValue }).Select(v => (object)int.Parse((string)v)).ToArray());
            var footer = host.Get<DataGridView>("gvFooter");
            Assert.Equal(new object[] { mondays, mondays + 1 }, new object[] { footer["Total", 0].Value, footer["Allow", 0].Value });
            Assert.Equal(1, footer[host.DayCol(First(DayOfWeek.Monday)), 0].Value);
            var weeks = host.Get<DataGridView>("gvWeekStat");
            // Sums columns 4 through ColumnCount - 2, leaving out the first four columns and the
            // last.
            Assert.Equal(mondays, Enumerable.Range(4, weeks.ColumnCount - 5).Sum(c => (int)weeks[c, 0].Value));
            var rows = host.Grid.Rows.Cast<DataGridViewRow>().Select(r => (ADHAttendanceRow)r.DataBoundItem).ToList();
            Assert.Equal(new[] { false, true }, rows.Select(r => r.HasFollowUp));
            // Zed's label is the date of its follow-up on day 2.
            Assert.Equal(From.AddDays(1).ToString("MM/dd"), rows[1].Label);
            Assert.Equal(new[] { "All", "All SOURCE/CCSP", "CCSP - Community Care Services Program" },
                         host.Get<ComboBox>("cobProgram").Items.Cast<KeyItem>().Take(3).Select(x => x.Name));
         }
      }

      [Fact]
      public void OpeningAndGenerateCreateScheduledVisitsButNotOnCustomDays()
      {
         int id = AddClient("Zed", " 1 V   ");
         int monday = First(DayOfWeek.Monday);
         Sql($"INSERT INTO custom_visit VALUES ({id}, '{Day(monday)}')");
         Sql($"UPDATE adh_client_activity SET start_date = '{Day(2)}'");
         // Mondays and Wednesdays from day 2, where the activity starts, minus the custom day when
         // it is within that range; if From is a Monday, monday is 1 and nothing is subtracted,
         // because day 1 is already excluded.
         int expected = Enumerable.Range(2, To.Day - 1).Count(d => From.AddDays(d - 1).DayOfWeek == DayOfWeek.Monday || From.AddDays(d - 1).DayOfWeek == DayOfWeek.Wednesday)
                        - (monday >= 2 ? 1 : 0);
         using (var host = new FormHost(From, To))
         {
            Assert.Equal((long)expected, Scalar("SELECT COUNT(*) FROM visit"));
            // Neither the day before the activity start nor the custom day gets a visit.
            Assert.Equal(0L, Scalar($"SELECT COUNT(*) FROM visit WHERE date = '{Day(monday)}' OR date = '{Day(1)}'"));
            host.Call("regenerateToolStripMenuItem_Click");
            host.Call("calculateSumToolStripMenuItem_Click");
            // Regenerating must not add duplicates; the count stays the same.
            Assert.Equal((long)expected, Scalar("SELECT COUNT(*) FROM visit"));
            Assert.Equal(expected, host.Get<DataGridView>("gvFooter")["Total", 0].Value);
         }
      }

      [Fact]
      public void EnteringACellShowsTheStateAndARowHighlightsTheNames()
      {
         Sql("INSERT INTO level_of_care VALUES (1, 2, 'Extended')");
         AddClient("Zed", " 1 1   ");
         Sql("UPDATE adh_client_activity SET level_of_care = 2");
         using (var host = new FormHost(From, To))
         {
            // Entering the day-2 cell of row 0 fills the state and schedule labels from that
            // client's activity.
            host.Call("gvTable_CellEnter", null, new DataGridViewCellEventArgs(host.DayCol(2), 0));
            Assert.Equal("CCSP\n Extended\nMo:1 We:1", host.Get<Label>("lblStateDesc").Text);
            Assert.Equal("Su Mo Tu We Th Fr Sa\n    1     1", host.Get<Label>("lblSchedule").Text.TrimEnd());
            // Entering the row highlights its LastName cell; leaving restores the window colour.
            host.Call("gvTable_RowEnter", null, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(SystemColors.Highlight, host.Grid["LastName", 0].Style.BackColor);
            host.Call("gvTable_RowLeave", null, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(SystemColors.Window, host.Grid["LastName", 0].Style.BackColor);
         }
      }

      [Fact]
      public void PreviousAndNextMonthRebuildTheGrid()
      {
         AddClient("Zed");
         using (var host = new FormHost(From, To))
         {
            host.Call("previousMonthToolStripMenuItem_Click");
            var prev = From.AddMonths(-1);
            Assert.StartsWith(prev.ToMMddyyyy("/"), host.Form.Text);
            // The grid is rebuilt with one "day" column per day of the new month.
            Assert.Equal(DateTime.DaysInMonth(prev.Year, prev.Month), host.Grid.Columns.Cast<DataGridViewColumn>().Count(c => c.Name.StartsWith("day")));
            Assert.Empty(Names(host));
            host.Call("nextMonthToolStripMenuItem_Click");
            host.Call("nextMonthToolStripMenuItem_Click");
            // Two steps forward from the previous month land one month after From.
            Assert.StartsWith(From.AddMonths(1).ToMMddyyyy("/"), host.Form.Text);
            Assert.Equal(new[] { "Zed" }, Names(host));
         }
      }

      [Fact]
      public void ARangeFromMidMonthSumsEachDayUnderItsOwnColumn()
      {
         AddVisit(AddClient("Zed"), 3, "1");
         using (var host = new FormHost(From.AddDays(1), To.AddDays(1)))
            Assert.Equal(new object[] { 1, 0 }, new[] { 2, 3 }.Select(d => host.Get<DataGridView>("gvFooter")[host.DayCol(d), 0].Value));
      }

      [Fact]
      public void GroupsListAndAllClientsFilterTheRows()
      {
         Sql("INSERT INTO client_group (name, type) VALUES ('North', 'Facility'), ('Acme', 'Company'); INSERT INTO adh_audit (name) VALUES ('Audit')");
         AddClient("North1", group: 1);
         AddClient("Acme1", group: 2);
         AddClient("Audited", group: 2);
         // Client 3 is linked to the audit through its remote id 77, so the Audit entry selects it
         // alone.
         Sql("UPDATE client SET remote_id = 77 WHERE id = 3; INSERT INTO adh_audit_client VALUES (1, 77)");
         // Idle has no activity and appears only when chkAllClients is checked.
         Sql("INSERT INTO client (last_name, first_name) VALUES ('Idle', 'F')");
         using (var host = new FormHost(From, To))
         {
            var groups = host.Get<ComboBox>("cobGroups");
            Assert.Equal(new[] { "All", "North", "Acme", "Audit" }, groups.Items.Cast<object>().Select(x => x.ToString()));
            // One expected name list per groups entry, in combo order.
            var expected = new[] { new[] { "Acme1", "Audited", "North1" }, new[] { "North1" }, new[] { "North1" }, new[] { "Audited" } };
            for (int i = 0; i < 4; i++)
            {
               groups.SelectedIndex = i;
               Assert.Equal(expected[i], Names(host));
            }
            groups.SelectedIndex = 0;
            host.Get<CheckBox>("chkAllClients").Checked = true;
            Assert.Equal(new[] { "Acme1", "Audited", "Idle", "North1" }, Names(host));
         }
      }

      [Fact]
      public void OnTelbeliaAUserWhoIsNeitherSuperadminNorRNSeesOnlyTheirGroups()
      {
         AddClient("Mine", group: 1);
         AddClient("Other", group: 2);
         // Only group 1 is assigned to the current user, so a user without roles sees Mine alone,
         // while rn and superadmin see both.
         Sql($"INSERT INTO user_group VALUES ('{Environment.UserName}', 1)");
         Company.Current.Facility = "telbelia";
         var seen = new List<string[]>();
         foreach (var roles in new[] { "", "rn", "superadmin" })
         {
            User(roles);
            using (var host = new FormHost(From, To))
               seen.Add(Names(host).ToArray());
         }
         Assert.Equal(new[] { new[] { "Mine" }, new[] { "Mine", "Other" }, new[] { "Mine", "Other" } }, seen);
      }

      [Fact]
      public void StatisticCountsDaysAndWeeksEndingSaturday()
      {
         var from = new DateTime(2026, 12, 1);
         var to = new DateTime(2026, 12, 31);
         // December 2026 starts on a Tuesday, so the Saturdays are the 5th, 12th, 19th and 26th,
         // and the 31st closes a partial week.
         var visits = new[] { 1, 5, 6, 31, 31 }.Select(d => new Visit(from.AddDays(d - 1), 1, "1")).ToList();
         visits[4].Status = Visit.Statuses.Cancel;
         visits.Add(new Visit(new DateTime(2027, 1, 1), 1, "1"));
         // The week of the 5th holds days 1 and 5, the week of the 12th holds day 6, and the last
         // week holds only the uncancelled visit on the 31st; the January visit falls outside the
         // range.
         var stat = Visit.Statistic.Calculate(from, to, visits);
         Assert.Equal(31, stat.DaySum.Count);
         Assert.Equal(1, stat.DaySum[to]);
         Assert.Equal(new[] { 5, 12, 19, 26, 31 }, stat.WeekSum.Keys.Select(x => x.Day));
         Assert.Equal(new[] { 2, 1, 0, 0, 1 }, stat.WeekSum.Values);
         // Total counts the four uncancelled visits in range, while Allow also counts the
         // cancelled one.
         Assert.Equal(4, stat.Total);
         Assert.Equal(5, stat.Allow);
      }

      [Fact]
      public void CellsColourVisitsWeekendsAndActivityBounds()
      {
         var from = new DateTime(2026, 12, 1);
         var client = new ADHClientInfo
         {
            LastName = "Z",
            Activities = { new ADHClientActivity { StartDate = from.AddDays(1), EndDate = from.AddDays(20), Schedule = new Schedule("") } }
         };
         var cancelled = new Visit(from.AddDays(3), 1, "B") { Status = Visit.Statuses.Cancel };
         var row = new ADHAttendanceRow(client, from, new List<Visit> { new Visit(from.AddDays(2), 1, "2"), cancelled });
         // Day 1 lies before the activity, day 3 has a visit, day 4 a cancelled one, day 5 is a
         // Saturday, day 8 a plain Tuesday and day 21 the activity end.
         var cells = new[] { 1, 2, 3, 4, 5, 8, 21 }.Select(row.GetCell).ToList();
         Assert.Equal(new[] { Color.LightGray, Color.White, Color.LightGreen, Color.Yellow, Color.Pink, Color.White, Color.White },
                      cells.Select(c => c.BackColor));
         Assert.Equal(Color.Red, cells[3].ForeColor);
         Assert.Equal(new[] { null, null, "2", "B", null, null, null }, cells.Select(c => c.Value));
         // The left line marks the activity start on day 2 and the right line its end on day 21.
         Assert.Equal(new[] { false, true, false, false, false, false, false }, cells.Select(c => c.LeftLine));
         Assert.Equal(new[] { false, false, false, false, false, false, true }, cells.Select(c => c.RightLine));
         Assert.Equal(1, row.Total);
         // Total counts only the uncancelled visit, while Allow counts both visits.
         Assert.Equal(2, row.Allow);
      }
   }
}
