using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains methods for Creating data transfer objects.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// DTO
        /// </summary>
        #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
        public static async Task<List<FilingRole>> FilingRole(string sql)
        {
            // Async wrapper over the reader overload.
            var rdr = await Utils.V(sql);
            return FilingRole(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous counterpart with the same result rules.
        /// </summary>
        public static List<FilingRole> FilingRole_X(string sql)
        {
            var rdr = Utils.W(sql);
            return FilingRole(rdr);
        }
        /// <summary>
        /// Maps FilingRole rows and disposes the reader on every path.
        /// </summary>
        public static List<FilingRole> FilingRole(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<FilingRole>();
                    while (rdr.Read())
                    {
                        // Eight required columns, with no SysRef. Renaming a property requires
                        // renaming the selected column to match.
                        var IP = new FilingRole {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.FilingRole.EntryID)], 0),
                            FilingRoleName = Utils.GetDBString(rdr[nameof(Models.FilingRole.FilingRoleName)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FilingRole.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FilingRole.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FilingRole.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FilingRole.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.FilingRole.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.FilingRole.SysRowVersion)], 0),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Null means no reader, which is distinct from an empty list.
            return null;
        }


       
    }
}
