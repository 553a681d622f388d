/*
 * Reads Medicaid providers and level-of-care names from the database. LoC.All groups level-of-care
 * names by provider type, first seeding one empty map for each distinct type among the providers.
 * Both properties run their queries again on every read, with no caching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELBELIA.Persistence.Common;

namespace TELBELIA.DomainModel.Billing
{
   public enum MedicaidProviderType { Care = 1 }

   public static class Billing
   {
      public class MedicaidProvider
      {
         public uint DBId { get; set; }
         public string Name { get; set; }
         public string FullName { get; set; }
         public string TypeName { get; set; }
         public MedicaidProviderType ProviderType { get; set; }

         public static List<MedicaidProvider> All
         {
            get
            {
               // Columns map by position, and provider_type is cast straight to the enum, so an
               // unlisted number becomes an unnamed enum value.
               return DBUtils.Query("SELECT id, name, full_name, type_name, provider_type FROM medicaid_provider ORDER BY id",
                                    r => new MedicaidProvider
                                    {
                                       DBId = Convert.ToUInt32(r[0]), Name = r.GetString(1), FullName = r.GetString(2),
                                       TypeName = r.GetString(3), ProviderType = (MedicaidProviderType)r.GetInt32(4)
                                    });
            }
         }
      }
   }

   public class LoC
   {
      public string Name { get; set; }

      // provider type -> (code -> level of care), with an entry for every type a program has
      public static Dictionary<MedicaidProviderType, Dictionary<int, LoC>> All
      {
         get
         {
            // Seeding from the providers means a lookup by a provider's type needs no ContainsKey
            // check, even when level_of_care has no rows for that type.
            var all = Billing.MedicaidProvider.All.Select(x => x.ProviderType).Distinct().ToDictionary(x => x, x => new Dictionary<int, LoC>());
            foreach (var it in DBUtils.Query("SELECT provider_type, code, name FROM level_of_care",
                                             r => new { Type = (MedicaidProviderType)r.GetInt32(0), Code = r.GetInt32(1), Name = r.GetString(2) }))
            {
               // A type that no provider has still gets its own map, and a repeated (type, code)
               // pair keeps the last row read.
               if (!all.ContainsKey(it.Type)) all[it.Type] = new Dictionary<int, LoC>();
               all[it.Type][it.Code] = new LoC { Name = it.Name };
            }
            return all;
         }
      }
   }
}
