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
        /// Async overload: awaits Db.GetItems for the reader, then maps it synchronously.
        /// </summary>
        #if REPEAT // built in DTO.OverTime-PayRollProcess.cs
        public async static Task<List<OverTime>> OverTime(string sql)
        {
            var rdr = await Db.GetItems(sql); return OverTime(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant using Utils.W.
        /// </summary>
        public static List<OverTime> OverTime_X(string sql)
        {
            // Set to strongly type 
            return OverTime(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows to OverTime; null reader gives null, no rows give an empty list.
        /// </summary>
        public static List<OverTime> OverTime(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) return null; List<OverTime> DTOs = new List<OverTime>();
                while (rdr.Read()) {
                    // AppliedDate is read through GetDBDateTime with no fallback. HoursOT is read
                    // as a byte, so the column must fit 0 to 255, and NULL becomes 0.
                    OverTime DTO = new OverTime()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        AppliedDate = Utils.GetDBDateTime(rdr["AppliedDate"]),
                        HoursOT = Utils.GetDBByte(rdr["HoursOT"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        IsWeekend = Utils.GetDBBool(rdr["IsWeekend"], false),
                        IsHoliday = Utils.GetDBBool(rdr["IsHoliday"], false),
                        IsApprovalComplete = Utils.GetDBBool(rdr["IsApprovalComplete"], false),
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
