/*
 * Checks the printable reports the attendance form builds. It catches the Report handed to a print
 * preview and compares its title, columns and rows as joined strings. The constructor seeds one
 * month for three clients in different programs, groups and transport settings, with attended,
 * cancelled and V visits on days 1 to 3, so each test checks sums worked out from that data.
 * Filter dialogs are answered by ticking list items by prefix, and OnlyGroupNorth switches the
 * facility to narrow which clients the current user may see.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.Common;
using TELBELIA.DomainModel.Common;
using UI.Reports;
using Xunit;

namespace DayCare.Tests
{
   public class ReportTests : TestDb
   {
      public ReportTests()
      {
         // Adds a provider row, the North group and cancel reason H, which the cancelled visits
         // use.
         Sql("INSERT INTO medicaid_provider (name, full_name, provider_type) VALUES ('PRIV', 'PRIV', 2);" +
             "INSERT INTO client_group (name) VALUES ('North'); INSERT INTO cancel_reason (code, name) VALUES ('H', 'Hospital')");
         // Able and Baker are in group 1, Able and Cole use transport, and each client is in a
         // different program.
         int able = AddClient("Able", program: 1, group: 1, transport: 1), baker = AddClient("Baker", program: 2, group: 1), cole = AddClient("Cole", program: 3, transport: 1);
         // Across the three clients, day 1 has three visits, day 2 has two, and day 3 has only
         // cancelled ones, which gives the attendance grand total of 5.
         AddVisit(able, 1, "1");
         AddVisit(able, 2, "2");
         AddVisit(able, 3, "H", 1);
         AddVisit(baker, 1, "1");
         AddVisit(baker, 3, "H", 1);
         AddVisit(cole, 1, "V");
         AddVisit(cole, 2, "1");
      }

      // runs the handler and returns the report it previews; the filter dialog gets the items starting with ticks ticked and OK, or with ticks null Cancel
      private static Report Preview(FormHost host, string handler, params string[] ticks)
      {
         Report report = null;
         host.CallWithDialogs(handler, dlg =>
         {
            // The preview window carries the Report as its Document, and any other window is
            // treated as the filter dialog.
            if (dlg is PrintPreviewDialog p)
               report = (Report)p.Document;
            else if (ticks != null)
            {
               foreach (var box in dlg.Controls.OfType<CheckedListBox>())
                  for (int i = 0; i < box.Items.Count; i++)
                     box.SetItemChecked(i, ticks.Any(t => box.Items[i].ToString().StartsWith(t)));
               ((Button)dlg.AcceptButton).PerformClick();
            }
         });
         return report;
      }

      // on telbelia a user who is neither superadmin nor RN sees only the groups of user_group
      private static void OnlyGroupNorth()
      {
         Company.Current.Facility = "telbelia";
         // Links the current OS user to group 1 in user_group.
         Sql($"INSERT INTO user_group VALUES ('{System.Environment.UserName}', 1)");
      }

      /// <summary>
      /// Takes the first cell, the client name, of each row.
      /// </summary>
      private static string Names(Report r) => string.Join("|", r.Rows.Select(x => x[0]));

      private static string All(Report r) => string.Join("|", r.Rows.Select(x => string.Join(";", x)));

      // days 1-3 and the total
      private static string Days(string[] row) => string.Join(";", row.Skip(1).Take(3).Append(row.Last()));

      [Fact]
      public void AttendanceOfTheChosenProgramOrOfTheGrid()
      {
         using (var host = new FormHost(From, To))
         {
            var r = Preview(host, "button3_Click");
            Assert.Equal("Attendance " + From.ToString("MMMM yyyy"), r.Title);
            Assert.Equal("Able, F|Baker, F|Cole, F|Total", Names(r));
            // Able's row: day 1 code 1, day 2 code 2, day 3 blank because the visit is cancelled,
            // and a total of 2.
            Assert.Equal("1;2;;2", Days(r.Rows[0]));
            // The total row counts visits per day, 3, 2 and 0, for 5 overall.
            Assert.Equal("3;2;0;5", Days(r.Rows[3]));
            var program = host.Get<ComboBox>("cobProgram");
            // Per the assertions, index 1 keeps Able and Baker and index 4 keeps only Cole.
            program.SelectedIndex = 1;
            Assert.Equal("Able, F|Baker, F|Total", Names(Preview(host, "button3_Click")));
            program.SelectedIndex = 4;
            Assert.Equal("Cole, F|Total", Names(Preview(host, "button3_Click")));
            // With print-current ticked, the report lists the grid's clients even though Cole's
            // program is still chosen.
            host.Get<CheckBox>("chkPrintCurrent").Checked = true;
            host.SetCell(0, host.DayCol(1));
            Assert.Equal("Able, F|Baker, F|Cole, F|Total", Names(Preview(host, "button3_Click")));
         }
      }

      [Fact]
      public void KitchenCountsTheMealsOfEachDay()
      {
         using (var host = new FormHost(From, To))
         {
            var r = Preview(host, "attendanceForKitchenToolStripMenuItem_Click");
            // One row for each day of the month, plus the total row.
            Assert.Equal(To.Day + 1, r.Rows.Count);
            // Day 1 has three meals, and day 3 shows 0 because its visits are cancelled.
            Assert.Equal(From.ToMMddyyyy("/") + ";3", string.Join(";", r.Rows[0]));
            Assert.Equal("0", r.Rows[2][1]);
            Assert.Equal("Total;5", string.Join(";", r.Rows.Last()));
         }
      }

      [Fact]
      public void AttendanceByTheTickedGroupsAndPrograms()
      {
         const string h = "attendanceByGroupProgramFilterToolStripMenuItem_Click";
         using (var host = new FormHost(From, To))
         {
            // Ticking North and CCSP leaves only Able; Baker is in North but in another program.
            Assert.Equal("Able, F|Total", Names(Preview(host, h, "North", "CCSP")));
            Assert.Equal("Able, F|Baker, F|Cole, F|Total", Names(Preview(host, h)));
            // A null ticks list cancels the filter, so no preview opens.
            Assert.Null(Preview(host, h, null));
            OnlyGroupNorth();
            // Under the group restriction, Cole, who has no group, drops out.
            Assert.Equal("Able, F|Baker, F|Total", Names(Preview(host, h)));
         }
      }

      [Fact]
      public void SoutheastransListsTheAttendedDaysOfTransportClients()
      {
         const string h = "attendanceForSoutheastransToolStripMenuItem_Click";
         using (var host = new FormHost(From, To))
         {
            // Each row holds the name, the attended day numbers and their count; only transport
            // clients appear, and Cole's V visit on day 1 counts as attended.
            Assert.Equal("Able, F;1, 2;2|Cole, F;1, 2;2", All(Preview(host, h)));
            Assert.Equal("Able, F;1, 2;2", All(Preview(host, h, "CCSP")));
            Assert.Null(Preview(host, h, null));
            OnlyGroupNorth();
            Assert.Equal("Able, F;1, 2;2", All(Preview(host, h)));
         }
      }

      [Fact]
      public void CancelReportListsTheDaysCancelledVisits()
      {
         using (var host = new FormHost(From, To))
         {
            host.SetCell(0, host.DayCol(3));
            // Both day-3 cancellations are listed with the reason code and name.
            Assert.Equal("Able, F;H - Hospital|Baker, F;H - Hospital", All(Preview(host, "button4_Click")));
            host.SetCell(0, host.DayCol(1));
            // Day 1 has no cancelled visits, so the report has no rows.
            Assert.Empty(Preview(host, "button4_Click").Rows);
         }
      }

      [Fact]
      public void CancelTransportationReportListsTransportClientsOnly()
      {
         using (var host = new FormHost(From, To))
         {
            host.SetCell(0, host.DayCol(3));
            // Baker is left out because he has no transport; the second handler gives the same
            // list.
            Assert.Equal("Able, F;Addr Able;555;H - Hospital", All(Preview(host, "button10_Click")));
            Assert.Equal("Able, F;Addr Able;555;H - Hospital", All(Preview(host, "button7_Click")));
         }
      }

      [Fact]
      public void ShiftStatisticCountsVisitsPerShift()
      {
         using (var host = new FormHost(From, To))
         {
            var r = Preview(host, "shiftStatisticToolStripMenuItem_Click");
            // The columns are the date, each visit code in use, and a total.
            Assert.Equal("Date;1;2;V;Total", string.Join(";", r.Columns));
            // Day 1: two code-1 visits, no code 2, one V, for a total of 3.
            Assert.Equal("2;0;1;3", Days(r.Rows[0]));
            Assert.Equal("0;0;0;0", Days(r.Rows[2]));
            // Whole month: three code-1, one code-2 and one V visit.
            Assert.Equal("Total;3;1;1;5", string.Join(";", r.Rows.Last()));
         }
      }

      [Fact]
      public void LongReportPrintsOnMorePages()
      {
         // The 70 extra clients, the 3 seeded ones and the total row make 74 rows.
         for (int i = 0; i < 70; i++)
            AddClient("Client" + i);
         using (var host = new FormHost(From, To))
         {
            var r = Preview(host, "button3_Click");
            // PreviewPrintController renders pages into memory, so the page count can be read
            // without a printer.
            var pc = new PreviewPrintController();
            r.PrintController = pc;
            r.Print();
            Assert.Equal(74, r.Rows.Count);
            Assert.True(pc.GetPreviewPageInfo().Length > 1);
         }
      }
   }
}
