/*
 * Checks the day-level lists the attendance form opens in modal windows: the sign list of a day,
 * which edits visit codes and feeds the grid and footer sums; the transport and SOF lists; and the
 * portal buttons that launch web pages. Tests pick a day by setting the grid's current cell or by
 * a header double-click. They then run the handler through FormHost.CallWithDialogs and read the
 * dialog's single grid as pipe-joined formatted rows. The portal test puts a stub xdg-open first
 * on PATH, so each launched address is appended to a file instead of opening a browser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TELBELIA.Persistence.Facade.Cloud.Common;
using Xunit;

namespace DayCare.Tests
{
   public class DialogTests : TestDb
   {
      private static DataGridView Grid(Form dlg)
      {
         // Each of these dialogs holds exactly one grid; Single throws otherwise.
         return dlg.Controls.OfType<DataGridView>().Single();
      }

      private static List<string> Rows(Form dlg)
      {
         // Joins each row's formatted cell values with pipes, so a row reads like "Able,
         // F|1|Default".
         return Grid(dlg).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToList();
      }

      /// <summary>
      /// Runs the handler and keeps the rows of the last window opened; the result stays null if no
      /// window opened.
      /// </summary>
      private static List<string> Open(FormHost host, string handler, params object[] args)
      {
         List<string> rows = null;
         host.CallWithDialogs(handler, d => rows = Rows(d), args);
         return rows;
      }

      [Fact]
      public void SignListShowsTheDayAndSavesACode()
      {
         User("rn");
         int a = AddClient("Able"), b = AddClient("Bell");
         AddVisit(a, 3, "1");
         // Bell's visit has status 1, which the list shows as Cancel.
         AddVisit(b, 3, "A", 1);
         AddVisit(a, 4, "2");
         using (var host = new FormHost(From, To))
         {
            // Selects day 3 on row 0; the sign-list handler takes its day from the current cell's
            // column.
            host.SetCell(0, host.DayCol(3));
            List<string> rows = null;
            object cell = null, total = null;
            var titles = host.CallWithDialogs("button5_Click", d =>
            {
               rows = Rows(d);
               // Types v over Bell's code; the main grid cell and total are read while the dialog
               // is still open, so they show the change right away.
               Grid(d)[1, 1].Value = "v";
               cell = host.Grid[host.DayCol(3), 1].FormattedValue;
               total = host.Grid["Total", 1].FormattedValue;
            });
            // Day 3 is From plus two days, and the title shows the weekday and the date.
            Assert.Equal(From.AddDays(2).ToString("dddd, MM/dd/yyyy"), titles.Single());
            Assert.Equal(new[] { "Able, F|1|Default", "Bell, F|A|Cancel" }, rows);
            // The new code is shown in upper case, and Bell's row total becomes 1.
            Assert.Equal(new object[] { "V", "1" }, new[] { cell, total });
            // The stored code is V and the status drops from 1 to 0, so the visit is no longer
            // cancelled.
            Assert.Equal("V0", Scalar($"SELECT CONCAT(code, status) FROM visit WHERE client_id = {b}"));
            // The footer count for day 3 now includes both clients' visits.
            Assert.Equal(2, host.Get<DataGridView>("gvFooter")[host.DayCol(3), 0].Value);

            // A row index of -1 marks a column header; day 4 holds only Able's visit.
            var header = new DataGridViewCellMouseEventArgs(host.DayCol(4), -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.Equal(new[] { "Able, F|2|Default" }, Open(host, "gvTable_ColumnHeaderMouseDoubleClick", null, header));
            // The footer header opens the same list as the grid header.
            Assert.Equal(new[] { "Able, F|2|Default" }, Open(host, "gvFooter_ColumnHeaderMouseDoubleClick", null, header));
         }
      }

      [Fact]
      public void SignListKeepsTheGroupUnlessAnAuditIsChosenAndTakesOnlyShifts()
      {
         // Seeds two groups and an audit whose client entries are 10 and 20.
         Sql("INSERT INTO client_group VALUES (1, 'North', 'Facility'), (2, 'South', 'Facility'); INSERT INTO adh_audit VALUES (1, 'Audit'); INSERT INTO adh_audit_client VALUES (1, 10), (1, 20)");
         int a = AddClient("Able", group: 1), b = AddClient("Bell", group: 2);
         // Remote ids become ten times the local id, so clients with ids 1 and 2 match the audit
         // entries.
         Sql("UPDATE client SET remote_id = id * 10");
         AddVisit(a, 3, "1");
         AddVisit(b, 3, "1");
         using (var f = new UI.DayOfVisits(From.AddDays(2), ADHClientInfoFacade.GetSelectedClients(new List<int> { a, b }), 2))
         {
            // Row 0 is Bell, the only client shown; typing X leaves the stored code at 1, as the
            // assertion checks.
            Grid(f)[1, 0].Value = "X";
            Assert.Equal(new[] { "Bell, F|1|Default" }, Rows(f));
            Assert.Equal("1", Scalar($"SELECT code FROM visit WHERE client_id = {b}"));
         }
         using (var host = new FormHost(From, To))
         {
            var groups = host.Get<ComboBox>("cobGroups");
            // Chooses the last group entry before opening the day-3 sign list, which then lists
            // both clients.
            groups.SelectedIndex = groups.Items.Count - 1;
            host.SetCell(0, host.DayCol(3));
            Assert.Equal(2, Open(host, "button5_Click").Count);
         }
      }

      [Fact]
      public void TransportListsTheDaysTransportClientsNotCancelled()
      {
         // Only Able qualifies: Bell's visit is cancelled, Cole has no transport and Dow's visit
         // is on day 6.
         AddVisit(AddClient("Able", transport: 1), 5, "2");
         AddVisit(AddClient("Bell", transport: 1), 5, "A", 1);
         AddVisit(AddClient("Cole"), 5, "1");
         AddVisit(AddClient("Dow", transport: 1), 6, "1");
         using (var host = new FormHost(From, To))
         {
            host.SetCell(0, host.DayCol(5));
            // Each row holds the name, address, phone and visit code.
            Assert.Equal(new[] { "Able, F|Addr Able|555|2" }, Open(host, "button8_Click_1"));
         }
      }

      [Fact]
      public void SofListsTheSofRows()
      {
         // The SOF row is dated day 2, which the list shows as From plus one day.
         Sql($"INSERT INTO sof (client_id, date, description) VALUES ({AddClient("Able")}, '{Day(2)}', 'Fall')");
         using (var host = new FormHost(From, To))
            Assert.Equal(new[] { From.AddDays(1).ToString("MM/dd/yyyy") + "|Able, F|Fall" }, Open(host, "button9_Click_1"));
      }

      [Fact]
      public void PortalButtonsCheckAccessAndOpenTheirPagesWithXdgOpen()
      {
         int a = AddClient("Able");
         // A fresh temp folder holds a shell script named xdg-open that appends its first argument
         // to the file "opened".
         var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "daycare-xdg-" + Guid.NewGuid())).FullName;
         var opened = Path.Combine(dir, "opened");
         File.WriteAllText(Path.Combine(dir, "xdg-open"), $"#!/bin/sh\necho \"$1\" >> {opened}\n");
         Process.Start("chmod", $"+x {dir}/xdg-open").WaitForExit();
         var path = Environment.GetEnvironmentVariable("PATH");
         // Prepending the folder to PATH makes the form's launcher find the stub first; the
         // finally block restores PATH and deletes the folder.
         Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
         var urls = new List<string>();
         try
         {
            using (var host = new FormHost(From, To))
            {
               // For a denied button, returns the single message-box text.
               string Message(string handler) => host.CallWithDialogs(handler, null).Single();
               void Press(string handler)
               {
                  host.Call(handler);
                  // Waits up to 100 × 50 ms, five seconds, for the stub to append a new line,
                  // because the launched process runs apart from the test.
                  for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length == urls.Count); i++) Thread.Sleep(50);
                  urls = File.ReadAllLines(opened).ToList();
               }
               // Selects day 7 on Able's row; the pages use the row's client id or the day.
               host.SetCell(0, host.DayCol(7));
               // The msrf role opens MSRF but is denied the supervisory visit, and rn is the
               // reverse.
               User("msrf");
               Assert.Equal("Access to Supervisory Visit is denied", Message("button1_Click_2"));
               Press("button2_Click");
               User("rn");
               Assert.Equal("Access to MSRF is denied", Message("button2_Click"));
               Press("button1_Click_2");
               // The department role MSRF_VITAL alone lets both the MSRF and absent-letter buttons
               // through.
               User("", "MSRF_VITAL");
               Press("button2_Click");
               Press("button6_Click");
            }
         }
         finally
         {
            Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(dir, true);
         }
         var u = "http://cloud.test/ADH/";
         // Four pages opened in press order; the absent-letter address ends with the day in
         // yyyy-MM-dd form.
         Assert.Equal(new[] { u + "MSRFList/" + a, u + "SVList/" + a, u + "MSRFList/" + a, u + "AbsentLetterList/" + Day(7) }, urls);
      }
   }
}
