using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELBELIA.DomainModel.Cloud.Common;

namespace UI
{
   public partial class DayOfVisits : Form
   {
      public event ChangeVisitEvent ChangeVisit;

      public DayOfVisits(DateTime date, List<ADHClientInfo> clients, int groupId)
      {
      }
   }
}
