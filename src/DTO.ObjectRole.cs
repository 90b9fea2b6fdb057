/*
 * Turns SQL query results into ObjectRole lists, one object per row. The string overloads only
 * obtain a SqlDataReader from Utils (awaiting V, or calling W directly) and pass it on to the
 * reader overload. The reader overload does all the mapping, and it alone disposes the reader.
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
        /// Async overload: runs the query through Utils.V and hands the reader to the
        /// synchronous mapper below, which disposes it.
        /// </summary>
        public async static Task<List<ObjectRole>> ObjectRole(string sql)
        {
            // Only obtaining the reader is awaited; the rows are then read with the blocking Read
            // inside the reader overload.
            var rdr = await Utils.V(sql); return ObjectRole(rdr);
        }
        /// <summary>
        /// Synchronous counterpart of the async overload, fetching the reader through Utils.W
        /// instead of Utils.V.
        /// </summary>
        public static List<ObjectRole> ObjectRole_X(string sql)
        {
            // Set to strongly type 
            return ObjectRole(Utils.W(sql));
        }
        /// <summary>
        /// Returns null for a null reader and an empty list when there are no rows. The using block
        /// disposes the reader on every exit, including an exception from a column lookup.
        /// </summary>
        public static List<ObjectRole> ObjectRole(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) return null; List<ObjectRole> DTOs = new List<ObjectRole>();
                while (rdr.Read()) {
                    // Every permission flag, from CanRead to CanExecute, is passed false as its
                    // default. SysRowVersion is read as a 64-bit integer with a 0 default.
                    ObjectRole DTO = new ObjectRole()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ACLRoleFK = Utils.GetDBInt32(rdr["ACLRoleFK"], 0),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                        CanRead = Utils.GetDBBool(rdr["CanRead"], false),
                        CanReadAll = Utils.GetDBBool(rdr["CanReadAll"], false),
                        CanInsert = Utils.GetDBBool(rdr["CanInsert"], false),
                        CanUpdate = Utils.GetDBBool(rdr["CanUpdate"], false),
                        CanDelete = Utils.GetDBBool(rdr["CanDelete"], false),
                        CanExecute = Utils.GetDBBool(rdr["CanExecute"], false),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    }; DTOs.Add(DTO);
                }             
                return DTOs;
            }
        }

    }
}
