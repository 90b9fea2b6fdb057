/*
 * Builds lists of Objects from SQL results, one object per row. Either string overload obtains a
 * SqlDataReader from Utils (awaiting V, or calling W synchronously) and hands it to the reader
 * overload, which reads every row and disposes the reader. The mapper reads each column by name,
 * so the result set must carry all of the columns listed in the initializer, not only the ones a
 * caller needs. A null reader gives a null list; a reader with no rows gives an empty one.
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
        /// Async overload: awaits Utils.V for the reader, then maps it with the reader
        /// overload, which owns and disposes it.
        /// </summary>
        public async static Task<List<Objects>> Objects(string sql)
        {
            // A null reader from Utils.V propagates as a null result, not an exception.
            var rdr = await Utils.V(sql); return Objects(rdr);
        }
        /// <summary>
        /// Gets the reader from Utils.W on the calling thread and maps it with the reader overload,
        /// which disposes it; no await is involved.
        /// </summary>
        public static List<Objects> Objects_X(string sql)
        {
            // Set to strongly type 
            return Objects(Utils.W(sql));
        }
        /// <summary>
        /// Owns the reader: the using block disposes it on normal completion and on an exception
        /// thrown mid-mapping, and it skips Dispose when the reader is null. On such an exception
        /// the partly built list is discarded, so the caller gets no partial result.
        /// </summary>
        public static List<Objects> Objects(SqlDataReader rdr)
        {
            using (rdr) { if (rdr == null) return null; List<Objects> DTOs = new List<Objects>();
                // Each iteration builds one Objects from the current row, so the list keeps the
                // result set's order; any ordering must come from the query itself.
                while (rdr.Read()) {
                    // A column that the query leaves out makes the SqlDataReader indexer throw
                    // IndexOutOfRangeException, so adding a property here means every query used
                    // with this mapper must also select that column. SecLevel, CategoryFK, the
                    // delay minutes, the dates and the audit user fields go through the Null
                    // helpers, which take no default. Text columns are given an empty-string
                    // default and flags are given false. SortOrder is read as a string, so if it
                    // is sorted here it compares as text: "10" comes before "9".
                    Objects DTO = new Objects()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ObjectName = Utils.GetDBString(rdr["ObjectName"], ""),
                        DisplayName = Utils.GetDBString(rdr["DisplayName"], ""),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        SecLevel = Utils.GetDBInt32Null(rdr["SecLevel"]),
                        IsInAdminMenu = Utils.GetDBBool(rdr["IsInAdminMenu"], false),
                        IsInUserMenu = Utils.GetDBBool(rdr["IsInUserMenu"], false),
                        IsInCorporateMenu = Utils.GetDBBool(rdr["IsInCorporateMenu"], false),
                        UserFilter = Utils.GetDBString(rdr["UserFilter"], ""),
                        AdminFilter = Utils.GetDBString(rdr["AdminFilter"], ""),
                        CategoryFK = Utils.GetDBInt32Null(rdr["CategoryFK"]),
                        CodingStarted = Utils.GetDBDateTimeNull(rdr["CodingStarted"]),
                        CodingCompleted = Utils.GetDBDateTimeNull(rdr["CodingCompleted"]),
                        SysLastRefresh = Utils.GetDBDateTimeNull(rdr["SysLastRefresh"]),
                        SysLastUpdate = Utils.GetDBDateTimeNull(rdr["SysLastUpdate"]),
                        IsEmailNotifyEmployee = Utils.GetDBBool(rdr["IsEmailNotifyEmployee"], false),
                        IsSmsNotifyEmployee = Utils.GetDBBool(rdr["IsSmsNotifyEmployee"], false),
                        IsEmailNotifyCustomer = Utils.GetDBBool(rdr["IsEmailNotifyCustomer"], false),
                        IsSmsNotifyCustomer = Utils.GetDBBool(rdr["IsSmsNotifyCustomer"], false),
                        EmailTemplateEmployee = Utils.GetDBString(rdr["EmailTemplateEmployee"], ""),
                        EmailTemplateCustomer = Utils.GetDBString(rdr["EmailTemplateCustomer"], ""),
                        SmsTemplateEmployee = Utils.GetDBString(rdr["SmsTemplateEmployee"], ""),
                        SmsTemplateCustomer = Utils.GetDBString(rdr["SmsTemplateCustomer"], ""),
                        SmsDelayMinutes = Utils.GetDBInt32Null(rdr["SmsDelayMinutes"]),
                        EmailDelayMinutes = Utils.GetDBInt32Null(rdr["EmailDelayMinutes"]),
                        DashboardDelayMinutes = Utils.GetDBInt32Null(rdr["DashboardDelayMinutes"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        AllowAdmin = Utils.GetDBBool(rdr["AllowAdmin"], false),
                        AllowAcl = Utils.GetDBBool(rdr["AllowAcl"], false),
                        AllowPublic = Utils.GetDBBool(rdr["AllowPublic"], false),
                        AllowNone = Utils.GetDBBool(rdr["AllowNone"], false),
                        IsDataChangeRequestRequired = Utils.GetDBBool(rdr["IsDataChangeRequestRequired"], false),
                        AllowEmployee = Utils.GetDBBool(rdr["AllowEmployee"], false),
                        AllowCustomer = Utils.GetDBBool(rdr["AllowCustomer"], false),
                        WillInsert = Utils.GetDBBool(rdr["WillInsert"], false),
                        WillUpdate = Utils.GetDBBool(rdr["WillUpdate"], false),
                        WillDelete = Utils.GetDBBool(rdr["WillDelete"], false),
                        WillUpsert = Utils.GetDBBool(rdr["WillUpsert"], false),
                        WillExec = Utils.GetDBBool(rdr["WillExec"], false),
                        IsInconsistent = Utils.GetDBBool(rdr["IsInconsistent"], false),
                        DisplayFields = Utils.GetDBString(rdr["DisplayFields"], ""),
                        sqlAction = Utils.GetDBString(rdr["sqlAction"], ""),
                        IsReportMenu = Utils.GetDBBool(rdr["IsReportMenu"], false),
                        SysDataSProc = Utils.GetDBString(rdr["SysDataSProc"], ""),
                        Controller = Utils.GetDBString(rdr["Controller"], ""),
                        ViewObject = Utils.GetDBString(rdr["ViewObject"], ""),
                        Url = Utils.GetDBString(rdr["Url"], ""),
                        IconPath = Utils.GetDBString(rdr["IconPath"], ""),
                        IconPath2 = Utils.GetDBString(rdr["IconPath2"], ""),
                        IsMultipleUpdateAllowed = Utils.GetDBBool(rdr["IsMultipleUpdateAllowed"], false)
                    }; DTOs.Add(DTO);
                }
                // Reached only after Read returns false; leaving the using block disposes the
                // reader before the caller receives the list.
                return DTOs;
            }
        }

    }
}
