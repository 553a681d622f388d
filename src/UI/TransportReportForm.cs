using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELBELIA.DomainModel.Common;

namespace DayCare
{
   public partial class TransportReportForm : Form
   {
      public TransportReportForm(DateTime date, List<Visit> visits)
      {
      }
   }
}
