/*
 * Lists the clients with transport who have an uncancelled visit on the date, with their address,
 * phone and that visit's code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELBELIA.DomainModel.Common;

namespace DayCare
{
   public partial class TransportReportForm : Form
   {
      public TransportReportForm(DateTime date, List<Visit> visits)
      {
         InitializeComponent();
         Text = "Transport " + date.ToString("MM/dd/yyyy");
         var day = visits.Where(x => x.Date == date && x.Status != Visit.Statuses.Cancel).ToList();
         // Client ids come only from that day's uncancelled visits.
         foreach (var c in Client.GetList(day.Select(x => (int)x.ClientId).ToList(), false).Where(x => x.Transport))
            gvClients.Rows.Add(c.FullName, c.Address, c.Phone, day.First(x => x.ClientId == c.Id).Code);
      }
   }
}
