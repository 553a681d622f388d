/*
 * Opens the attendance form for the current month, from its first day to its last.
 */
using System;
using System.Windows.Forms;

namespace DayCare
{
   static class Program
   {
      [STAThread]
      static void Main()
      {
         var from = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
         Application.Run(new UI.AttendanceForm1(from, from.AddMonths(1).AddDays(-1)));
      }
   }
}
