using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELBELIA.DomainModel.Common;

namespace UI.Care
{
   public partial class CareRecordForm : Form
   {
      public CareRecordForm(DateTime date, Client client, List<Visit> visits)
      {
      }
   }
}
