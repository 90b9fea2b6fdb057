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
        public static async Task<List<ExpenditureSource>> ExpenditureSource(string sql)
        {
            // Async wrapper over the reader overload.
            var rdr = await Utils.V(sql);
            return ExpenditureSource(rdr);
        }
        #endif
        /// <summary>
        /// Blocking counterpart. The _X suffix keeps the signature distinct from the async method.
        /// </summary>
        public static List<ExpenditureSource> ExpenditureSource_X(string sql)
        {
            var rdr = Utils.W(sql);
            return ExpenditureSource(rdr);
        }
        /// <summary>
        /// Maps rows to ExpenditureSource and disposes the reader on exit, including when an
        /// exception is thrown.
        /// </summary>
        public static List<ExpenditureSource> ExpenditureSource(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<ExpenditureSource>();
                    while (rdr.Read())
                    {
                        // Eight columns are required, and SysRef is not read. Column names come
                        // from nameof, so property renames must follow the schema.
                        var IP = new ExpenditureSource {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.ExpenditureSource.EntryID)], 0),
                            ExpenditureSourceName = Utils.GetDBString(rdr[nameof(Models.ExpenditureSource.ExpenditureSourceName)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.ExpenditureSource.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.ExpenditureSource.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.ExpenditureSource.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.ExpenditureSource.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.ExpenditureSource.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.ExpenditureSource.SysRowVersion)], 0),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Only a null reader reaches this return.
            return null;
        }


       
    }
}
