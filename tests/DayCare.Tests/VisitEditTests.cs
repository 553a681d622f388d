/*
 * Checks how double-clicks and key presses on day cells change visits according to the edit mode
 * picked with a radio button in panel1: shift codes, delete, and cancel with a reason. Each test
 * reads a visit back through Visit, which joins its code, its status and the number of
 * custom_visit rows for that date. It then compares the grid cell, the row total and the footer
 * sums. It also checks that a user with no app_user row changes nothing, and that a failed
 * database write shows an error and leaves no custom_visit row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DayCare.Tests
{
   public class VisitEditTests : TestDb
   {
      private static void Mode(FormHost host, string tag)
      {
         // Each mode radio button carries its mode as a string Tag, such as 3, V, DEL or CANCEL;
         // Single throws if no tag matches.
         host.Get<Panel>("panel1").Controls.OfType<RadioButton>().Single(x => (string)x.Tag == tag).Checked = true;
      }

      private static List<string> DoubleClick(FormHost host, int day, int row = 0)
      {
         return host.CallWithDialogs("gvTable_CellMouseDoubleClick", null, null,
            new DataGridViewCellMouseEventArgs(host.DayCol(day), row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
      }

      private static string Visit(int day)
      {
         // Gives code/status/custom count, for example 3/0/1 for a new shift-3 visit with one
         // custom_visit row, or null when the day has no visit.
         return (string)Scalar($"SELECT CONCAT(code, '/', status, '/', (SELECT COUNT(*) FROM custom_visit WHERE date = v.date)) FROM visit v WHERE date = '{Day(day)}'");
      }

      private static void Reasons()
      {
         // The combo lists B first, so index 1 selects C.
         Sql("INSERT INTO cancel_reason (code, name) VALUES ('B', 'Hospital'), ('C', 'Vacation'), ('D', 'Sick')");
      }

      [Fact]
      public void ShiftModesCreateOrChangeTheVisitAndTheSums()
      {
         // Even with empty roles the user gets an app_user row, which the read-only test leaves
         // out.
         User("");
         int id = AddClient("Zed");
         // Day 4 starts as a cancelled C visit.
         AddVisit(id, 4, "C", 1);
         using (var host = new FormHost(From, To))
         {
            Mode(host, "3");
            DoubleClick(host, 2);
            Mode(host, "V");
            DoubleClick(host, 4);
            // Regenerating afterwards checks that both hand-made changes survive.
            host.Call("regenerateToolStripMenuItem_Click");
            // Day 2 was created with one custom_visit row; day 4 became V with its status cleared
            // and no custom row.
            Assert.Equal(new[] { "3/0/1", "V/0/0" }, new[] { Visit(2), Visit(4) });
            Assert.Equal("3", host.Grid[host.DayCol(2), 0].FormattedValue);
            // The total of 2 counts the new shift and the V visit.
            Assert.Equal("2", host.Grid["Total", 0].FormattedValue);
            Assert.Equal(2, host.Get<DataGridView>("gvFooter")["Total", 0].Value);
         }
      }

      [Fact]
      public void DeleteMarksTheDaySoGenerateDoesNotBringItBack()
      {
         User("");
         // With schedule 1111111, regenerate fills the month, as the count below shows, except for
         // the deleted day.
         AddClient("Zed", "1111111");
         using (var host = new FormHost(From, To))
         {
            Mode(host, "DEL");
            DoubleClick(host, 2);
            host.Call("regenerateToolStripMenuItem_Click");
            Assert.Null(Visit(2));
            // The count is the month's days minus the deleted day 2, for example 29 in a 30-day
            // month.
            Assert.Equal((long)To.Day - 1, Scalar("SELECT COUNT(*) FROM visit"));
            // The custom_visit row left for day 2 keeps regenerate from bringing the visit back.
            Assert.Equal(1L, Scalar($"SELECT COUNT(*) FROM custom_visit WHERE date = '{Day(2)}'"));
         }
      }

      [Fact]
      public void CancellationByDoubleClickOrKeyAndOnlyBOrDOnAnEmptyDay()
      {
         User("");
         Reasons();
         int id = AddClient("Zed");
         AddVisit(id, 2, "1");
         AddVisit(id, 3, "2");
         using (var host = new FormHost(From, To))
         {
            Mode(host, "CANCEL");
            var reasons = host.Get<ComboBox>("cobCancel");
            Assert.Equal("B - Hospital", reasons.GetItemText(reasons.Items[0]));
            reasons.SelectedIndex = 1;
            DoubleClick(host, 2);
            // Pressing d cancels day 3 with reason D, but on day 5, which has no visit, nothing is
            // created.
            foreach (var day in new[] { 3, 5 })
            {
               host.SetCell(0, host.DayCol(day));
               host.Call("gvTable_KeyPress", null, new KeyPressEventArgs('d'));
            }
            // The key press also switched the combo to reason D.
            Assert.Equal("D", ((TELBELIA.DomainModel.Common.CancelReason)reasons.SelectedItem).Code);
            reasons.SelectedIndex = 1;
            // C on the empty day 7 creates nothing, while B on the empty day 6 creates a cancelled
            // visit.
            DoubleClick(host, 7);
            reasons.SelectedIndex = 0;
            DoubleClick(host, 6);
            Assert.Equal(new[] { "C/1/0", "D/1/0", null, "B/1/0", null }, new[] { 2, 3, 5, 6, 7 }.Select(Visit));
            Assert.Equal("C", host.Grid[host.DayCol(2), 0].FormattedValue);
            // The total is 0 because every one of Zed's visits is now cancelled.
            Assert.Equal("0", host.Grid["Total", 0].FormattedValue);
         }
      }

      [Fact]
      public void ReadonlyUserChangesNothing()
      {
         // There is no User call, so the OS account has no app_user row.
         Reasons();
         int id = AddClient("Zed");
         AddVisit(id, 2, "1");
         using (var host = new FormHost(From, To))
         {
            foreach (var mode in new[] { "2", "DEL", "CANCEL" })
            {
               Mode(host, mode);
               DoubleClick(host, 2);
               DoubleClick(host, 3);
            }
            host.SetCell(0, host.DayCol(2));
            // Tries to retype day 2's code in the sign list.
            host.CallWithDialogs("button5_Click", d => d.Controls.OfType<DataGridView>().Single()[1, 0].Value = "4");
            Assert.Equal("1", host.Grid[host.DayCol(2), 0].FormattedValue);
            Assert.Equal("1/0/0", Visit(2));
            // There is still a single visit, and the empty day 3 got none.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM visit"));
         }
      }

      [Fact]
      public void DatabaseErrorRollsBackAndShowsTheError()
      {
         User("");
         int id = AddClient("Zed");
         AddVisit(id, 2, "1");
         using (var host = new FormHost(From, To))
         {
            // Deletes the visit behind the form's loaded list, so both writes fail.
            Sql("DELETE FROM visit");
            Mode(host, "DEL");
            var shown = DoubleClick(host, 2);
            Mode(host, "4");
            shown.AddRange(DoubleClick(host, 2));
            // The form still holds the one loaded visit, and its id appears in both error
            // messages.
            var visitId = host.Get<List<TELBELIA.DomainModel.Common.Visit>>("visitList_").Single().Id;
            Assert.Equal(new[] { $"Visit {visitId} not found", $"Visit {visitId} not found" }, shown);
            // The failed delete left no custom_visit row behind, so its write was rolled back.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM custom_visit"));
         }
      }
   }
}
