/*
 * Looks up case parties and checks whether a party may be edited; also inserts menu entries and
 * updates only their changed fields. Update(CaseParty) loads the stored party and checks its count
 * and version. When the editor differs from the creator, it consults a config query, the session
 * user and a subordinate function before it returns the stored row. Create(ObjectsMenu) builds
 * column, value, SET and match strings for Utils.I. Update(ObjectsMenu) compares each posted field
 * with the row from ObjectsMenuCheckAccess and sends only the differences to Utils.K. The
 * CaseParty read overloads map the Utils.V result with DTO.CaseParty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        #region Case
        /// <summary>
        /// Returns the stored row, not the posted one; a missing row, stale version or refused
        /// permission throws.
        /// </summary>
        public static async Task<CaseParty> Update(CaseParty oCase) {
            List<CaseParty> currRow;
            CaseParty oCaseDB;
            currRow = await CaseParty(oCase.EntryID);
            // A null list, no match or several matches all count as not found.
            if (currRow == null || currRow.Count != 1) throw new Exception("Case party not found.");

            oCaseDB = currRow[0];
            // A differing SysRowVersion means the record was saved by someone else since the
            // client loaded it.
            if (oCaseDB.SysRowVersion != oCase.SysRowVersion) throw new Exception("Error updating as there is a version conflict with this record. Please refresh the page and update it again.");

            // The permission branch runs only when UpdatedBy and CreatedBy are both set and
            // differ.
            if(oCase.UpdatedBy.HasValue && oCaseDB.CreatedBy.HasValue && oCaseDB.CreatedBy.Value != oCase.UpdatedBy.Value) {
                List<Config> currConfig = await DTO.Config("select * from custom.config where PageName = '" + oCase.UpdatedBy.Value + "':: text and Command = 'UpdateAll':: text");
                // Any config row for the editor returns at once and allows the edit without the
                // later checks.
                if (currConfig != null && currConfig.Count > 0) return (oCaseDB);

                List<UserData> currUser = await DTO.UserData("SELECT * FROM custom.userdata WHERE entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and sessionid = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and manageruser = '" + oCaseDB.CreatedBy.Value.ToString() + "' and gender = " + 1 + " and islocked = " + 1);

                // The subordinate check is enforced only when a matching session user is found and
                // is active and not deleted.
                if (currUser != null && currUser.Count > 0 && currUser[0].IsActive && !currUser[0].IsDeleted) {
                    DataTable dt = await MyCode.Utils.GetDTAsync("select custom.issubordinate(" + oCase.UpdatedBy.Value + ", " + oCaseDB.CreatedBy.Value + ")", false);
                    // The "false" comparison ignores case, so "False" and "FALSE" deny too; a null
                    // table or no rows also deny.
                    if (dt == null || dt.Rows.Count == 0 || string.Equals(dt.Rows[0][0].ToString(), "false", StringComparison.OrdinalIgnoreCase)) throw new Exception("You are not allowed to update this as the person who created it is not your subordinate.");
                    dt = null;
                }
            }

            return (oCaseDB);
        }
        
        public static async Task<List<CaseParty>> CaseParty() {
            // An empty search with the default page number and size returns the first default
            // page.
            return (DTO.CaseParty(await MyCode.Utils.V(ErpWeb.Services.Models.CaseParty.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault))));
        }

        public static async Task<List<CaseParty>> CaseParty(int EntryID) {
            // InvariantCulture keeps EntryID as plain digits.
            return (DTO.CaseParty(await MyCode.Utils.V("select * from custom.caseparty where entryid = " + EntryID.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<CaseParty>> CaseParty(string Search) {
            // The text "null" in any case means search for rows with no search term; any other
            // value is capped at 800 characters.
            if (Search.ToLower() != "null" && Search.Length > 800) throw new Exception("Search contains more than 800 characters - only 800 allowed - use full text search for more capability.");

            // Search "NULL" produces "where searchterm IS NULL"; any other value is compared with
            // = after SingleQuotesExceptNull.
            return (DTO.CaseParty(await MyCode.Utils.V("select * from custom.caseparty where searchterm" + (Search.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(Search)))));
        }

        public static async Task<List<CaseParty>> CaseParty(string Search, int PageIndex, int PageSize) {
            return (DTO.CaseParty(await MyCode.Utils.V(ErpWeb.Services.Models.CaseParty.ALL(Search, PageIndex, PageSize))));
        }

        public static async Task<List<CaseParty>> CaseParty(string Search, int PageIndex, int PageSize, string ExtraWhere) {
            // ExtraWhere is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(ExtraWhere)) throw new Exception("Invalid filter");
            return (DTO.CaseParty(await MyCode.Utils.V(ErpWeb.Services.Models.CaseParty.ALL(Search, PageIndex, PageSize) + ExtraWhere)));
        }

        public static async Task<List<CaseParty>> CaseParty(string Search, string ExtraWhere, int SessionID, int PageIndex, int PageSize) {
            // SessionID 15 ends the query with "and AssignedToUserSessionID = 15", after the
            // ExtraWhere text.
            return (DTO.CaseParty(await MyCode.Utils.V(ErpWeb.Services.Models.CaseParty.ALL(Search, PageIndex, PageSize) + " " + ExtraWhere + " and AssignedToUserSessionID = " + SessionID.ToString(CultureInfo.InvariantCulture))));
        }
        #endregion
        #region Menu
        public static async Task<List<ObjectsMenu>> Create(ObjectsMenu oMenu) {
            string  strCols = "", strVals = "", strColsVals = "", strWhere = "",
                    strOut;
            // Validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(oMenu, MyCode.Utils.CrudAction.Create);
            strCols = "";
            strVals = "";
            strOut = "";

            // Roots and ParentFK are the only fields that also go into the match condition
            // strWhere.
            strOut = oMenu.Roots.ToString(CultureInfo.InvariantCulture).valNull(true);
            strWhere += " and roots = " + strOut;
            strCols += ", roots";
            strVals += ", " + strOut;
            strColsVals += ", roots = " + strOut;

            strOut = oMenu.ParentFK.ToString().valNull(true);
            strWhere += " and parentfk = " + strOut;
            strCols += ", parentfk";
            strVals += ", " + strOut;
            strColsVals += ", parentfk = " + strOut;

            // ObjectsFK and every later field go only into the column, value and SET lists.
            strOut = oMenu.ObjectsFK.ToString().valNull(true);
            strCols += ", objectsfk";
            strVals += ", " + strOut;
            strColsVals += ", objectsfk = " + strOut;

            strOut = (oMenu.MenuName).valNull();
            strCols += ", menuname";
            strVals += ", " + strOut;
            strColsVals += ", menuname = " + strOut;

            strOut = oMenu.CreatedBy.ToString().valNull(true);
            strCols += ", createdby";
            strVals += ", " + strOut;
            strColsVals += ", createdby = " + strOut;

            strOut = oMenu.CreatedOn.ToDateString().valNull();
            strCols += ", createdon";
            strVals += ", " + strOut;
            strColsVals += ", createdon = " + strOut;

            // On create, updatedby and updatedon are fixed to null and isdeleted to 0, regardless
            // of the model.
            strOut = "null";
            strCols += ", updatedby";
            strVals += ", " + strOut;
            strColsVals += ", updatedby = " + strOut;

            strOut = "null";
            strCols += ", updatedon";
            strVals += ", " + strOut;
            strColsVals += ", updatedon = " + strOut;

            strOut = "0";
            strCols += ", isdeleted";
            strVals += ", " + strOut;
            strColsVals += ", isdeleted = " + strOut;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and " (five
            // characters) from the accumulated strings.
            return (DTO.ObjectsMenu(await MyCode.Utils.I("horizon.ObjectsMenu", strCols.Substring(2), strVals.Substring(2), strColsVals.Substring(2), strWhere.Substring(5).Replace(", ", " and "))));
        }

        public static async Task<List<ObjectsMenu>> Update(ObjectsMenu oMenu) {
            string strColsVals = "", strCV = "", strWhere = "";
            // Validation runs first, then ObjectsMenuCheckAccess supplies the stored row that
            // every field is compared against.
            await BusinessLogic.ValidateBeforePost(oMenu, MyCode.Utils.CrudAction.Edit);
            ObjectsMenu currentMenu = await ObjectsMenuCheckAccess(oMenu);
            strColsVals = "";

            // EntryID is used only for the condition and is never written.
            strCV = oMenu.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            strWhere += " and entryid = " + strCV;
            // Each field is compared with its stored value as formatted text, and only a differing
            // posted value is added to the SET list.
            strCV = currentMenu.Roots.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strCV != oMenu.Roots.ToString(CultureInfo.InvariantCulture).valNull(true)) strColsVals += ", roots = " + oMenu.Roots.ToString(CultureInfo.InvariantCulture).valNull(true);
            strCV = currentMenu.ParentFK.ToString().valNull(true);
            if (strCV != oMenu.ParentFK.ToString().valNull(true)) strColsVals += ", parentfk = " + oMenu.ParentFK.ToString().valNull(true);
            strCV = currentMenu.ObjectsFK.ToString().valNull(true);
            if (strCV != oMenu.ObjectsFK.ToString().valNull(true)) strColsVals += ", objectsfk = " + oMenu.ObjectsFK.ToString().valNull(true);
            strCV = currentMenu.MenuName.valNull();
            if (strCV != oMenu.MenuName.valNull()) strColsVals += ", menuname = " + oMenu.MenuName.valNull();
            // UpdatedBy and UpdatedOn are written only when they differ from the stored values,
            // like any other field.
            strCV = currentMenu.UpdatedBy.ToString().valNull(true);
            if (strCV != oMenu.UpdatedBy.ToString().valNull(true)) strColsVals += ", updatedby = " + oMenu.UpdatedBy.ToString().valNull(true);
            strCV = currentMenu.UpdatedOn.ToDateString().valNull();
            if (strCV != oMenu.UpdatedOn.ToDateString().valNull()) strColsVals += ", updatedon = " + oMenu.UpdatedOn.ToDateString().valNull();
            strCV = currentMenu.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (strCV != oMenu.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true)) strColsVals += ", isdeleted = " + oMenu.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);

            // When no field differs, null is returned and no update is sent, so callers must
            // expect a null result.
            bool change = strColsVals != "";
            if (change) return (DTO.ObjectsMenu(await MyCode.Utils.K("horizon.ObjectsMenu", strColsVals.Substring(2), strWhere.Substring(5).Replace(", ", " and "))));
            return null;
        }
        #endregion
    }
}
