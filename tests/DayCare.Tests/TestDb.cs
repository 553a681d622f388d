/*
 * Gives every test a fresh MySQL database and helpers to seed and query it, and FormHost opens the
 * attendance form and calls its non-public handlers by name through reflection. The TestDb
 * constructor drops and rebuilds the database from the schema file, points DBUtils at it, clears a
 * cached static in CancelReason and resets the facility, so state from one test doesn't reach the
 * next. Test parallelization is turned off for the assembly because all tests share one database,
 * DBUtils's static connection string and the application's open-forms list. CallWithDialogs polls
 * with a WinForms timer during a handler's modal loops to answer each window it opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DayCare.Tests
{
   // The tests' own database, daycare_test (or DAYCARE_TEST_DB), made anew from db/schema.sql for each test.
   public abstract class TestDb
   {
      private static readonly string Name = Environment.GetEnvironmentVariable("DAYCARE_TEST_DB") ?? "daycare_test";
      protected const string Server = "Server=127.0.0.1;User ID=daycare;Password=daycare;";
      /// <summary>
      /// All tests work on the current month: From is its first day and To its last, so To.Day is
      /// 30 in a 30-day month.
      /// </summary>
      protected static readonly DateTime From = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
      protected static readonly DateTime To = From.AddMonths(1).AddDays(-1);

      protected TestDb()
      {
         var schema = File.ReadAllText(Path.Combine(Root, "db", "schema.sql"));
         using (var conn = new MySqlConnection(Server))
         {
            conn.Open();
            // One multi-statement command drops, recreates and selects the database, then runs the
            // schema text.
            new MySqlCommand($"DROP DATABASE IF EXISTS {Name}; CREATE DATABASE {Name}; USE {Name};" + schema, conn).ExecuteNonQuery();
         }
         DBUtils.ConnectionString = Server + "Database=" + Name;
         // Clears the static field items_ so a cancel-reason list cached during an earlier test
         // isn't reused.
         typeof(CancelReason).GetField("items_", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
         // Reset because some tests switch the facility.
         Company.Current.Facility = "daycare";
      }

      private static string Root
      {
         get
         {
            // Walks up from the output folder until a folder with a db subfolder is found; at a
            // root GetDirectoryName returns null and Combine throws.
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "db"))) dir = Path.GetDirectoryName(dir);
            return dir;
         }
      }

      protected static void Sql(string sql)
      {
         // Each call opens its own connection to the test database and disposes it afterwards.
         using (var conn = DBUtils.OpenConnection)
            new MySqlCommand(sql, (MySqlConnection)conn).ExecuteNonQuery();
      }

      protected static object Scalar(string sql)
      {
         using (var conn = DBUtils.OpenConnection)
            return new MySqlCommand(sql, (MySqlConnection)conn).ExecuteScalar();
      }

      protected static string Day(int day)
      {
         // Day(1) is From, and Day(3) is the third day formatted for SQL as yyyy-MM-dd.
         return From.AddDays(day - 1).ToString("yyyy-MM-dd");
      }

      protected static void User(string roles, string departmentRoles = "")
      {
         // REPLACE keeps one app_user row for the OS account the form runs under and overwrites
         // earlier roles.
         Sql($"REPLACE INTO app_user VALUES ('{Environment.UserName}', '{roles}', '{departmentRoles}')");
      }

      // Adds a client with an activity over the whole month and returns its id.
      protected static int AddClient(string lastName, string schedule = "       ", uint program = 1, int group = 0, int transport = 0)
      {
         // Every client gets first name F, address "Addr" plus the last name, and phone 555, which
         // the list assertions expect.
         Sql($"INSERT INTO client (last_name, first_name, group_id, address, phone, transport) VALUES ('{lastName}', 'F', {group}, 'Addr {lastName}', '555', {transport})");
         // MAX(id) is taken as the new client's id, since tests insert clients one at a time.
         int id = Convert.ToInt32(Scalar("SELECT MAX(id) FROM client"));
         // The activity starts on day 1, and the schedule string is stored as given.
         Sql($"INSERT INTO adh_client_activity (client_id, program_id, start_date, schedule) VALUES ({id}, {program}, '{Day(1)}', '{schedule}')");
         return id;
      }

      protected static void AddVisit(int clientId, int day, string code, int status = 0)
      {
         // The status is stored as given; tests pass 1 for visits the lists show as cancelled.
         Sql($"INSERT INTO visit (client_id, date, code, status) VALUES ({clientId}, '{Day(day)}', '{code}', {status})");
      }
   }

   // Opens UI.AttendanceForm1 as Program does and drives its own handlers.
   public class FormHost : IDisposable
   {
      public readonly UI.AttendanceForm1 Form;

      public FormHost(DateTime from, DateTime to)
      {
         // Shows the form and pumps pending messages once, so its load work has run before tests
         // touch its controls.
         Form = new UI.AttendanceForm1(from, to);
         Form.Show();
         Application.DoEvents();
      }

      public T Get<T>(string field)
      {
         // Reads a non-public instance field; a wrong name makes GetField return null and the call
         // throw.
         return (T)typeof(UI.AttendanceForm1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
      }

      public DataGridView Grid { get { return Get<DataGridView>("gvTable"); } }

      public object Call(string handler, params object[] args)
      {
         var method = typeof(UI.AttendanceForm1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
         // Two-parameter handlers called with no arguments get a null sender and EventArgs.Empty.
         if (args.Length == 0 && method.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
         try
         {
            return method.Invoke(Form, args);
         }
         catch (TargetInvocationException ex)
         {
            // Rethrows the handler's own exception instead of the reflection wrapper, so tests see
            // the real error type.
            throw ex.InnerException;
         }
      }

      // Runs a handler; each modal window it opens is handed to onDialog (to read or fill), then closed
      // unless onDialog closed it. Returns the windows' texts (a message box's message).
      public List<string> CallWithDialogs(string handler, Action<Form> onDialog, params object[] args)
      {
         var seen = new List<string>();
         // A WinForms timer ticks on the UI thread inside the modal loop that ShowDialog or a
         // message box runs while the handler is blocked.
         var timer = new Timer { Interval = 300 };
         timer.Tick += (s, e) =>
         {
            // The last visible open form other than the main form is taken as the current dialog.
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(x => x != Form && x.Visible);
            if (dialog == null) return;
            // The timer stops while the dialog is handled, so modal loops inside onDialog don't
            // cause reentrant ticks; finally restarts it for the next window.
            timer.Stop();
            // A message box's text is read from a non-public msgbox_text field when the form type
            // has one; otherwise the window title is used.
            seen.Add(dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string ?? dialog.Text);
            try
            {
               onDialog?.Invoke(dialog);
            }
            finally
            {
               // Closing ends the dialog's modal loop, so the handler resumes.
               if (!dialog.IsDisposed && dialog.Visible) dialog.Close();
               timer.Start();
            }
         };
         timer.Start();
         try
         {
            Call(handler, args);
         }
         finally
         {
            // Disposing the timer stops further ticks once the handler returns.
            timer.Dispose();
         }
         return seen;
      }

      public void SetCell(int row, int col)
      {
         // Setting CurrentCell selects the cell whose row and day the handlers read.
         Grid.CurrentCell = Grid[col, row];
      }

      public int DayCol(int day)
      {
         // Day columns are named day1, day2 and so on.
         return Grid.Columns["day" + day].Index;
      }

      public void Dispose()
      {
         Form.Close();
         Form.Dispose();
      }
   }
}
