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
        public static async Task<List<FieldOfStudy>> FieldOfStudy(string sql)
        {
            // Async wrapper. The reader overload handles disposal and null.
            var rdr = await Utils.V(sql);
            return FieldOfStudy(rdr);
        }
        #endif
        /// <summary>
        /// Blocking counterpart of the async method.
        /// </summary>
        public static List<FieldOfStudy> FieldOfStudy_X(string sql)
        {
            var rdr = Utils.W(sql);
            return FieldOfStudy(rdr);
        }
        /// <summary>
        /// Maps FieldOfStudy rows. Zero rows give an empty list, and a null reader gives null.
        /// </summary>
        public static List<FieldOfStudy> FieldOfStudy(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<FieldOfStudy>();
                    while (rdr.Read())
                    {
                        // Column names come from the property names through nameof. All eight must
                        // be in the query, and SysRef is not read.
                        var IP = new FieldOfStudy {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.FieldOfStudy.EntryID)], 0),
                            FieldOfStudyName = Utils.GetDBString(rdr[nameof(Models.FieldOfStudy.FieldOfStudyName)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FieldOfStudy.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FieldOfStudy.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FieldOfStudy.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FieldOfStudy.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.FieldOfStudy.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.FieldOfStudy.SysRowVersion)], 0),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Reached only when the reader is null.
            return null;
        }


       
    }
}
