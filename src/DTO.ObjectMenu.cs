/*
 * Maps each row of an open SqlDataReader to an ObjectMenu and collects them in a list, in the
 * order the reader returns the rows. The method takes ownership of the reader and disposes it
 * before it returns, so callers must not touch the reader afterwards. Each column is read by name
 * through a Utils conversion helper, so the query feeding the reader has to return every column
 * named in the initializer.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// A null reader yields null, while a reader with no rows yields an empty list, so callers
        /// can tell "no reader" from "no data".
        /// </summary>
        public static List<ObjectMenu> ObjectMenu(SqlDataReader rdr)
        {
            // The null test sits inside the using block; using on a null reference is legal in C#
            // and skips Dispose, so this early return throws nothing.
            using (rdr) { if (rdr == null) return null; List<ObjectMenu> DTOs = new List<ObjectMenu>();
                // Read moves forward one row per call and returns false after the last row, which
                // ends the loop.
                while (rdr.Read()) {
                    // Non-Null helpers get an explicit default (0, empty string or false), while
                    // the Null variants get only the column value. A column absent from the result
                    // set makes the SqlDataReader indexer throw IndexOutOfRangeException, which
                    // leaves the using block, disposes the reader and drops the rows built so far.
                    // CategoryFK here gets a 0 default, whereas the Objects mapper reads it with
                    // the Null helper.
                    ObjectMenu DTO = new ObjectMenu()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                        MenuName = Utils.GetDBString(rdr["MenuName"], ""),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        SecLevel = Utils.GetDBInt32Null(rdr["SecLevel"]),
                        IsInAdminMenu = Utils.GetDBBool(rdr["IsInAdminMenu"], false),
                        IsInUserMenu = Utils.GetDBBool(rdr["IsInUserMenu"], false),
                        IsInCorporateMenu = Utils.GetDBBool(rdr["IsInCorporateMenu"], false),
                        IsInPublicMenu = Utils.GetDBBool(rdr["IsInPublicMenu"], false),
                        IsInCustomerMenu = Utils.GetDBBool(rdr["IsInCustomerMenu"], false),
                        UserFilter = Utils.GetDBString(rdr["UserFilter"], ""),
                        AdminFilter = Utils.GetDBString(rdr["AdminFilter"], ""),
                        CorporateFilter = Utils.GetDBString(rdr["CorporateFilter"], ""),
                        PublicFilter = Utils.GetDBString(rdr["PublicFilter"], ""),
                        CustomerFilter = Utils.GetDBString(rdr["CustomerFilter"], ""),
                        DisplayFields = Utils.GetDBString(rdr["DisplayFields"], ""),
                        sqlAction = Utils.GetDBString(rdr["sqlAction"], ""),
                        CategoryFK = Utils.GetDBInt32(rdr["CategoryFK"], 0),
                        IsReportMenu = Utils.GetDBBool(rdr["IsReportMenu"], false),
                        SysDataSProc = Utils.GetDBString(rdr["SysDataSProc"], ""),
                        Controller = Utils.GetDBString(rdr["Controller"], ""),
                        ViewObject = Utils.GetDBString(rdr["ViewObject"], ""),
                        Url = Utils.GetDBString(rdr["Url"], ""),
                        IconPath = Utils.GetDBString(rdr["IconPath"], ""),
                        IconPath2 = Utils.GetDBString(rdr["IconPath2"], ""),
                        CodingStarted = Utils.GetDBDateTimeNull(rdr["CodingStarted"]),
                        CodingCompleted = Utils.GetDBDateTimeNull(rdr["CodingCompleted"]),  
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    }; DTOs.Add(DTO);
                }
                return DTOs;
            }
        }

    }
}
