/*
 * Wraps a ComboBox to offer a filter: an "All" entry, then the client groups ordered by type and
 * name, then the ADH audits. Each entry is an Item whose ToString supplies the displayed name.
 * Type and Id read back the selected entry and give null and 0 for All or for no selection. Load
 * fills the list, and GetAuditClientIds turns an audit Id into its clients' remote ids.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELBELIA.DomainModel.Common;
using TELBELIA.Persistence.Common;

namespace UI
{
   /// <summary>
   /// Load parses client_group's type text into this enum, so the names must match that text; an
   /// unmatched value makes Enum.Parse throw.
   /// </summary>
   public enum GroupFilterItemType { Facility, Company, ADHServices }

   public delegate void ChangeVisitEvent(Visit v);

   // Fills and reads the form's groups list: All, the client groups, the ADH services audits.
   public class GroupFilterComboBox
   {
      private class Item
      {
         /// <summary>
         /// Null only for the All entry.
         /// </summary>
         public GroupFilterItemType? Type;
         public int Id;
         public string Name;

         public override string ToString()
         {
            return Name;
         }
      }

      private readonly ComboBox combo_;

      public GroupFilterComboBox(ComboBox combo)
      {
         combo_ = combo;
      }

      public GroupFilterItemType? Type { get { return (combo_.SelectedItem as Item)?.Type; } }
      public int Id { get { return (combo_.SelectedItem as Item)?.Id ?? 0; } }

      public void Load()
      {
         // Clearing first lets Load be called again without duplicating entries.
         combo_.Items.Clear();
         combo_.Items.Add(new Item { Name = "All" });
         combo_.Items.AddRange(DBUtils.Query("SELECT id, name, type FROM client_group ORDER BY type, name",
            r => new Item { Id = Convert.ToInt32(r[0]), Name = r.GetString(1), Type = (GroupFilterItemType)Enum.Parse(typeof(GroupFilterItemType), r.GetString(2)) }).ToArray());
         combo_.Items.AddRange(DBUtils.Query("SELECT id, name FROM adh_audit ORDER BY name",
            r => new Item { Id = Convert.ToInt32(r[0]), Name = r.GetString(1), Type = GroupFilterItemType.ADHServices }).ToArray());
         // Selects All, so Type is null and Id is 0 until the user picks another entry.
         combo_.SelectedIndex = 0;
      }

      public List<int> GetAuditClientIds(int auditId)
      {
         return DBUtils.Query("SELECT remote_id FROM adh_audit_client WHERE audit_id = @p0", r => r.GetInt32(0), auditId);
      }
   }
}
