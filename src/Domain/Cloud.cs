/*
 * Holds a client with its activity periods and operations, and picks the activity in force on a
 * given day, which StateOn turns into the ADH client state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELBELIA.DomainModel.Common;

namespace TELBELIA.DomainModel.Cloud.Common
{
   public class ADHClientInfo
   {
      public int ClientId { get; set; }
      public int? RemoteId { get; set; }
      public string LastName { get; set; }
      public string FirstMidName { get; set; }
      public string FullName { get { return LastName + ", " + FirstMidName; } }
      public int GroupId { get; set; }
      public string Address { get; set; }
      public string Phone { get; set; }
      public bool Transport { get; set; }
      public bool IsActiveNow { get; set; }
      public List<ADHClientActivity> Activities { get; set; } = new List<ADHClientActivity>();
      public List<ADHClientOperation> Operations { get; set; } = new List<ADHClientOperation>();

      // the latest activity that covers the date
      public ADHClientActivity ActivityOn(DateTime date)
      {
         // When periods overlap, the one with the latest StartDate wins, and null means the client
         // has no program that day.
         return Activities.Where(x => x.Covers(date, date)).OrderByDescending(x => x.StartDate).FirstOrDefault();
      }

      public ClientState StateOn(DateTime date)
      {
         var activity = ActivityOn(date);
         return activity == null ? null : new ADH.ADHClientState(activity);
      }
   }

   public class ADHClientActivity
   {
      public int ClientId { get; set; }
      public uint ProgramId { get; set; }
      public int LevelOfCare { get; set; }
      public DateTime StartDate { get; set; }
      public DateTime? EndDate { get; set; }
      public Schedule Schedule { get; set; }

      public bool Covers(DateTime from, DateTime to)
      {
         // Inclusive date overlap: a period that starts on to or ends on from still counts, and a
         // null EndDate has no end. Only from and to are cut to dates, not StartDate or EndDate.
         return StartDate <= to.Date && (EndDate == null || EndDate >= from.Date);
      }
   }

   public class ADHClientOperation
   {
      public int ClientId { get; set; }
      public DateTime Date { get; set; }
      public string Type { get; set; }
   }
}
