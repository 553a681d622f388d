/*
 * Shared helpers: an id-and-name list item that displays its name, the primary screen's working
 * area, and a month-day-year date formatter.
 */
using System;
using System.Drawing;

namespace TELBELIA.Common
{
   public class KeyItem
   {
      public KeyItem(long id, string name)
      {
         Id = id;
         Name = name;
      }

      public long Id { get; }
      public string Name { get; }

      public override string ToString()
      {
         return Name;
      }
   }

   public static class Global
   {
      public static Rectangle Screen
      {
         get { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea; }
      }
   }

   public static class DateTimeExtensions
   {
      public static string ToMMddyyyy(this DateTime date, string separator)
      {
         // Quoting the separator makes it print as given; an unquoted '/' would become the
         // culture's date separator.
         return date.ToString("MM'" + separator + "'dd'" + separator + "'yyyy");
      }
   }
}

namespace CMN
{
   public enum Adapt { Open }
}
