using System;
using System.Collections.Generic;
using TELBELIA.DomainModel.Cloud.Common;
using TELBELIA.DomainModel.Common;

namespace UI.Reports
{
   public class AttendanceReport
   {
      public AttendanceReport(long? programId, int year, int month, List<ADHClientInfo> clients, List<Visit> visits) { }
      public AttendanceReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits, List<uint> programIds) { }
      public bool ForKitchen { get; set; }
      public void Preview() { }
   }
   public class CancelReport
   {
      public CancelReport(List<Client> clients, List<Visit> visits, DateTime date) { }
      public void Preview() { }
   }
   public class CancelTransportationReport
   {
      public CancelTransportationReport(List<ADHClientInfo> clients, List<Visit> visits, DateTime date) { }
      public void Preview() { }
   }
   public class AttendanceSoutheastrans
   {
      public AttendanceSoutheastrans(int year, int month, List<ADHClientInfo> clients, List<Visit> visits, List<uint> programIds) { }
      public void Preview() { }
   }
   public class VisitShiftReport
   {
      public VisitShiftReport(int year, int month, List<ADHClientInfo> clients, List<Visit> visits) { }
      public void Preview() { }
   }
}
