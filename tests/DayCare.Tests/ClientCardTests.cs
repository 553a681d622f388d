/*
 * Drives the attendance form's grid double-click handler to check the two windows it opens from a
 * client row. On a day column it opens a notes window titled with the client and the month, and a
 * department role decides whether it opens. On the last-name column it opens a client card that
 * pages through the grid's clients and writes edits back to the database and the grid. Each test
 * seeds the database through TestDb helpers, opens the form in a FormHost, and reads or fills the
 * modal window inside the onDialog callback before CallWithDialogs closes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DayCare.Tests
{
   public class ClientCardTests : TestDb
   {
      /// <summary>
      /// Raises a left double-click on row 0 at the given column; CallWithDialogs passes null as
      /// the sender and returns the texts of the windows that opened.
      /// </summary>
      private static List<string> DoubleClick(FormHost host, int col, System.Action<Form> onDialog)
      {
         return host.CallWithDialogs("gvTable_CellMouseDoubleClick", onDialog, null,
                                     new DataGridViewCellMouseEventArgs(col, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
      }

      private static Control C(Form f, string name)
      {
         // The search includes nested controls, and indexing with [0] throws if no control has
         // that name.
         return f.Controls.Find(name, true)[0];
      }

      [Fact]
      public void AprSavesNotesOfTheMonthsVisitsForEditAprOnly()
      {
         int id = AddClient("Able");
         AddVisit(id, 3, "1");
         AddVisit(id, 2, "2");
         // Gives the current user only the department role EDIT_APR and no general roles.
         User("", "EDIT_APR");
         using (var host = new FormHost(From, To))
         {
            var rows = new List<string>();
            var titles = DoubleClick(host, host.DayCol(3), dlg =>
            {
               var gv = (DataGridView)C(dlg, "gvNotes");
               // Records each notes row as column 1 and column 2 joined by a colon; the assertion
               // expects "2:" then "1:", the codes of the day-2 and day-3 visits with empty notes.
               rows.AddRange(gv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ":" + r.Cells[2].Value));
               // Writes the note into the second row, the day-3 visit, before saving.
               gv[2, 1].Value = "walked";
               ((Button)C(dlg, "btnSave")).PerformClick();
            });
            // Reopens the window from day 2 and reads the same second-row note, which shows the
            // saved note is loaded back.
            DoubleClick(host, host.DayCol(2), dlg => rows.Add((string)((DataGridView)C(dlg, "gvNotes"))[2, 1].Value));
            // Only one window opened on the first double-click, and its title holds the client
            // name and the month.
            Assert.Equal($"APR - Able, F - {From:MMMM yyyy}", titles.Single());
            Assert.Equal(new[] { "2:", "1:", "walked" }, rows);
            Assert.Equal("walked", Scalar($"SELECT note FROM care_record WHERE client_id = {id} AND date = '{Day(3)}'"));

            // With all roles removed, the same double-click shows only the denial message.
            User("", "");
            Assert.Equal("Access to APR is denied", DoubleClick(host, host.DayCol(3), null).Single());
         }
      }

      [Fact]
      public void CardStepsThroughTheGridsClientsAndSavesTheClient()
      {
         int id = AddClient("Able");
         AddClient("Baker");
         using (var host = new FormHost(From, To))
         {
            var seen = new List<string>();
            DoubleClick(host, host.Grid.Columns["LastName"].Index, dlg =>
            {
               // Appends the last name and the Previous button's enabled state; on the first
               // client Previous is disabled, which gives "AbleFalse".
               seen.Add(C(dlg, "txtLastName").Text + C(dlg, "btnPrevious").Enabled);
               ((Button)C(dlg, "btnNext")).PerformClick();
               // After Next the card shows Baker, the last client, so Next is disabled and the
               // entry is "BakerFalse".
               seen.Add(C(dlg, "txtLastName").Text + C(dlg, "btnNext").Enabled);
               ((Button)C(dlg, "btnPrevious")).PerformClick();
               // Previous went back to Able, so these edits apply to Able's row.
               C(dlg, "txtLastName").Text = "Adams";
               C(dlg, "txtFirstName").Text = "Ann";
               C(dlg, "txtMiddleName").Text = "B";
               C(dlg, "txtAddress").Text = "1 Main St";
               C(dlg, "txtPhone").Text = "777";
               ((CheckBox)C(dlg, "chkTransport")).Checked = true;
               ((Button)C(dlg, "btnSave")).PerformClick();
            });
            Assert.Equal(new[] { "AbleFalse", "BakerFalse" }, seen);
            // CONCAT_WS joins the columns with pipes, and the ticked transport box is stored as 1.
            Assert.Equal("Adams|Ann|B|1 Main St|777|1", Scalar($"SELECT CONCAT_WS('|', last_name, first_name, middle_name, address, phone, transport) FROM client WHERE id = {id}"));
            // The grid row is refreshed in place, with the first name joined to the middle name in
            // one cell.
            Assert.Equal("Adams", host.Grid["LastName", 0].Value);
            Assert.Equal("Ann B", host.Grid["FirstName", 0].Value);
         }
      }
   }
}
