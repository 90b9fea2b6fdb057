/*
 * Reads, inserts, updates and deletes room categories and reads paged patient admissions,
 * assembling SQL from fragments returned by OTWB.B joined to record values. The
 * RoomCategory(RoomCategory) overload is the shared guard: Update and Delete both call it after
 * BusinessLogic.ValidateBeforePost. It throws unless the stored row exists exactly once and its
 * SysRowVersion matches, and, when a different user is editing, unless a chain of permission
 * lookups succeeds. Insert and Update use the prefix-and-strip pattern, and Update sends only the
 * columns whose rendered value changed.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region RoomCategory
        /// <summary>
        /// Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault, so it
        /// returns only the page those defaults select, not necessarily every row.
        /// </summary>
        public static async Task<List<RoomCategory>> RoomCategory()
        {
            string s = ErpWeb.Services.Models.RoomCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(s);
            return DTO.RoomCategory(dr);
        }
        /// <summary>
        /// EntryID is appended with the invariant culture to a fixed query fragment.
        /// RoomCategory(RoomCategory) relies on this overload to reload a single row.
        /// </summary>
        public static async Task<List<RoomCategory>> RoomCategory(int EntryID)
        {
            string s = OTWB.B(1719678) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(s);
            return DTO.RoomCategory(dr);
        }
        public static async Task<List<RoomCategory>> RoomCategory(string CategoryName)
        {
            // A CategoryName longer than 250 characters throws unless it equals the fragment it is
            // compared with. A null name throws from ToLower.
            if (CategoryName.ToLower() != OTWB.B(1525) && CategoryName.Length > 250)
                throw new Exception(OTWB.B(1607487));

            string s = OTWB.B(1719789) + Utils.SingleQuotesExceptNull(CategoryName);
            SqlDataReader dr = await Utils.V(s);
            return DTO.RoomCategory(dr);
        }
        public static async Task<List<RoomCategory>> RoomCategory(string search, int pageIndex, int pageSize)
        {
            string s = ErpWeb.Services.Models.RoomCategory.ALL(search, pageIndex, pageSize);
            SqlDataReader dr = await Utils.V(s);
            return DTO.RoomCategory(dr);
        }
        /// <summary>
        /// Validation runs first. CommasPK, CommasVals, CommasColsVals and CommasCols are then
        /// passed to Utils.I in the same positions as the columns, values, pairs and match
        /// condition in DealerPlateNumberBillingCreate.
        /// </summary>
        public static async Task<List<RoomCategory>> Insert(RoomCategory Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Create);

            string CommasPK = "", CommasCols = "", CommasVals = "", CommasColsVals = "";
            string s = "";
            #region Validate

            // Only CategoryName goes into CommasCols, which is later cut with Substring(5) and
            // passed as the last argument.
            s = Utils.valNull(Row.CategoryName);
            CommasCols += OTWB.B(1607252) + s;
            CommasVals += OTWB.B(2226) + s;
            CommasPK += OTWB.B(1607293);
            CommasColsVals += OTWB.B(1607322) + s;
            s = Utils.valNull(Row.CreatedBy.ToString(), true);
            CommasVals += OTWB.B(2226) + s;
            CommasPK += OTWB.B(1492285);
            CommasColsVals += OTWB.B(1492308) + s;
            s = Utils.valNull(Utils.ToDateString(Row.CreatedOn));
            CommasVals += OTWB.B(2226) + s;
            CommasPK += OTWB.B(1492337);
            CommasColsVals += OTWB.B(1492360) + s;
            // The last three values are fixed fragments rather than fields of Row, so whatever the
            // caller sets for them is ignored on insert.
            s = OTWB.B(1525);
            CommasVals += OTWB.B(2226) + s;
            CommasPK += OTWB.B(1492389);
            CommasColsVals += OTWB.B(1492412) + s;
            s = OTWB.B(1525);
            CommasVals += OTWB.B(2226) + s;
            CommasPK += OTWB.B(1492441);
            CommasColsVals += OTWB.B(1492464) + s;
            s = OTWB.B(1534);
            CommasVals += OTWB.B(2226) + s;
            CommasPK += OTWB.B(1492493);
            CommasColsVals += OTWB.B(1492516) + s;
            #endregion
            // Substring(2) and Substring(5) assume the leading fragment of each list is exactly
            // two or five characters long. Changing a fragment's length would cut into the SQL.
            SqlDataReader dr = await Utils.I(OTWB.B(1719641), CommasPK.Substring(2), CommasVals.Substring(2), CommasColsVals.Substring(2),
                  CommasCols.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.RoomCategory(dr);
        }
        /// <summary>
        /// Edit validation runs, then RoomCategory(Row) reloads the stored row and applies the
        /// concurrency and permission checks, all before any SET list is built.
        /// </summary>
        public static async Task<List<RoomCategory>> Update(RoomCategory Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Edit);

            string CommasPK = "", WhereCondn = "";
            string s = "";
            var OldRow = await CRUD.RoomCategory(Row);
            #region Validate

            // EntryID alone forms WhereCondn.
            s = Utils.valNull(Row.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WhereCondn = WhereCondn + OTWB.B(1492638) + s;
            s = Utils.valNull(Row.CategoryName);
            // Each column is added only when its rendered text differs from OldRow. CreatedBy and
            // CreatedOn are never compared or written.
            if (s != Utils.valNull(OldRow.CategoryName)) CommasPK += OTWB.B(1607322) + s;
            s = Utils.valNull(Row.UpdatedBy.ToString(), true);
            if (s != Utils.valNull(OldRow.UpdatedBy.ToString(), true)) CommasPK += OTWB.B(1492412) + s;
            s = Utils.valNull(Utils.ToDateString(Row.UpdatedOn));
            if (s != Utils.valNull(Utils.ToDateString(OldRow.UpdatedOn))) CommasPK += OTWB.B(1492464) + s;
            s = Utils.valNull(Row.IsDeleted.ToString(), true);
            if (s != Utils.valNull(OldRow.IsDeleted.ToString(), true))
                CommasPK += OTWB.B(1492516) + s;
            // If nothing changed, the method returns null without sending anything.
            if (CommasPK == "") return null;
            #endregion
            SqlDataReader dr = await Utils.K(OTWB.B(1719641), CommasPK.Substring(2), WhereCondn.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.RoomCategory(dr);
        }
        #endregion

        #region PatientAdmission
        /// <summary>
        /// suffix is appended verbatim after the paged query, so it must carry its own leading
        /// space and keyword.
        /// </summary>
        public static async Task<List<PatientAdmission>> PatientAdmission(string search, int pageIndex, int pageSize, string suffix)
        {
            string s = ErpWeb.Services.Models.PatientAdmission.ALL(search, pageIndex, pageSize) + suffix;
            SqlDataReader dr = await Utils.V(s);
            return DTO.PatientAdmission(dr);
        }
        #endregion
        #region Basics
        public static async Task<RoomCategory> RoomCategory(RoomCategory Row)
        {
            // The stored row is reloaded by EntryID, and zero or several rows throw.
            List<RoomCategory> LstRow = await (CRUD.RoomCategory(Row.EntryID));
            if (LstRow == null || LstRow.Count != 1) throw new Exception(OTWB.B(1492669));
            RoomCategory OldRow = LstRow[0];
            // A SysRowVersion different from the one the caller read means the row has changed
            // since, so the edit is refused.
            if (OldRow.SysRowVersion != Row.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The further checks run only when UpdatedBy and CreatedBy both have values and
            // differ. A creator editing their own row skips them.
            if (Row.UpdatedBy.HasValue && OldRow.CreatedBy.HasValue && OldRow.CreatedBy.Value != Row.UpdatedBy.Value)
            {
                // A config lookup keyed on the updater. Any returned row ends the checks without
                // error.
                List<Config> LstConfig = await DTO.Config(OTWB.B(14533) + Row.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (LstConfig == null || LstConfig.Count == 0)
                {
                    // With no config row, a user lookup combines the session user and session ID
                    // with the creator and two values of 1.
                    List<UserData> LstUserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                        + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + OldRow.CreatedBy.Value.ToString() + OTWB.B(16452)  
                        + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // Only an active, non-deleted result leads to the final query. An empty or
                    // inactive result lets the row through.
                    if (LstUserData != null && LstUserData.Count > 0 && LstUserData[0].IsActive && !LstUserData[0].IsDeleted)
                    {
                        // The final query takes the updater and creator IDs. No rows, or a first
                        // cell equal to the compared fragment, throws.
                        DataTable DT = await Utils.GetDTAsync(OTWB.B(1492892) + Row.UpdatedBy.Value.ToString() + OTWB.B(2226) + OldRow.CreatedBy.Value.ToString()
                            + OTWB.B(1492969), false, "", "");
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                        DT = null;
                    }
                    LstConfig = null;
                    LstUserData = null;
                }
            }

            // The stored row is returned so callers can compare their changes against it.
            return OldRow;
        }
        public static async Task<int> Delete(RoomCategory Row)
        {
            // Delete validation and the RoomCategory(Row) checks both run before the delete is
            // sent.
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Delete);
            string ActionString = "";
            RoomCategory OldRow = await CRUD.RoomCategory(Row);
            string DirtyEntryID = Row.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(DirtyEntryID)) DirtyEntryID = OTWB.B(1525);
            // The condition is built from EntryID alone, then passed through the same Substring(5)
            // and Replace as Update's WhereCondn before Utils.M runs it.
            ActionString = ActionString + OTWB.B(1492638) + DirtyEntryID;
            int i = await Utils.M(OTWB.B(1719641), ActionString.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return i;
        }
        #endregion
    }
}
