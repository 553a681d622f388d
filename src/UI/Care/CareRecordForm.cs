/*
 * Lists a client's visits in the month containing date, with the note saved for each day, and
 * writes all the rows' notes back in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Common;

namespace UI.Care
{
   public partial class CareRecordForm : Form
   {
      private readonly Client client_;

      public CareRecordForm(DateTime date, Client client, List<Visit> visits)
      {
         InitializeComponent();
         client_ = client;
         var from = new DateTime(date.Year, date.Month, 1);
         Text = $"APR - {client.FullName} - {from:MMMM yyyy}";
         var notes = DBUtils.Query("SELECT date, note FROM care_record WHERE client_id = @p0",
                                   r => Tuple.Create(r.GetDateTime(0), r.GetString(1)), client.Id)
                            .ToDictionary(x => x.Item1, x => x.Item2);
         foreach (var v in visits.Where(x => x.Date >= from && x.Date < from.AddMonths(1)).OrderBy(x => x.Date))
         {
            string note;
            notes.TryGetValue(v.Date, out note);
            // Tag keeps the visit date, which is the key each note is saved under.
            gvNotes.Rows[gvNotes.Rows.Add(v.Date.ToString("MM/dd ddd"), v.Code, note)].Tag = v.Date;
         }
      }

      private void btnSave_Click(object sender, EventArgs e)
      {
         // EndEdit commits the cell still being edited so its text is saved too.
         gvNotes.EndEdit();
         string error = "";
         using (var conn = DBUtils.OpenConnection)
         {
            var trans = DBUtils.BeginTransaction(conn);
            // Each row is upserted, with an empty cell saved as empty text; All stops at the first
            // failure, and the rollback drops the rows already written.
            if (gvNotes.Rows.Cast<DataGridViewRow>().All(r => DBUtils.Execute(conn, trans, ref error, null,
                   "INSERT INTO care_record (client_id, date, note) VALUES (@p0, @p1, @p2) ON DUPLICATE KEY UPDATE note = @p2",
                   client_.Id, r.Tag, r.Cells[2].Value ?? "")))
               trans.Commit();
            else
            {
               trans.Rollback();
               MessageBox.Show(error);
            }
         }
      }
   }
}
