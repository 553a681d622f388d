using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.Common;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   // Lays Rows out under Title and Columns, page by page; the widest column wraps to fit the page.
   public abstract class Report : PrintDocument
   {
      private static readonly StringFormat NoClip = new StringFormat(StringFormatFlags.NoClip);
      private int row_;

      public string Title { get; protected set; }
      public string[] Columns { get; protected set; }
      public List<string[]> Rows { get; } = new List<string[]>();

      public void Preview()
      {
         var paper = DefaultPageSettings.PaperSize;
         // wide reports on a turned paper: Mono's preview ignores Landscape
         if (Columns.Length > 8)
            DefaultPageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
         using (var dlg = new PrintPreviewDialog { Document = this, Size = Global.Screen.Size, StartPosition = FormStartPosition.CenterScreen })
         {
            // Mono's preview does not print: its print button (Tag 0) prints here
            foreach (var bar in dlg.Controls.OfType<ToolBar>())
               bar.ButtonClick += (s, e) =>
               {
                  if (Equals(e.Button.Tag, 0))
                  {
                     PrintController = new StandardPrintController();
                     Print();
                  }
               };
            dlg.ShowDialog();
         }
      }

      protected override void OnBeginPrint(PrintEventArgs e)
      {
         row_ = 0;
         base.OnBeginPrint(e);
      }

      protected override void OnPrintPage(PrintPageEventArgs e)
      {
         var g = e.Graphics;
         var m = e.MarginBounds;
         // Mono's printer graphics (one for all pages) place text in points, not in hundredths of an inch
         if (g.VisibleClipBounds.IsEmpty)
         {
            g.ResetTransform();
            g.ScaleTransform(0.72f, 0.72f);
         }
         using (var font = new Font("Arial", 10))
         using (var head = new Font("Arial", 10, FontStyle.Bold | FontStyle.Underline))
         using (var big = new Font("Arial", 16, FontStyle.Bold))
         {
            var w = Columns.Select((c, i) => Rows.Select(r => r[i]).Concat(new[] { c }).Max(s => g.MeasureString(s, head).Width) + 6).ToArray();
            int k = Array.IndexOf(w, w.Max());
            w[k] = Math.Max(40, Math.Min(w[k], m.Width - w.Sum() + w[k]));
            g.DrawString(Title, big, Brushes.Black, m.Left, m.Top);
            float y = Line(g, Columns, head, w, m.Left, m.Top + g.MeasureString(Title, big).Height * 1.5f, m.Bottom);
            while (row_ < Rows.Count && (y = Line(g, Rows[row_], font, w, m.Left, y, m.Bottom)) > 0)
               row_++;
            e.HasMorePages = row_ < Rows.Count;
         }
      }

      // draws the cells at y and returns the next y, or -1 where they pass bottom
      private static float Line(Graphics g, string[] cells, Font font, float[] w, float x, float y, float bottom)
      {
         float h = cells.Select((s, i) => g.MeasureString(s, font, (int)w[i]).Height).Max();
         if (y + h > bottom) return -1;
         for (int i = 0; i < cells.Length; x += w[i++])
            g.DrawString(cells[i], font, Brushes.Black, new RectangleF(x, y, w[i], h), NoClip);
         return y + h;
      }

      protected static DateTime[] Days(int year, int month)
      {
         return Enumerable.Range(1, DateTime.DaysInMonth(year, month)).Select(d => new DateTime(year, month, d)).ToArray();
      }

      // the clients with an activity of one of the programs in the month; no programs: all
      protected static List<ADHClientInfo> InPrograms(List<ADHClientInfo> clients, List<uint> programIds, DateTime[] days)
      {
         return clients.Where(c => !programIds.Any() || c.Activities.Any(a => programIds.Contains(a.ProgramId) && a.Covers(days[0], days.Last()))).ToList();
      }

      // the clients' visits of the month that are not cancelled
      protected static List<Visit> Attended(List<Visit> visits, List<ADHClientInfo> clients, DateTime[] days)
      {
         var ids = new HashSet<uint>(clients.Select(c => (uint)c.ClientId));
         return visits.Where(v => v.Status != Visit.Statuses.Cancel && ids.Contains(v.ClientId) && v.Date >= days[0] && v.Date <= days.Last()).ToList();
      }

      // the reason of the client's visit cancelled that day, null where none
      protected static string Cancelled(List<Visit> visits, uint clientId, DateTime date)
      {
         var v = visits.FirstOrDefault(x => x.ClientId == clientId && x.Date == date && x.Status == Visit.Statuses.Cancel);
         return v == null ? null : (CancelReason.Items.FirstOrDefault(r => r.Id == v.CancelReasonId) ?? CancelReason.Find(v.Code))?.FullName ?? v.Code;
      }

      protected static string[] Row(string first, IEnumerable<string> cells, object last)
      {
         return new[] { first }.Concat(cells).Concat(new[] { last.ToString() }).ToArray();
      }
   }
}
