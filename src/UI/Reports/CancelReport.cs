/*
 * Lists each client with a cancelled visit on the given date, alongside the cancellation reason
 * found by the shared Cancelled lookup.
 */
using System;
using System.Collections.Generic;
using TELBELIA.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   public class CancelReport : Report
   {
      public CancelReport(List<Client> clients, List<Visit> visits, DateTime date)
      {
         Title = "Cancellations " + date.ToMMddyyyy("/");
         Columns = new[] { "Client", "Reason" };
         foreach (var c in clients)
         {
            var reason = Cancelled(visits, c.Id, date);
            // A null reason means no cancelled visit that day, so the client is left out.
            if (reason != null)
               Rows.Add(new[] { c.FullName, reason });
         }
      }
   }
}
