/*
 * Lists the clients with transport who have a cancelled visit on the given date. Each row gives
 * the client's address, phone and cancellation reason.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELBELIA.Common;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   public class CancelTransportationReport : Report
   {
      public CancelTransportationReport(List<ADHClientInfo> clients, List<Visit> visits, DateTime date)
      {
         Title = "Cancelled Transportation " + date.ToMMddyyyy("/");
         Columns = new[] { "Client", "Address", "Phone", "Reason" };
         foreach (var c in clients.Where(x => x.Transport))
         {
            // ClientId is cast to uint to match the id type Cancelled compares with each visit's
            // ClientId.
            var reason = Cancelled(visits, (uint)c.ClientId, date);
            if (reason != null)
               Rows.Add(new[] { c.FullName, c.Address, c.Phone, reason });
         }
      }
   }
}
