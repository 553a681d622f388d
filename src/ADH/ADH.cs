/*
 * Turns a client activity into a ClientState that names the program and level of care, and holds
 * one shared SOFService instance.
 */
using System.Linq;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Cloud;
using TELBELIA.Report.Cloud.ADH;

namespace ADH
{
   public static class ADHApplicationService
   {
      public static SOFService SOFService { get; } = new SOFService();
   }

   public class ADHClientState : ClientState
   {
      public ADHClientState(ADHClientActivity activity)
      {
         var program = ADHProviderInfo.All?.FirstOrDefault(x => x.ProgramId == activity.ProgramId);
         string loc = null;
         program?.LevelOfCares.TryGetValue(activity.LevelOfCare, out loc);
         // A program id 5 with no provider entry and level 2 gives "5, 2".
         Short = (program?.Name ?? activity.ProgramId.ToString()) + ", " + (loc ?? activity.LevelOfCare.ToString());
         Schedule = activity.Schedule;
      }
   }
}
