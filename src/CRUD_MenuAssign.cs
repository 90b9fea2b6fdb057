/*
 * Reads, pages, filters, creates, updates and deletes MenuAssign rows by building SQL text,
 * running it through Utils helpers and mapping the results with DTO.MenuAssign. The hand-written
 * reads keep only rows with IsActive = 1 and IsDeleted = 0, and the paged reads append to the
 * query text that MenuAssign.ALL returns. Create and update build column lists from the incoming
 * object's fields, and create then reloads the new row through the EntryID read. Update and delete
 * both reload the stored row by EntryID first. Delete also runs MenuAssignCheckBeforeDelete, which
 * compares SysRowVersion and checks UserData records before the command runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered listing: passes an empty column name and the default page number and size to
        /// MenuAssign.ALL.
        /// </summary>
        public static async Task<List<MenuAssign>> MenuAssign()
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuAssign.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MenuAssign(response);
        }
        public static async Task<List<MenuAssign>> MenuAssign(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so only digits and an
            // optional minus sign reach the query. No match gives an empty list, and callers that
            // use First() then throw.
            var response = await Utils.V("select * from MenuAssign where IsActive = 1 and IsDeleted = 0 and EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MenuAssign(response);
        }
        public static async Task<List<MenuAssign>> MenuAssign(string StaffEntryId, string MenuMasterID)
        {
            int value_0;
            // A non-empty value must parse as an int or an exception is thrown. The same int
            // variable receives both parse results, and neither result is used.
            if (StaffEntryId.ToLower() != "" && !int.TryParse(StaffEntryId, out value_0))
            {
                throw new Exception("Invalid StaffEntryId");
            }
            if (MenuMasterID.ToLower() != "" && !int.TryParse(MenuMasterID, out value_0))
            {
                throw new Exception("Invalid MenuMasterID");
            }
            // Both strings are joined into the query exactly as given, so the two checks above are
            // what hold them to integer text.
            var response = await Utils.V("select * from MenuAssign where IsActive = 1 and IsDeleted = 0 and StaffEntryId =" + StaffEntryId + " and MenuMasterID =" + MenuMasterID);
            return DTO.MenuAssign(response);
        }

        public static async Task<List<MenuAssign>> MenuAssign(string ColumnName, int StartPosition, int MaximumRows)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuAssign.ALL(ColumnName, StartPosition, MaximumRows));
            return DTO.MenuAssign(response);
        }

        public static async Task<List<MenuAssign>> MenuAssign(string ColumnName, string FilterColumn, int FilterValue, int StartPosition, int MaximumRows)
        {
            // FilterColumn has to pass IsColumnName before it is joined in. For example,
            // "StaffEntryId" with FilterValue 7 appends " and StaffEntryId = 7" to the ALL query.
            if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
            var response = await Utils.V(ErpWeb.Services.Models.MenuAssign.ALL(ColumnName, StartPosition, MaximumRows) + " and " + FilterColumn + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.MenuAssign(response);
        }

        public static async Task<List<MenuAssign>> MenuAssign(string ColumnName, int StartPosition, int MaximumRows, string Condition)
        {
            // Condition is appended after the IsFilterCondition check with no separator added, so
            // it has to bring its own leading space and keyword.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var response = await Utils.V(ErpWeb.Services.Models.MenuAssign.ALL(ColumnName, StartPosition, MaximumRows) + Condition);
            return DTO.MenuAssign(response);
        }

        public static async Task<int> MenuAssignUpdate(MenuAssign MenuAssign, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            // Loads the stored row through the active, undeleted read, and First() throws when no
            // such row has this EntryID.
            MenuAssign mcurrentuser_0 = (await CRUD.MenuAssign(MenuAssign.EntryID)).First();
            string str_1 = "";

            // Only fields that differ from the stored row enter the SET list, each with a leading
            // comma. When the stored ModifiedBy has a value and the incoming one is null, .Value
            // throws.
            if (mcurrentuser_0.ModifiedBy != MenuAssign.ModifiedBy)
            {
                str_1 += ",ModifiedBy=" + MenuAssign.ModifiedBy.Value;
            }
            if (mcurrentuser_0.StaffEntryId != MenuAssign.StaffEntryId)
            {
                // Clearing StaffEntryId writes the literal NULL.
                str_1 += ",StaffEntryId=" + (MenuAssign.StaffEntryId.HasValue ? MenuAssign.StaffEntryId.Value.ToString() : "NULL");
            }


            if (mcurrentuser_0.IsActive != MenuAssign.IsActive)
            {
                str_1 += ",IsActive=" + (MenuAssign.IsActive == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.IsDeleted != MenuAssign.IsDeleted)
            {
                str_1 += ",IsDeleted=" + (MenuAssign.IsDeleted == true ? Constants.BITYES : Constants.BITNO);
            }

            // When nothing differs, an exception is thrown and no update is sent.
            if (str_1 == "")
            {
                throw new Exception("No Changes to Save");
            }

            // Substring(1) drops the first comma, so ",IsActive=...,IsDeleted=..." becomes
            // "IsActive=...,IsDeleted=...". The row is targeted by EntryID alone.
            return await Utils.GetExecAsync("Update MenuAssign set " + str_1.Substring(1) + " where EntryID=" + MenuAssign.EntryID);
        }

        public static async Task<MenuAssign> MenuAssignCreate(MenuAssign MenuAssign, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            // Names and values grow in step, each with a leading comma, so position n in one list
            // matches position n in the other.
            string ColumnNames_1 = "";
            string ColumnValues_2 = "";

            string str = "";

            if (MenuAssign.StaffEntryId != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuAssign.StaffEntryId.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "StaffEntryId";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            // When IsActive is null it is written as 1. IsDeleted below falls back to 0 in the
            // same way.
            if (MenuAssign.IsActive != null)
            {
                str = (bool)MenuAssign.IsActive ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "IsActive";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",IsActive";
                ColumnValues_2 = ColumnValues_2 + ",1";

            }

            if (MenuAssign.IsDeleted != null)
            {
                str = MenuAssign.IsDeleted ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "IsDeleted";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",IsDeleted";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }
            if (MenuAssign.ModifiedBy != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuAssign.ModifiedBy.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "ModifiedBy";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            
            if (MenuAssign.ModifiedOn != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuAssign.ModifiedOn));
                ColumnNames_1 = ColumnNames_1 + "," + "ModifiedOn";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuAssign.CreatedBy != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuAssign.CreatedBy.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "CreatedBy";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuAssign.CreatedOn != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuAssign.CreatedOn));
                ColumnNames_1 = ColumnNames_1 + "," + "CreatedOn";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuAssign.SysRowVersion != null)
            {
                // Whatever SysRowVersion holds, the inserted value is 0.
                str = "0";
                ColumnNames_1 = ColumnNames_1 + "," + "SysRowVersion";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            // IsActive and IsDeleted are always added, so both lists have a leading comma for
            // Substring(1) to remove. The int from Utils.M is used as the new EntryID.
            int ID = await Utils.M("dbo.MenuAssign", ColumnNames_1.Substring(1), ColumnValues_2.Substring(1));
            // The reload goes through the active, undeleted filter, so First() throws if the new
            // row was stored inactive or deleted.
            return (await CRUD.MenuAssign(ID)).First();
        }

        public static async Task<int> MenuAssignDelete(MenuAssign MenuAssign)
        {
            // Runs in order: ValidateBeforePost, then the row check, then the command. An
            // exception from either check stops the delete.
            await BusinessLogic.ValidateBeforePost(MenuAssign, Utils.CrudAction.Delete);
            string sqlCommand_0 = "";
            string str = "";
            MenuAssign mcurrentuser_0 = await MenuAssignCheckBeforeDelete(MenuAssign);
            str = MenuAssign.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(str))
            {
                str = "";
            }
            // For EntryID 5 this builds " and EntryID=5". Substring(5) strips " and " to leave
            // "EntryID=5", and the Replace finds nothing to remove in that text.
            sqlCommand_0 = sqlCommand_0 + " and EntryID=" + str;
            return await Utils.ExecuteCommand("MenuAssign", sqlCommand_0.Substring(5).Replace("@ID = CAST(scope_identity() AS int)", ""));
        }

        private static async Task<MenuAssign> MenuAssignCheckBeforeDelete(MenuAssign MenuAssign)
        {
            List<MenuAssign> list_0 = await CRUD.MenuAssign(MenuAssign.EntryID);
            // Exactly one active, undeleted row must match EntryID, otherwise the delete is
            // refused.
            if (list_0 == null || list_0.Count != 1)
            {
                throw new Exception("Record not found.");
            }
            MenuAssign mcurrentuser_0 = list_0[0];
            // A SysRowVersion that differs from the stored one is treated as another user's change
            // and stops the delete.
            if (mcurrentuser_0.SysRowVersion != MenuAssign.SysRowVersion) { throw new Exception("This record is changed by some one else."); }
            // The user checks below run only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (MenuAssign.UpdatedBy.HasValue && mcurrentuser_0.CreatedBy.HasValue && mcurrentuser_0.CreatedBy.Value != MenuAssign.UpdatedBy.Value)
            {
                // If DTO.Config returns any row for the UpdatedBy user, the stored row is returned
                // at once.
                var Config_1 = await DTO.Config("select * from UserData where Entryid = " + MenuAssign.UpdatedBy.Value.ToString() + "");
                if (Config_1 != null && Config_1.Count > 0)
                {
                    return mcurrentuser_0;
                }
                // Looks for an active row with IsNewSiteAdmin=1 whose Entryid equals both the
                // session's user id and the stored CreatedBy, and whose SessionID matches the
                // session.
                var UserData_2 = await DTO.UserData("select * from UserData where Entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' and Entryid = " + mcurrentuser_0.CreatedBy.Value.ToString() + " and IsNewSiteAdmin=" + 1 + " and IsActive = " + 1);
                if (UserData_2 != null && UserData_2.Count > 0 && UserData_2[0].IsActive && !UserData_2[0].IsDeleted)
                {
                    // When that record is active and not deleted, the user sharing UpdatedBy's
                    // Aspnet_UserId needs an active row whose CompanyMasterEntryId equals
                    // CreatedBy, or the delete is refused.
                    var UserdoesnotExists_3 = await Utils.GetDTAsync("select 1 from UserData where Aspnet_Userid = (select Aspnet_UserId from UserData where Entryid = " + MenuAssign.UpdatedBy.Value.ToString() + ") and CompanyMasterEntryId =" + mcurrentuser_0.CreatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0");
                    if (UserdoesnotExists_3 == null || UserdoesnotExists_3.Rows.Count == 0 || UserdoesnotExists_3.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("There is no Branch Admin with this UserEntryId");
                    }
                }
            }
            // Reached when the user checks were skipped or passed; the caller ignores the returned
            // row.
            return mcurrentuser_0;
        }

    }
}
