/*
 * Resolves the current OS user's roles from app_user and checks comma-separated role lists.
 * Current queries the database on every read, so each Has... property runs its own query.
 */
using System;
using System.Linq;
using TELBELIA.Persistence.Common;

namespace TELBELIA.Persistence.Facade.Common
{
   // The app_user row of the OS user; an OS user without a row is a read-only user with no roles.
   public class CommonUserService
   {
      public string Login { get; private set; }
      public string Roles { get; private set; }
      public string DepartmentRoles { get; private set; }

      public static CommonUserService Current
      {
         get
         {
            var login = Environment.UserName;
            return DBUtils.Query("SELECT roles, department_roles FROM app_user WHERE login = @p0",
                                 r => new CommonUserService { Login = login, Roles = r.GetString(0), DepartmentRoles = r.GetString(1) }, login)
                          .FirstOrDefault() ?? new CommonUserService { Login = login, Roles = "readonly", DepartmentRoles = "" };
         }
      }

      public static bool HasSuperAdmin { get { return Current.HasRole("superadmin"); } }
      public static bool HasRN { get { return Current.HasRole("rn"); } }
      public static bool CanEditMSRF { get { return Current.HasRole("msrf"); } }

      public bool HasRole(string role)
      {
         return Contains(Roles, role);
      }

      internal static bool Contains(string list, string role)
      {
         // Entries are trimmed and compared ignoring case, so "rn, MSRF" contains "msrf" but not
         // "ms".
         return list.Split(',').Any(x => string.Equals(x.Trim(), role, StringComparison.OrdinalIgnoreCase));
      }
   }

   public static class RemoteUserService
   {
      public static bool HasDepartmentRole(string role)
      {
         // Reads the department roles of a freshly queried Current, so a user with no row has an
         // empty list and therefore no department role.
         return CommonUserService.Contains(CommonUserService.Current.DepartmentRoles, role);
      }
   }
}
