/*
 * Loads and saves clients, reads a user's groups, caches cancel reasons, records hand-changed
 * visit days, and decodes the 7-day Schedule string. Client reads share one column list and one
 * positional mapper, so Select and Read must list the columns in the same order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using TELBELIA.Persistence.Common;
using TELBELIA.Persistence.Facade.Common;

namespace TELBELIA.DomainModel.Common
{
   public class Company
   {
      public static Company Current { get; } = new Company();

      public string Facility { get; set; } = ConfigurationManager.AppSettings["Facility"];
   }

   public class Client
   {
      private const string Select = "SELECT id, last_name, first_name, middle_name, address, phone, transport, group_id FROM client";

      public uint Id { get; set; }
      public int ClientId { get { return (int)Id; } }
      public string LastName { get; set; }
      public string FirstName { get; set; }
      public string MiddleName { get; set; }
      /// <summary>
      /// With LastName "A", FirstName "B" and an empty middle name, "A, B " trims to "A, B".
      /// </summary>
      public string FullName { get { return (LastName + ", " + FirstName + " " + MiddleName).Trim(); } }
      public string Address { get; set; }
      public string Phone { get; set; }
      public bool Transport { get; set; }
      public uint GroupId { get; set; }

      private static Client Read(IDataRecord r)
      {
         return new Client
         {
            Id = Convert.ToUInt32(r[0]), LastName = r.GetString(1), FirstName = r.GetString(2), MiddleName = r.GetString(3),
            Address = r.GetString(4), Phone = r.GetString(5), Transport = Convert.ToBoolean(r[6]), GroupId = Convert.ToUInt32(r[7])
         };
      }

      public static Client GetClient(int id)
      {
         // Null when no row has this id.
         return DBUtils.Query(Select + " WHERE id = @p0", Read, id).FirstOrDefault();
      }

      public static List<Client> GetList(List<int> ids, bool withDeleted)
      {
         // An empty ids list becomes IN (NULL), which matches no row, and deleted clients are left
         // out unless withDeleted is set.
         return DBUtils.Query(Select + $" WHERE id IN ({DBUtils.IdList(ids)})" + (withDeleted ? "" : " AND deleted = 0") +
                              " ORDER BY last_name, first_name", Read);
      }

      public static List<uint> UserGroups(CommonUserService user)
      {
         // A login with no user_group rows gives an empty list.
         return DBUtils.Query("SELECT group_id FROM user_group WHERE login = @p0", r => Convert.ToUInt32(r[0]), user.Login);
      }

      /// <summary>
      /// Uses its own connection and no transaction, and returns false with error set when no row
      /// is reported changed or the statement throws. GroupId is not written, and Transport is
      /// stored as 1 or 0.
      /// </summary>
      public bool Save(ref string error)
      {
         using (var conn = DBUtils.OpenConnection)
         {
            return DBUtils.Execute(conn, null, ref error, $"Client {Id} not found",
                                   "UPDATE client SET last_name = @p1, first_name = @p2, middle_name = @p3, address = @p4, phone = @p5, transport = @p6 WHERE id = @p0",
                                   Id, LastName, FirstName, MiddleName, Address, Phone, Transport ? 1 : 0);
         }
      }
   }

   public class ClientState
   {
      public string Short { get; set; }
      public Schedule Schedule { get; set; }
   }

   // 7 characters, Sunday first: ' ' for no visit, else the shift code of that weekday.
   public class Schedule
   {
      private static readonly string[] DayNames = { "Su", "Mo", "Tu", "We", "Th", "Fr", "Sa" };

      public Schedule(string days)
      {
         // Null becomes empty, and the string is then padded with spaces or cut to exactly 7, so
         // "AB" gives Sunday A, Monday B and no visit on the other five days.
         Days = (days ?? "").PadRight(7).Substring(0, 7);
      }

      public string Days { get; }

      public string CodeOn(DayOfWeek day)
      {
         // DayOfWeek numbers Sunday 0 through Saturday 6, the same order as Days.
         var code = Days[(int)day];
         return code == ' ' ? null : code.ToString();
      }

      public string Text()
      {
         // Lists only the visit days, so "AB" followed by five spaces gives "Su:A Mo:B".
         return string.Join(" ", Enumerable.Range(0, 7).Where(i => Days[i] != ' ').Select(i => DayNames[i] + ":" + Days[i]));
      }

      public string Description()
      {
         // The second line puts a space before each code so it sits under its two-letter day name,
         // and no-visit days stay blank.
         return string.Join(" ", DayNames) + "\n" + string.Join(" ", Days.Select(c => " " + c));
      }
   }

   public class ClientSetFilter
   {
      public List<uint> GroupIds { get; set; } = new List<uint>();
      public List<uint> ProgramIds { get; set; } = new List<uint>();
   }

   public class CancelReason
   {
      private static List<CancelReason> items_;

      public uint Id { get; set; }
      public string Code { get; set; }
      public string Name { get; set; }
      public string FullName { get { return Code + " - " + Name; } }

      public static List<CancelReason> Items
      {
         get
         {
            // Filled on first use and then kept for the life of the process, so later
            // cancel_reason changes are not seen.
            return items_ ?? (items_ = DBUtils.Query("SELECT id, code, name FROM cancel_reason ORDER BY code",
                                                     r => new CancelReason { Id = Convert.ToUInt32(r[0]), Code = r.GetString(1), Name = r.GetString(2) }));
         }
      }

      public static CancelReason Find(string code)
      {
         // Null when no reason has this code; the match is case-sensitive.
         return Items.FirstOrDefault(x => x.Code == code);
      }
   }

   // A day whose visit was changed by hand: ReprocessVisits leaves it alone.
   public class CustomVisit
   {
      public uint ClientId { get; set; }
      public DateTime Date { get; set; }

      public static List<CustomVisit> LoadList(DateTime from, DateTime to, CMN.Adapt adapt)
      {
         // Both bounds are cut to midnight, and BETWEEN includes both of them.
         return DBUtils.Query("SELECT client_id, date FROM custom_visit WHERE date BETWEEN @p0 AND @p1",
                              r => new CustomVisit { ClientId = Convert.ToUInt32(r[0]), Date = r.GetDateTime(1) }, from.Date, to.Date);
      }

      public static bool Update(DateTime date, uint clientId, IDbConnection conn, IDbTransaction trans, ref string error)
      {
         // INSERT IGNORE turns a duplicate-key insert into a no-op, and with notFound null,
         // Execute still returns true when no row is added.
         return DBUtils.Execute(conn, trans, ref error, null, "INSERT IGNORE INTO custom_visit (client_id, date) VALUES (@p0, @p1)", clientId, date.Date);
      }
   }
}
