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
        /// Async overload: awaits the reader from Db.GetItems and maps it synchronously.
        /// </summary>
        #if REPEAT // built in DTO.OverTime-PayRollProcess.cs
        public async static Task<List<OverTimeProcessing>> OverTimeProcessing(string sql)
        {
            var rdr = await Db.GetItems(sql); return OverTimeProcessing(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant that fetches the reader through Utils.W.
        /// </summary>
        public static List<OverTimeProcessing> OverTimeProcessing_X(string sql)
        {
            // Set to strongly type 
            return OverTimeProcessing(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows to OverTimeProcessing approval steps; the reader is disposed on every path.
        /// </summary>
        public static List<OverTimeProcessing> OverTimeProcessing(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) return null; List<OverTimeProcessing> DTOs = new List<OverTimeProcessing>();
                while (rdr.Read()) {
                    // DateStarted is read with no fallback, while DateCompleted stays null for a
                    // step that has no completion date. A NULL ActionBy or OverTimeFK reads as 0.
                    OverTimeProcessing DTO = new OverTimeProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        OverTimeFK = Utils.GetDBInt32(rdr["OverTimeFK"], 0),
                        OverTimeProcessingActionFK = Utils.GetDBInt32(rdr["OverTimeProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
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
