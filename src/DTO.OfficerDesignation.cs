/*
 * Builds OfficerDesignation lists from SQL results, one object per row. The string overloads get a
 * SqlDataReader from Utils, and the reader overload maps the rows and disposes the reader. A null
 * reader gives a null list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Async overload: awaits the reader from Utils.V and maps it synchronously.
        /// </summary>
        public async static Task<List<OfficerDesignation>> OfficerDesignation(string sql)
        {
            var rdr = await Utils.V(sql); return OfficerDesignation(rdr);
        }
        /// <summary>
        /// Synchronous path: gets the reader from Utils.W and passes it to the reader overload,
        /// which disposes it.
        /// </summary>
        public static List<OfficerDesignation> OfficerDesignation_X(string sql)
        {
            // Set to strongly type 
            return OfficerDesignation(Utils.W(sql));
        }
        public static List<OfficerDesignation> OfficerDesignation(SqlDataReader rdr)
        {
            // A null reader returns null; zero rows return an empty list.
            using (rdr) { if (rdr == null) return null; List<OfficerDesignation> DTOs = new List<OfficerDesignation>();
                while (rdr.Read()) {
                    // Only these eight columns are read, so a query for this mapper needs no more
                    // than these. The trailing comma after SysRowVersion is allowed in a C# object
                    // initializer.
                    OfficerDesignation DTO = new OfficerDesignation()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OfficerDesignationName = Utils.GetDBString(rdr["OfficerDesignationName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    }; DTOs.Add(DTO);
                }
                return DTOs;
            }
        }

    }
}
