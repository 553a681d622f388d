/*
 * Loads cloud-side client data (activity periods, client rows with an optional group filter, and
 * operations) and attaches activities and operations to each client by ClientId. It also opens
 * portal pages in the browser and builds the SOF list as a DataTable. The Load helpers take a raw
 * SQL fragment plus positional @pN arguments for DBUtils.Query.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Common;

namespace TELBELIA.Persistence.Facade.Cloud.Common
{
   public static class ADHClientActivityFacade
   {
      private static List<ADHClientActivity> Load(string where, params object[] args)
      {
         // where is either empty or starts with WHERE, and the start_date order carries over into
         // each client's Activities list.
         return DBUtils.Query("SELECT client_id, program_id, level_of_care, start_date, end_date, schedule FROM adh_client_activity " + where +
                              " ORDER BY start_date",
                              r => new ADHClientActivity
                              {
                                 ClientId = Convert.ToInt32(r[0]), ProgramId = Convert.ToUInt32(r[1]), LevelOfCare = r.GetInt32(2),
                                 StartDate = r.GetDateTime(3), EndDate = r.IsDBNull(4) ? (DateTime?)null : r.GetDateTime(4),
                                 Schedule = new Schedule(r.GetString(5))
                              }, args);
      }

      public static List<ADHClientActivity> GetAll()
      {
         return Load("");
      }

      internal static List<ADHClientActivity> GetByClient(int clientId)
      {
         return Load("WHERE client_id = @p0", clientId);
      }

      public static List<int> GetActiveClientIds(List<ADHClientActivity> activities, DateTime from, DateTime to)
      {
         // Any overlap with the range counts, and a client with several matching periods is listed
         // once.
         return activities.Where(x => x.Covers(from, to)).Select(x => x.ClientId).Distinct().ToList();
      }
   }

   public static class ADHClientInfoFacade
   {
      private static List<ADHClientInfo> Load(string where, List<int> groups)
      {
         // Null groups means no group filter, while an empty list gives IN (NULL) and so no
         // clients.
         if (groups != null)
            where += $" AND group_id IN ({DBUtils.IdList(groups)})";
         // where follows "AND", so it must be a bare condition without WHERE; deleted clients are
         // left out.
         return DBUtils.Query("SELECT id, remote_id, last_name, first_name, middle_name, group_id, address, phone, transport FROM client " +
                              "WHERE deleted = 0 AND " + where,
                              r => new ADHClientInfo
                              {
                                 ClientId = Convert.ToInt32(r[0]), RemoteId = DBUtils.NullableInt(r, 1), LastName = r.GetString(2),
                                 FirstMidName = (r.GetString(3) + " " + r.GetString(4)).Trim(), GroupId = Convert.ToInt32(r[5]),
                                 Address = r.GetString(6), Phone = r.GetString(7), Transport = Convert.ToBoolean(r[8])
                              });
      }

      public static List<ADHClientInfo> GetSelectedClients(List<int> ids, List<int> groups = null)
      {
         return Load($"id IN ({DBUtils.IdList(ids)})", groups);
      }

      public static List<ADHClientInfo> GetAllClientsExcept(List<int> ids, List<int> groups = null)
      {
         // DefaultIfEmpty(0) turns an empty list into NOT IN (0), which keeps every client with a
         // nonzero id, whereas NOT IN (NULL) would match no row.
         return Load($"id NOT IN ({DBUtils.IdList(ids.DefaultIfEmpty(0))})", groups);
      }

      public static void LoadActivities(List<ADHClientInfo> list, List<ADHClientActivity> activities)
      {
         var byClient = activities.ToLookup(x => x.ClientId);
         // A lookup gives an empty group for a missing key, so a client without activities gets an
         // empty list.
         list.ForEach(x => x.Activities = byClient[x.ClientId].ToList());
      }

      public static void LoadActivities(ADHClientInfo item)
      {
         // Runs its own query for this one client and replaces its Activities.
         item.Activities = ADHClientActivityFacade.GetByClient(item.ClientId);
      }

      public static void LoadOperations(List<ADHClientInfo> list)
      {
         // An empty list has no clients to fill, so no query is sent.
         if (!list.Any()) return;
         var byClient = DBUtils.Query("SELECT client_id, date, type FROM adh_client_operation " +
                                      $"WHERE client_id IN ({DBUtils.IdList(list.Select(x => x.ClientId))}) ORDER BY date",
                                      r => new ADHClientOperation { ClientId = Convert.ToInt32(r[0]), Date = r.GetDateTime(1), Type = r.GetString(2) })
                               .ToLookup(x => x.ClientId);
         // Operations keep their date order, and clients with none get an empty list.
         list.ForEach(x => x.Operations = byClient[x.ClientId].ToList());
      }

      public static void LoadOperations(ADHClientInfo item)
      {
         LoadOperations(new List<ADHClientInfo> { item });
      }
   }

   // Opens the cloud portal's pages (another program) in the default browser, under the CloudUrl setting;
   // on Linux with xdg-open, as Mono cannot open an address itself.
   public static class RemoteUserFacade
   {
      private static void Open(string program, string page)
      {
         // TrimEnd leaves exactly one slash between the base and the program, so a base ending in
         // "/", program P and page "SVList/7" give the base followed by P/SVList/7.
         var url = $"{ConfigurationManager.AppSettings["CloudUrl"].TrimEnd('/')}/{program}/{page}";
         if (Environment.OSVersion.Platform == PlatformID.Unix)
            Process.Start("xdg-open", url);
         else
            Process.Start(url);
      }

      public static void OpenSVList(int clientId, string program)
      {
         Open(program, "SVList/" + clientId);
      }

      public static void OpenMSRFList(int clientId, string program)
      {
         Open(program, "MSRFList/" + clientId);
      }

      public static void OpenAbsentLetterList(DateTime date, string program)
      {
         Open(program, "AbsentLetterList/" + date.ToString("yyyy-MM-dd"));
      }
   }
}

namespace TELBELIA.Persistence.Cloud
{
   public class SOFService
   {
      // the SOF rows with their clients' names
      public DataTable GetList()
      {
         var table = new DataTable("SOF");
         table.Columns.Add("Date", typeof(DateTime));
         table.Columns.Add("Client");
         table.Columns.Add("Description");
         // Rows come newest first, then by last name, and the inner join keeps only SOF rows whose
         // client row exists.
         foreach (var row in DBUtils.Query("SELECT s.date, CONCAT(c.last_name, ', ', c.first_name), s.description FROM sof s " +
                                           "JOIN client c ON c.id = s.client_id ORDER BY s.date DESC, c.last_name",
                                           r => new object[] { r.GetDateTime(0), r.GetString(1), r.GetString(2) }))
            table.Rows.Add(row);
         return table;
      }
   }
}
