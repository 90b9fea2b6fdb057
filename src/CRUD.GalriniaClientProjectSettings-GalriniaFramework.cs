/*
 * Checks settings edits against the stored row, reads client-project settings in several forms,
 * and builds insert and update text for framework records. Reads pass SQL text to Utils.V and map
 * the reader through DTO.GalriniaClientProjectSettings. Writes first await
 * BusinessLogic.ValidateBeforePost, then hand the assembled column and value strings, with a
 * procedure name, to Utils.I or Utils.K. GalriniaClientProjectSettingsCheck loads its row through
 * the int overload below; R and D in the settings code call it to reject missing or stale records.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row only if exactly one exists for Rec.EntryID and its SysRowVersion
        /// equals the posted one; each failure throws with its own message. The user checks below
        /// run only when Rec.UpdatedBy and the stored CreatedBy both have values and differ.
        /// </summary>
        public async static Task<GalriniaClientProjectSettings> GalriniaClientProjectSettingsCheck(GalriniaClientProjectSettings Rec)
        {
            List<GalriniaClientProjectSettings> DBList;
            GalriniaClientProjectSettings DBRow;
            List<Config> ConfigList;
            List<UserData> UserDataList;
            DataTable DT;
            DBList = await CRUD.GalriniaClientProjectSettings(Rec.EntryID);
            if (DBList == null || DBList.Count != 1)
                throw (new Exception("Error! Record does not exist."));
            DBRow = DBList[0];
            if (DBRow.SysRowVersion != Rec.SysRowVersion)
                throw (new Exception("Error! Record has been updated by another transaction, please obtain a new copy of this record and apply your changes again."));
            if (Rec.UpdatedBy.HasValue && DBRow.CreatedBy.HasValue && DBRow.CreatedBy.Value != Rec.UpdatedBy.Value)
            {
                // A Config row named after the updater id plus a fixed suffix skips the remaining
                // checks; for updater 15 the name is "15__Framework__ForceUpdatedByCheck".
                ConfigList = await DTO.Config("select * from dbo.Config where ConfigName = '" + Rec.UpdatedBy.Value.ToString() + "__Framework__ForceUpdatedByCheck'");
                if (ConfigList == null || ConfigList.Count == 0)
                {
                    // The ancestry call text carries the session user entry ID (default "0"), the
                    // session ID (default empty) and the stored CreatedBy.
                    UserDataList = await DTO.UserData("UserData__GetAncestory(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + ", " + DBRow.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                    // Only an active, not-deleted first user row leads to the IsSystem query;
                    // otherwise the stored row is returned.
                    if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !(UserDataList[0].IsDeleted))
                    {
                        // Two statements ask for IsSystem of the updater and of the creator; the
                        // decision reads only the first cell of the table returned.
                        DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select IsSystem FROM UserData WHERE EntryID = " + Rec.UpdatedBy.Value.ToString() + "; Select IsSystem FROM UserData WHERE EntryID = " + DBRow.CreatedBy.Value.ToString());
                        // A null table, no rows, or a first cell of "1" throws and blocks the
                        // edit.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
                            throw (new Exception("UpdatedBy Value is not valid. Reason: \r\n" +
"You are currently working for client A and want to assign this record to a user of client A. In such case you have access to this ecord only when working for client = A and after updation you have access to this record only when working for client = B, which is not possible. \r\n"));
                        DT = null;
                    }
                }
                ConfigList = null;
                UserDataList = null;
            }

            return DBRow;
        }
        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings()
        {
            SqlDataReader DR;
            // Fetches the first page of everything, using the default page number and size.
            DR = await Utils.V(ErpWeb.Services.Models.GalriniaClientProjectSettings.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GalriniaClientProjectSettings(DR);
        }
        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(int EntryID)
        {
            SqlDataReader DR;
            // Looks up a single row by EntryID, written in the invariant culture; the check above
            // depends on it.
            DR = await Utils.V("select * from dbo.GalriniaClientProjectSettings where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GalriniaClientProjectSettings(DR);
        }
        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(string EntryID, string EntryID_ForceCreatedBy_FillChild, string CreatedBy_ForceCreatedBy_FillChild)
        {
            // Each of the three arguments must be "all" in any letter case or an integer, so "ALL"
            // and "12" pass while "abc" throws. The text is then spliced unchanged into the stored
            // procedure call, and a null argument fails at ToLower.
            if (EntryID.ToLower() != "all" && !(int.TryParse(EntryID, out int intValidator)))
            {
                throw (new Exception("Outof bound value in EntryID. It must be a comma seperated list of integers or 'all'."));
            }

            if (EntryID_ForceCreatedBy_FillChild.ToLower() != "all" && !(int.TryParse(EntryID_ForceCreatedBy_FillChild, out intValidator)))
            {
                throw (new Exception("Outof bound value in EntryID_ForceCreatedBy_FillChild."));
            }

            if (CreatedBy_ForceCreatedBy_FillChild.ToLower() != "all" && !(int.TryParse(CreatedBy_ForceCreatedBy_FillChild, out intValidator)))
            {
                throw (new Exception("Outof bound value in CreatedBy_ForceCreatedBy_FillChild."));
            }

            SqlDataReader DR;
            DR = await Utils.V("EXECUTE dbo.spw_GetGalriniaClientProjectSettings @EntryID = " + EntryID + ", @EntryID_ForceCreatedBy_FillChild = " + EntryID_ForceCreatedBy_FillChild + ", @CreatedBy_ForceCreatedBy_FillChild = " + CreatedBy_ForceCreatedBy_FillChild);
            return DTO.GalriniaClientProjectSettings(DR);
        }
        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(string BookMark, int StartIndex, int PageSize)
        {
            SqlDataReader DR;
            // Passes BookMark and the paging values straight to the ALL builder.
            DR = await Utils.V(ErpWeb.Services.Models.GalriniaClientProjectSettings.ALL(BookMark, StartIndex, PageSize));
            return DTO.GalriniaClientProjectSettings(DR);
        }
        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(string BookMark, string StrSQLWhere, int ForceCreatedBy_FillChild, int StartIndex, int PageSize)
        {
            // Once IsFilterCondition accepts the filter, it is placed after " WHERE " and joined,
            // with no space added, to "and ForceCreatedBy_FillChild = " plus the number in the
            // invariant culture.
            if (!IsFilterCondition(StrSQLWhere)) throw new Exception("Invalid filter");
            SqlDataReader DR;
            DR = await Utils.V(ErpWeb.Services.Models.GalriniaClientProjectSettings.ALL(BookMark, StartIndex, PageSize) + " WHERE " + StrSQLWhere + "and ForceCreatedBy_FillChild = " + ForceCreatedBy_FillChild.ToString(CultureInfo.InvariantCulture));
            return DTO.GalriniaClientProjectSettings(DR);
        }
        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(string BookMark, int StartIndex, int PageSize, string StrSQLWhere)
        {
            // Unlike the overload above, the filter text is appended with no WHERE keyword, so it
            // must carry its own.
            if (!IsFilterCondition(StrSQLWhere)) throw new Exception("Invalid filter");
            SqlDataReader DR;
            DR = await Utils.V(ErpWeb.Services.Models.GalriniaClientProjectSettings.ALL(BookMark, StartIndex, PageSize) + StrSQLWhere);
            return DTO.GalriniaClientProjectSettings(DR);
        }

        /// <summary>
        /// Validates with CrudAction.Create, then builds the strings passed with
        /// "dbo.spw_CreateFramework" to Utils.I. SQLColsTT collects the column names and
        /// SQLValuesTT every value, while SQLValues takes only FrameworkName and SQLCols joins each
        /// column name directly to its value.
        /// </summary>
        public async static Task<List<GalriniaFramework>> Insert(GalriniaFramework Rec)
        {
            string SQLColsTT;
            string SQLValues;
            string StrTemp;
            string SQLValuesTT;
            string SQLCols;
            SqlDataReader DR;
            await BusinessLogic.ValidateBeforePost(Rec, Utils.CrudAction.Create);
            SQLColsTT = "";
            SQLValues = "";
            StrTemp = "";
            SQLValuesTT = "";
            SQLCols = "";
            StrTemp = ErpWeb.Services.MyCode.Utils.valNull(Rec.FrameworkName);
            SQLValues = SQLValues + ", " + StrTemp;
            SQLValuesTT = SQLValuesTT + ", " + StrTemp;
            SQLColsTT = SQLColsTT + ", FrameworkName";
            SQLCols = SQLCols + ", FrameworkName" + StrTemp;
            StrTemp = valNull(Rec.CreatedBy.ToString(), true);
            SQLValuesTT = SQLValuesTT + ", " + StrTemp;
            SQLColsTT = SQLColsTT + ", CreatedBy";
            SQLCols = SQLCols + ", CreatedBy" + StrTemp;
            StrTemp = valNull(ToDateString(Rec.CreatedOn));
            SQLValuesTT = SQLValuesTT + ", " + StrTemp;
            SQLColsTT = SQLColsTT + ", CreatedOn";
            SQLCols = SQLCols + ", CreatedOn" + StrTemp;
            // UpdatedBy, UpdatedOn and IsDeleted are always sent as "0", whatever the record
            // holds.
            StrTemp = "0";
            SQLValuesTT = SQLValuesTT + ", " + StrTemp;
            SQLColsTT = SQLColsTT + ", UpdatedBy";
            SQLCols = SQLCols + ", UpdatedBy" + StrTemp;
            StrTemp = "0";
            SQLValuesTT = SQLValuesTT + ", " + StrTemp;
            SQLColsTT = SQLColsTT + ", UpdatedOn";
            SQLCols = SQLCols + ", UpdatedOn" + StrTemp;
            StrTemp = "0";
            SQLValuesTT = SQLValuesTT + ", " + StrTemp;
            SQLColsTT = SQLColsTT + ", IsDeleted";
            SQLCols = SQLCols + ", IsDeleted" + StrTemp;
            // Substring(2) removes the leading ", " from each accumulator; each has at least one
            // piece, so it cannot run past the end. A fixed INSERT prefix text is also removed
            // from the values string.
            DR = await Utils.I("dbo.spw_CreateFramework", SQLColsTT.Substring(2), SQLValuesTT.Substring(2), SQLCols.Substring(2), SQLValues.Substring(2).Replace("INSERT INTO [dbo.Framework] ", ""));
            return DTO.GalriniaFramework(DR);
        }

        /// <summary>
        /// Validates with CrudAction.Edit and collects only the fields whose posted value differs
        /// from the row returned by GetGalriniaFrameworkOldRecord, then passes them with
        /// "dbo.spw_UpdateFramework" to Utils.K.
        /// </summary>
        public async static Task<List<GalriniaFramework>> Update(GalriniaFramework Rec)
        {
            string SQLCols;
            string SQLValues;
            string StrTemp;
            string StrTempDB;
            GalriniaFramework DBRow;
            SqlDataReader DR;

            await BusinessLogic.ValidateBeforePost(Rec, Utils.CrudAction.Edit);
            SQLCols = "";
            SQLValues = "";
            StrTemp = "";
            StrTempDB = "";
            DBRow = await CRUD.GetGalriniaFrameworkOldRecord(Rec);
            // SQLValues carries only the EntryID, as rendered by valNull.
            StrTemp = valNull(Rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLValues = SQLValues + ", " + StrTemp;
            StrTemp = valNull(Rec.FrameworkName);
            StrTempDB = valNull(DBRow.FrameworkName);
            // Posted and stored values are compared after the same valNull rendering, and a
            // difference appends "Column = posted value" to SQLCols. For example, a renamed
            // framework adds ", FrameworkName = " plus the new name.
            if (StrTemp != StrTempDB)
            {
                SQLCols = SQLCols + ", FrameworkName = " + StrTemp;
            }
            StrTemp = valNull(Rec.UpdatedBy.ToString(), true);
            StrTempDB = valNull(DBRow.UpdatedBy.ToString(), true);
            if (StrTemp != StrTempDB)
            {
                SQLCols = SQLCols + ", UpdatedBy = " + StrTemp;
            }
            StrTemp = valNull(ToDateString(Rec.UpdatedOn));
            StrTempDB = valNull(ToDateString(DBRow.UpdatedOn));
            if (StrTemp != StrTempDB)
            {
                SQLCols = SQLCols + ", UpdatedOn = " + StrTemp;
            }

            StrTemp = valNull(Rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            StrTempDB = valNull(DBRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (StrTemp != StrTempDB)
            {
                SQLCols = SQLCols + ", IsDeleted = " + StrTemp;
            }
            // If no field changed, nothing is sent and null is returned.
            if (SQLCols == "")
            {
                return null;
            }
            // A fixed UPDATE prefix text is removed from the EntryID string before both strings go
            // to Utils.K.
            DR = await Utils.K("dbo.spw_UpdateFramework", SQLCols.Substring(2), SQLValues.Substring(2).Replace("Update [dbo.Framework] Set rowVersiON = NEWID(), sysModifiedBy = _UserEntryID, sysModifiedOn = GETUTCDATE() ", ""));
            return DTO.GalriniaFramework(DR);
        }
    }
}
