/*
 * Stores visits: loading a date range, inserting, changing code, status or cancel reason,
 * deleting, filling a month from activity schedules, and counting daily and weekly totals. The row
 * methods run in the caller's connection and transaction, return false with error set, and change
 * the object's fields only after the row is updated. ReprocessVisits opens its own transaction,
 * throws a DataException on failure, and appends the visits it created to the list it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.Persistence.Common;

namespace TELBELIA.DomainModel.Common
{
   public class Visit
   {
      public enum Statuses { Default, Cancel }

      public Visit()
      {
      }

      public Visit(DateTime date, uint clientId, string code)
      {
         // Dropping the time lets visits compare by date alone in ReprocessVisits and in the grid.
         Date = date.Date;
         ClientId = clientId;
         Code = code;
      }

      public uint Id { get; set; }
      public uint ClientId { get; set; }
      public DateTime Date { get; set; }
      public string Code { get; set; }
      public Statuses Status { get; set; }
      public uint? CancelReasonId { get; set; }

      public static List<Visit> LoadList(DateTime from, DateTime to, CMN.Adapt adapt, List<int> clientIds)
      {
         // An empty clientIds list gives IN (NULL) and so returns no visits.
         return DBUtils.Query("SELECT id, client_id, date, code, status, cancel_reason_id FROM visit " +
                              $"WHERE date BETWEEN @p0 AND @p1 AND client_id IN ({DBUtils.IdList(clientIds)}) ORDER BY date",
                              r => new Visit
                              {
                                 Id = Convert.ToUInt32(r[0]), ClientId = Convert.ToUInt32(r[1]), Date = r.GetDateTime(2), Code = r.GetString(3),
                                 Status = (Statuses)r.GetInt32(4), CancelReasonId = (uint?)DBUtils.NullableInt(r, 5)
                              }, from.Date, to.Date);
      }

      public bool DBCreate(IDbConnection conn, IDbTransaction trans, ref string error)
      {
         if (!DBUtils.Execute(conn, trans, ref error, null,
                              "INSERT INTO visit (client_id, date, code, status, cancel_reason_id) VALUES (@p0, @p1, @p2, @p3, @p4)",
                              ClientId, Date, Code, (int)Status, CancelReasonId))
            return false;
         // LAST_INSERT_ID is kept per connection, so it must run on the insert's connection to
         // return this row's id.
         Id = Convert.ToUInt32(DBUtils.Command(conn, trans, "SELECT LAST_INSERT_ID()").ExecuteScalar());
         return true;
      }

      public bool UpdateStatus(string code, Statuses status, IDbConnection conn, IDbTransaction trans, ref string error)
      {
         // If the update fails or finds no row, the object keeps its old values. Clearing
         // cancel_reason_id means a visit that leaves Cancel drops its old reason.
         if (!DBUtils.Execute(conn, trans, ref error, $"Visit {Id} not found",
                              "UPDATE visit SET code = @p1, status = @p2, cancel_reason_id = NULL WHERE id = @p0", Id, code, (int)status))
            return false;
         Code = code;
         Status = status;
         CancelReasonId = null;
         return true;
      }

      public bool UpdateCancel(CancelReason reason, IDbConnection conn, IDbTransaction trans, ref string error)
      {
         // The visit's code becomes the reason's code, so the grid cell shows the reason code.
         if (!DBUtils.Execute(conn, trans, ref error, $"Visit {Id} not found",
                              "UPDATE visit SET code = @p1, status = @p2, cancel_reason_id = @p3 WHERE id = @p0",
                              Id, reason.Code, (int)Statuses.Cancel, reason.Id))
            return false;
         Code = reason.Code;
         Status = Statuses.Cancel;
         CancelReasonId = reason.Id;
         return true;
      }

      public static bool Delete(uint id, IDbConnection conn, IDbTransaction trans, ref string error)
      {
         return DBUtils.Execute(conn, trans, ref error, $"Visit {id} not found", "DELETE FROM visit WHERE id = @p0", id);
      }

      // Creates the visits that the clients' activity schedules plan for from's month, but on days
      // that have a visit or were changed by hand.
      public static void ReprocessVisits(DateTime from, List<Visit> visits, List<CustomVisit> customVisits, List<ADHClientInfo> clients)
      {
         // Only from's year and month matter, so any date in a month plans the whole month.
         var first = new DateTime(from.Year, from.Month, 1);
         // A day counts as taken by any visit, cancelled or not, or by a custom mark; the tuples
         // compare by value.
         var taken = new HashSet<Tuple<uint, DateTime>>(visits.Select(x => Tuple.Create(x.ClientId, x.Date.Date))
                                                       .Concat(customVisits.Select(x => Tuple.Create(x.ClientId, x.Date.Date))));
         var planned = new List<Visit>();
         foreach (var client in clients)
         {
            for (var day = first; day.Month == first.Month; day = day.AddDays(1))
            {
               // Null when no activity covers the day or when its schedule has a blank for that
               // weekday.
               var code = client.ActivityOn(day)?.Schedule.CodeOn(day.DayOfWeek);
               if (code != null && !taken.Contains(Tuple.Create((uint)client.ClientId, day)))
                  planned.Add(new Visit(day, (uint)client.ClientId, code));
            }
         }
         if (!planned.Any()) return;

         string error = "";
         using (var conn = DBUtils.OpenConnection)
         {
            var trans = DBUtils.BeginTransaction(conn);
            // All stops at the first failed insert, and the rollback undoes the earlier ones;
            // error then holds that failure's message.
            if (!planned.All(v => v.DBCreate(conn, trans, ref error)))
            {
               trans.Rollback();
               throw new DataException(error);
            }
            trans.Commit();
         }
         // Reached only after the commit, so the added visits carry their new Ids.
         visits.AddRange(planned);
      }

      public class Statistic
      {
         public SortedDictionary<DateTime, int> DaySum { get; } = new SortedDictionary<DateTime, int>();
         // one a week ending Saturday, the last one partial; keyed by its last day
         public SortedDictionary<DateTime, int> WeekSum { get; } = new SortedDictionary<DateTime, int>();
         public int Total { get; private set; }
         public int Allow { get; private set; }

         public static Statistic Calculate(DateTime from, DateTime to, List<Visit> visits)
         {
            var stat = new Statistic();
            var inRange = visits.Where(x => x.Date >= from.Date && x.Date <= to.Date).ToList();
            int week = 0;
            for (var day = from.Date; day <= to.Date; day = day.AddDays(1))
            {
               // Cancelled visits are left out of the day and week sums.
               int n = inRange.Count(x => x.Date == day && x.Status != Statuses.Cancel);
               stat.DaySum[day] = n;
               week += n;
               // A range that starts mid-week makes the first sum partial too: starting on a
               // Wednesday, it covers Wednesday to Saturday.
               if (day.DayOfWeek == DayOfWeek.Saturday || day == to.Date)
               {
                  stat.WeekSum[day] = week;
                  week = 0;
               }
            }
            stat.Total = inRange.Count(x => x.Status != Statuses.Cancel);
            // Allow counts every visit in the range, cancelled ones included, while Total leaves
            // the cancelled ones out.
            stat.Allow = inRange.Count;
            return stat;
         }
      }
   }
}
