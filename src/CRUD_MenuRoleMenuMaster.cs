/*
 * Reads, creates, updates and soft-deletes MenuRoleMenuMaster rows, each keyed by a
 * MenuRoleEntryId and a MenuMasterEntryID and carrying six access flags. Each query is built as
 * SQL text and passed to a Utils helper, and read results become lists through
 * DTO.MenuRoleMenuMaster. Update, create and delete all rely on the EntryID lookup, which sees
 * only active, non-deleted rows. Update diffs against it, create re-reads the inserted row through
 * it, and delete checks the row version and user rules against it before setting IsDeleted = 1.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing through MenuRoleMenuMaster.ALL with no column name; page and pageSize
        /// pass straight through.
        /// </summary>
        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMaster(int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRoleMenuMaster.ALL("", page, pageSize));
            return DTO.MenuRoleMenuMaster(response);
        }
        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMaster(int EntryID)
        {
            // Returns at most the active, non-deleted rows with this EntryID. An empty list means
            // the row is missing, inactive or soft-deleted, and callers that index the list or
            // call First on it then throw.
            var response = await Utils.V("select * from MenuRoleMenuMaster where IsActive = 1 and IsDeleted = 0 and EntryID = " + EntryID.ToString());
            return DTO.MenuRoleMenuMaster(response);
        }
        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMaster(string MenuRoleEntryId, int MenuMasterEntryID)
        {
            int value_0;
            // A non-empty MenuRoleEntryId must parse as an int, or an Exception is thrown;
            // IsNullOrEmpty lets a null argument through this check without error.
            if (!string.IsNullOrEmpty(MenuRoleEntryId) && !int.TryParse(MenuRoleEntryId, out value_0))
            {
                throw new Exception("Invalid MenuRoleEntryId");
            }
            // Both ids are spliced in unquoted as numeric literals. For example, "3" and 17 give
            // 'MenuRoleEntryId =3 and MenuMasterEntryID =17'.
            var response = await Utils.V("select * from MenuRoleMenuMaster where IsActive = 1 and IsDeleted = 0 and MenuRoleEntryId =" + MenuRoleEntryId + " and MenuMasterEntryID =" + MenuMasterEntryID);
            return DTO.MenuRoleMenuMaster(response);
        }
        /// <summary>
        /// The overload is picked by argument shape, and each forwards to the matching
        /// MenuRoleMenuMaster.ALL overload: search value with paging, start position with row
        /// count, or a column with two values.
        /// </summary>
        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMaster(string ColumnName, string SearchValue, int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRoleMenuMaster.ALL(ColumnName, SearchValue, page, pageSize));
            return DTO.MenuRoleMenuMaster(response);
        }

        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMaster(string ColumnName, int StartPosition, int MaximumRows)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRoleMenuMaster.ALL(ColumnName, StartPosition, MaximumRows));
            return DTO.MenuRoleMenuMaster(response);
        }

        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMaster(string ColumnName, string Value, string Value2)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRoleMenuMaster.ALL(ColumnName, Value, Value2));
            return DTO.MenuRoleMenuMaster(response);
        }

        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMasterWithCalculatedFields(string ColumnName, string SearchValue, int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRoleMenuMaster.ALLWithCalculatedFields(SearchValue, page, pageSize));
            return DTO.MenuRoleMenuMaster(response);
        }

        /// <summary>
        /// Calculated-field listing with paging only and no search value.
        /// </summary>
        public static async Task<List<MenuRoleMenuMaster>> MenuRoleMenuMasterWithCalculatedFields(int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRoleMenuMaster.ALLWithCalculatedFields(page, pageSize));
            return DTO.MenuRoleMenuMaster(response);
        }

        /// <summary>
        /// Forwards both arguments to Utils.GetMaster unchanged.
        /// </summary>
        public static async Task<int> MenuRoleMenuMasterMasterID(string Master, string UserStaffCode = "")
        {
            return await Utils.GetMaster(Master, UserStaffCode);
        }

        /// <summary>
        /// Writes only the fields whose values differ from the stored row: ModifiedBy, the two ids,
        /// the six access flags, IsActive and IsDeleted. Each difference adds a comma-prefixed
        /// clause to the SET list.
        /// </summary>
        public static async Task<int> MenuRoleMenuMasterUpdate(MenuRoleMenuMaster MenuRoleMenuMaster, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            // First throws InvalidOperationException when no active, non-deleted row has this
            // EntryID.
            MenuRoleMenuMaster mcurrentuser_0 = (await CRUD.MenuRoleMenuMaster(MenuRoleMenuMaster.EntryID)).First();
            string str_1 = "";

            if (mcurrentuser_0.ModifiedBy != MenuRoleMenuMaster.ModifiedBy)
            {
                // A differing ModifiedBy must have a value, because .Value is read.
                str_1 += ",ModifiedBy=" + MenuRoleMenuMaster.ModifiedBy.Value;
            }
            if (mcurrentuser_0.MenuRoleEntryId != MenuRoleMenuMaster.MenuRoleEntryId)
            {
                // A cleared MenuRoleEntryId is written as NULL, whereas MenuMasterEntryID below is
                // appended as its plain value.
                str_1 += ",MenuRoleEntryId=" + (MenuRoleMenuMaster.MenuRoleEntryId.HasValue ? MenuRoleMenuMaster.MenuRoleEntryId.Value.ToString() : "NULL");
            }
            if (mcurrentuser_0.MenuMasterEntryID != MenuRoleMenuMaster.MenuMasterEntryID)
            {
                str_1 += ",MenuMasterEntryID=" + MenuRoleMenuMaster.MenuMasterEntryID;
            }

            if (mcurrentuser_0.ViewAccess != MenuRoleMenuMaster.ViewAccess)
            {
                // Access flags map true to Constants.BITYES, and false or null to Constants.BITNO,
                // so a flag going from true to null writes the "no" bit.
                str_1 += ",ViewAccess=" + (MenuRoleMenuMaster.ViewAccess == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.UpdateAccess != MenuRoleMenuMaster.UpdateAccess)
            {
                str_1 += ",UpdateAccess=" + (MenuRoleMenuMaster.UpdateAccess == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.AddAccess != MenuRoleMenuMaster.AddAccess)
            {
                str_1 += ",AddAccess=" + (MenuRoleMenuMaster.AddAccess == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.DeleteAccess != MenuRoleMenuMaster.DeleteAccess)
            {
                str_1 += ",DeleteAccess=" + (MenuRoleMenuMaster.DeleteAccess == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.MakerCheckerAccess != MenuRoleMenuMaster.MakerCheckerAccess)
            {
                str_1 += ",MakerCheckerAccess=" + (MenuRoleMenuMaster.MakerCheckerAccess == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.ReadAccess != MenuRoleMenuMaster.ReadAccess)
            {
                str_1 += ",ReadAccess=" + (MenuRoleMenuMaster.ReadAccess == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.IsActive != MenuRoleMenuMaster.IsActive)
            {
                str_1 += ",IsActive=" + (MenuRoleMenuMaster.IsActive == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.IsDeleted != MenuRoleMenuMaster.IsDeleted)
            {
                str_1 += ",IsDeleted=" + (MenuRoleMenuMaster.IsDeleted == true ? Constants.BITYES : Constants.BITNO);
            }

            // Throwing when nothing differs also keeps Substring(1) off an empty string.
            if (str_1 == "")
            {
                throw new Exception("No Changes to Save");
            }

            // Example: turning ViewAccess on and DeleteAccess off gives 'Update MenuRoleMenuMaster
            // set ViewAccess=' plus BITYES, then ',DeleteAccess=' plus BITNO, then ' where
            // EntryID=' plus the id.
            return await Utils.GetExecAsync("Update MenuRoleMenuMaster set " + str_1.Substring(1) + " where EntryID=" + MenuRoleMenuMaster.EntryID);
        }

        /// <summary>
        /// Builds parallel column and value lists with a comma before each pair, inserts through
        /// Utils.M, and re-reads the row using the returned int as its EntryID.
        /// </summary>
        public static async Task<MenuRoleMenuMaster> MenuRoleMenuMasterCreate(MenuRoleMenuMaster MenuRoleMenuMaster, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            string ColumnNames_1 = "";
            string ColumnValues_2 = "";

            string str = "";

            // Null ids are left out of the insert, so those columns are not named in it.
            if (MenuRoleMenuMaster.MenuRoleEntryId != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuRoleMenuMaster.MenuRoleEntryId.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "MenuRoleEntryId";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuRoleMenuMaster.MenuMasterEntryID != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuRoleMenuMaster.MenuMasterEntryID.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "MenuMasterEntryID";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            // Every access flag is always listed and defaults to 0 when null; IsActive defaults to
            // 1 and IsDeleted to 0. Since these columns are always present, neither list is empty
            // when Substring(1) runs.
            if (MenuRoleMenuMaster.ViewAccess != null)
            {
                str = (bool)MenuRoleMenuMaster.ViewAccess ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "ViewAccess";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",ViewAccess";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }
            if (MenuRoleMenuMaster.UpdateAccess != null)
            {
                str = (bool)MenuRoleMenuMaster.UpdateAccess ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "UpdateAccess";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",UpdateAccess";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }

            if (MenuRoleMenuMaster.AddAccess != null)
            {
                str = (bool)MenuRoleMenuMaster.AddAccess ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "AddAccess";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",AddAccess";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }

            if (MenuRoleMenuMaster.DeleteAccess != null)
            {
                str = (bool)MenuRoleMenuMaster.DeleteAccess ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "DeleteAccess";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",DeleteAccess";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }
            if (MenuRoleMenuMaster.MakerCheckerAccess != null)
            {
                str = (bool)MenuRoleMenuMaster.MakerCheckerAccess ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "MakerCheckerAccess";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",MakerCheckerAccess";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }

            if (MenuRoleMenuMaster.ReadAccess != null)
            {
                str = (bool)MenuRoleMenuMaster.ReadAccess ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "ReadAccess";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",ReadAccess";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }
            if (MenuRoleMenuMaster.IsActive != null)
            {
                str = (bool)MenuRoleMenuMaster.IsActive ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "IsActive";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",IsActive";
                ColumnValues_2 = ColumnValues_2 + ",1";

            }

            if (MenuRoleMenuMaster.IsDeleted != null)
            {
                str = (bool)MenuRoleMenuMaster.IsDeleted ? Constants.BITYES : Constants.BITNO;
                ColumnNames_1 = ColumnNames_1 + "," + "IsDeleted";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            else
            {
                ColumnNames_1 = ColumnNames_1 + ",IsDeleted";
                ColumnValues_2 = ColumnValues_2 + ",0";
            }
            if (MenuRoleMenuMaster.ModifiedBy != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuRoleMenuMaster.ModifiedBy.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "ModifiedBy";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            
            // Dates are formatted by Utils.ToDateString and then passed through valNull.
            if (MenuRoleMenuMaster.ModifiedOn != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuRoleMenuMaster.ModifiedOn));
                ColumnNames_1 = ColumnNames_1 + "," + "ModifiedOn";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuRoleMenuMaster.CreatedBy != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(MenuRoleMenuMaster.CreatedBy.ToString(), true);
                ColumnNames_1 = ColumnNames_1 + "," + "CreatedBy";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuRoleMenuMaster.CreatedOn != null)
            {
                str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuRoleMenuMaster.CreatedOn));
                ColumnNames_1 = ColumnNames_1 + "," + "CreatedOn";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }
            if (MenuRoleMenuMaster.SysRowVersion != null)
            {
                str = "";
                ColumnNames_1 = ColumnNames_1 + "," + "SysRowVersion";
                ColumnValues_2 = ColumnValues_2 + "," + str;
            }

            // Example: role 3, master 17, ViewAccess true and everything else null list
            // 'MenuRoleEntryId,MenuMasterEntryID,ViewAccess,UpdateAccess,AddAccess,DeleteAccess,MakerCheckerAccess,ReadAccess,IsActive,IsDeleted'.
            // The values are the valNull texts for 3 and 17, then BITYES, five 0s, then 1 and 0.
            int ID = await Utils.M("dbo.MenuRoleMenuMaster", ColumnNames_1.Substring(1), ColumnValues_2.Substring(1));
            // The re-read goes through the active, non-deleted filter, so First throws if the row
            // was inserted inactive or deleted.
            return (await CRUD.MenuRoleMenuMaster(ID)).First();
        }

        /// <summary>
        /// Soft delete: after ValidateBeforePost, the stored row is loaded and version-checked,
        /// then IsDeleted is set to 1. When UpdatedBy is set and differs from the stored creator,
        /// the user checks below decide whether the update statement is built.
        /// </summary>
        public static async Task<int> MenuRoleMenuMasterDelete(MenuRoleMenuMaster MenuRoleMenuMaster)
        {
            await BusinessLogic.ValidateBeforePost(MenuRoleMenuMaster, Utils.CrudAction.Delete);
            string sqlCommand_0 = "";
            // Indexing [0] throws ArgumentOutOfRangeException when the lookup finds no active,
            // non-deleted row.
            MenuRoleMenuMaster mcurrentuser_0 = (await CRUD.MenuRoleMenuMaster(MenuRoleMenuMaster.EntryID))[0];
            // Optimistic concurrency: the caller must hold the current SysRowVersion, or the
            // delete is refused.
            if (mcurrentuser_0.SysRowVersion != MenuRoleMenuMaster.SysRowVersion) { throw new Exception("This record is changed by some one else."); }
            // The comparison is lifted over the nullable CreatedBy, so a null creator counts as
            // different from any UpdatedBy. Without UpdatedBy, or when UpdatedBy is the creator,
            // the else branch builds the delete directly.
            if (MenuRoleMenuMaster.UpdatedBy.HasValue && mcurrentuser_0.CreatedBy != MenuRoleMenuMaster.UpdatedBy.Value)
            {
                    // Any UserData row for UpdatedBy is enough to build the delete.
                    var UserD_1 = await DTO.UserData("select * from UserData where Entryid = " + MenuRoleMenuMaster.UpdatedBy.Value.ToString() + "");
                if (UserD_1 != null && UserD_1.Count > 0)
                {
                    // SysRowVersion is repeated in the WHERE clause, so if the stored version
                    // changes between the read above and this update, no row matches.
                    sqlCommand_0 = "update MenuRoleMenuMaster set IsDeleted = 1 where EntryID =" + MenuRoleMenuMaster.EntryID + " and SysRowVersion=" + mcurrentuser_0.SysRowVersion;
                }
                else
                {
                        // Otherwise, the session's user must be the row's creator, match the
                        // stored session id, and be an active, non-deleted row flagged
                        // IsNewSiteAdmin.
                        var UserData_2 = await DTO.UserData("select * from UserData where Entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' and Entryid = " + mcurrentuser_0.CreatedBy.Value.ToString() + " and IsNewSiteAdmin=1 and IsActive = 1 and IsDeleted = 0");
                    if (UserData_2 != null && UserData_2.Count > 0 && UserData_2[0].IsActive && !UserData_2[0].IsDeleted)
                    {
                        // The Aspnet_UserId behind UpdatedBy must then have an active, non-deleted
                        // UserData row whose CompanyMasterEntryId equals the creator's EntryID. If
                        // it does not, the exception names the UpdatedBy id.
                        var UserdoesnotExists_3 = await Utils.GetDTAsync("select 1 from UserData where Aspnet_Userid = (select Aspnet_UserId from UserData where Entryid = " + MenuRoleMenuMaster.UpdatedBy.Value.ToString() + ") and CompanyMasterEntryId =" + mcurrentuser_0.CreatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0");
                        if (UserdoesnotExists_3 == null || UserdoesnotExists_3.Rows.Count == 0 || UserdoesnotExists_3.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("There is no Branch Admin with UserEntryId : " + MenuRoleMenuMaster.UpdatedBy.Value.ToString());
                        }

                        sqlCommand_0 = "update MenuRoleMenuMaster set IsDeleted = 1 where EntryID =" + MenuRoleMenuMaster.EntryID + " and SysRowVersion=" + mcurrentuser_0.SysRowVersion;

                    }
                }
            }
            else
            {
                sqlCommand_0 = "update MenuRoleMenuMaster set IsDeleted = 1 where EntryID =" + MenuRoleMenuMaster.EntryID + " and SysRowVersion=" + mcurrentuser_0.SysRowVersion;
            }
            // Whichever statement the branches built is run here, and the int from GetExecAsync is
            // returned.
            return await Utils.GetExecAsync(sqlCommand_0);
        }

    }
}
