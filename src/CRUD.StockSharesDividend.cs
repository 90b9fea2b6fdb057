/*
 * Creates, edits, deletes and reads StockSharesDividend rows through overloads that are all named
 * StockSharesDividend and are told apart by their parameters. Create builds column, value,
 * assignment and match lists for I. Edit and delete first call GetModifiableItem, which reloads
 * the stored row, compares SysRowVersion and applies the cross-user permission checks. Edit then
 * sends only the columns whose normalized text differs to K, and delete sends the EntryID
 * condition to M. Reads pass SQL text to V and map the reader with DTO.StockSharesDividend.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
    #region StockSharesDividend
    public partial class CRUD {

        #region Validations

        public static async Task<List<StockSharesDividend>> StockSharesDividend(StockSharesDividend Item) {
            await BusinessLogic.ValidateBeforePost(Item, CrudAction.Create);
            #region SQL
            string s = "", SQLFields = "", SQLValue = "", Value = "", Parameters = "";
            Value = valNull(Item.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); s += " and StockSharesFK=" + Value; SQLValue += ", " + Value; SQLFields += ", StockSharesFK"; Parameters += ", StockSharesFK=" + Value;
            Value = valNull(Item.DividendPerShare.ToString(System.Globalization.CultureInfo.InvariantCulture), true); SQLValue += ", " + Value; SQLFields += ", DividendPerShare"; Parameters += ", DividendPerShare=" + Value;
            Value = valNull(ToDateString(Item.DividendDate)); s += " and DividendDate=" + Value; SQLValue += ", " + Value; SQLFields += ", DividendDate"; Parameters += ", DividendDate=" + Value;
            Value = valNull(Item.Notes); SQLValue += ", " + Value; SQLFields += ", Notes"; Parameters += ", Notes=" + Value;
            Value = valNull(Item.CreatedBy.ToString(), true); SQLValue += ", " + Value; SQLFields += ", CreatedBy"; Parameters += ", CreatedBy=" + Value;
            Value = valNull(ToDateString(Item.CreatedOn)); SQLValue += ", " + Value; SQLFields += ", CreatedOn"; Parameters += ", CreatedOn=" + Value;
            Value = "null"; SQLValue += ", " + Value; SQLFields += ", UpdatedBy"; Parameters += ", UpdatedBy=" + Value;
            Value = "null"; SQLValue += ", " + Value; SQLFields += ", UpdatedOn"; Parameters += ", UpdatedOn=" + Value;
            Value = "0"; SQLValue += ", " + Value; SQLFields += ", IsDeleted"; Parameters += ", IsDeleted=" + Value;

            #endregion
            // Substring(2) drops the leading comma and space, Substring(5) drops the leading " and
            // ", and any *** in the match text becomes a single quote. So StockSharesFK 4 yields
            // StockSharesFK=4 and DividendDate=...
            SqlDataReader dr = await I("StockSharesDividend", SQLFields.Substring(2), SQLValue.Substring(2), Parameters.Substring(2), s.Substring(5).Replace("***", "'"));
            return DTO.StockSharesDividend(dr);
        }

        /// <summary>
        /// This is the edit path; the second parameter of the same type selects this overload over
        /// create. The stored row comes from GetModifiableItem, which throws on a missing row, a
        /// stale version or a refused cross-user edit.
        /// </summary>
        public static async Task<List<StockSharesDividend>> StockSharesDividend(StockSharesDividend Item, StockSharesDividend PreRow) {
            await BusinessLogic.ValidateBeforePost(Item, CrudAction.Edit);
            #region SQL
            string s = "", SQLFields = "", Value = "", ValueOG = "";
            var OriginalStock = await GetModifiableItem(Item);
            StockSharesDividend DorOriginal = OriginalStock;
            OriginalStock = null;
            Value = valNull(Item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Here SQLFields holds the key condition, while s collects the changed assignments.
            SQLFields += " and EntryID=" + Value;

            // Each column is compared as valNull text against the stored copy. CreatedBy and
            // CreatedOn are not compared, so this path never changes them. Example: a stored
            // DividendPerShare of 1.5 and a submitted 2 differ, so a DividendPerShare assignment
            // is added.
            Value = valNull(Item.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); ValueOG = valNull(DorOriginal.StockSharesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != ValueOG) { s += ", StockSharesFK=" + Value; }
            Value = valNull(Item.DividendPerShare.ToString(System.Globalization.CultureInfo.InvariantCulture), true); ValueOG = valNull(DorOriginal.DividendPerShare.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != ValueOG) { s += ", DividendPerShare=" + Value; }
            Value = valNull(ToDateString(Item.DividendDate)); ValueOG = valNull(ToDateString(DorOriginal.DividendDate));
            if (Value != ValueOG) { s += ", DividendDate=" + Value; }
            Value = valNull(Item.Notes); ValueOG = valNull(DorOriginal.Notes);
            if (Value != ValueOG) { s += ", Notes=" + Value; }
            Value = valNull(Item.UpdatedBy.ToString(), true); ValueOG = valNull(DorOriginal.UpdatedBy.ToString(), true);
            if (Value != ValueOG) { s += ", UpdatedBy=" + Value; }
            Value = valNull(ToDateString(Item.UpdatedOn)); ValueOG = valNull(ToDateString(DorOriginal.UpdatedOn));
            if (Value != ValueOG) { s += ", UpdatedOn=" + Value; }
            Value = valNull(Item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); ValueOG = valNull(DorOriginal.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != ValueOG) { s += ", IsDeleted=" + Value; }
            // If no column differs, the method returns null instead of calling K.
            if (s == "") { return null; }
            #endregion
            // Example: EntryID 12 becomes the key EntryID=12 once Substring(5) strips the leading
            // " and ".
            SqlDataReader dr = await K("StockSharesDividend", s.Substring(2), SQLFields.Substring(5).Replace("***", "'"));
            return DTO.StockSharesDividend(dr);
        }

        /// <summary>
        /// This is the shared gate for edit and delete. Exactly one stored row is required,
        /// otherwise the delete-worded message is thrown, for edits too. The stored SysRowVersion
        /// must also equal the submitted one.
        /// </summary>
        public static async Task<StockSharesDividend> GetModifiableItem(StockSharesDividend Item) {
            var list = await StockSharesDividend(Item.EntryID);
            if (list == null || list.Count != 1) { throw new Exception("Can Not Delete Unavailable Item"); }
            StockSharesDividend PreRow = list[0];
            if (PreRow.SysRowVersion != Item.SysRowVersion) { throw new Exception("Item Information Is Out dated"); }
            // The cross-user checks run only when both UpdatedBy and the stored CreatedBy are set
            // and differ.
            if (Item.UpdatedBy != null && PreRow.CreatedBy != null && PreRow.CreatedBy != Item.UpdatedBy) {
                var listUsers = await DTO.Config("Select * from Config Where Category='Users' and ParValue1='" + Item.UpdatedBy.Value.ToString() + "'");
                // A Config row in category Users whose ParValue1 is the updater's id returns the
                // row at once, skipping the remaining checks.
                if (listUsers != null && listUsers.Count > 0) { return PreRow; }
                // Because AND binds tighter than OR in SQL, this query matches either the active
                // session user's row or the creator's active row with RoleFK 1. Only the first
                // returned row is examined.
                List<UserData> listOwner = await DTO.UserData("select EntryID,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsActive,IsDeleted,UserName,Name,Password,RoleFK,RoleName from ViewUserInformation where EntryID='" + GetSessionValue(Sessions.UserEntryID, "null") + "' and SessionID='" + GetSessionValue(Sessions.SessionID, "null") + "' and IsActive=1 and IsDeleted=0 or EntryID='" + PreRow.CreatedBy.Value.ToString() + "' and IsActive=" + 1.ToString() + " and IsDeleted=0 and RoleFK=" + 1.ToString());
                // If that first row is missing, inactive or deleted, the sharing check is skipped
                // and the row is returned.
                if (listOwner != null && listOwner.Count > 0 && listOwner[0].IsActive && !listOwner[0].IsDeleted) {
                    // dbo.IsRecordSharedWith receives the table name, the updater and the creator.
                    // An empty result, or the value False, refuses the change.
                    DataTable dt = await GetDTAsync("Select dbo.IsRecordSharedWith('StockSharesDividend', " + Item.UpdatedBy.Value.ToString() + ", " + PreRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False") { throw new Exception("You Are Not Allowed To Modify Item"); }
                    dt = null;
                }
                listUsers = null;
                listOwner = null;
            }
            return PreRow;
        }

        #endregion

        /// <summary>
        /// GetModifiableItem uses this read. Its explicit column list includes SysRowVersion, which
        /// the version check needs.
        /// </summary>
        public static async Task<List<StockSharesDividend>> StockSharesDividend(int EntryID) {
            SqlDataReader dr = await V("SELECT EntryID,IsActive,IsDeleted,SysRowVersion,SysCriticality,SysPublished,SysDraft,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,StockSharesFK,DividendPerShare,DividendDate,Notes FROM ViewStockSharesDividend WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.StockSharesDividend(dr);
        }
        /// <summary>
        /// The using block disposes the reader once DTO.StockSharesDividend has mapped it.
        /// CurrentPage and PageSize default to 1 and 25.
        /// </summary>
        public static async Task<List<StockSharesDividend>> StockSharesDividend(string Search, int CurrentPage = 1, int PageSize = 25) {
            using (SqlDataReader dr = await V(ErpWeb.Services.Models.StockSharesDividend.ALL(Search, CurrentPage, PageSize))) { return DTO.StockSharesDividend(dr); }
        }
        /// <summary>
        /// Each argument must be null (any case) or parse, otherwise it throws with its numbered
        /// message. A parsed key is re-rendered, so 007 becomes 7; it is held in the variable named
        /// EntryID.
        /// </summary>
        public static async Task<List<StockSharesDividend>> StockSharesDividend(string StockSharesFK, string DividendDate) {
            int EntryID;
            string StockSharesFKValue = "null";
            if (StockSharesFK.ToLower() != "null") {
                if (!int.TryParse(StockSharesFK, out EntryID)) { throw new Exception("Invalid Data Format02"); }
                StockSharesFKValue = EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            DateTime DividendDate1;
            string DividendDateValue = "null";
            if (DividendDate.ToLower() != "null") {
                if (!DateTime.TryParse(DividendDate, out DividendDate1)) { throw new Exception("Invalid Data Format04"); }
                // Parsed dates are rendered through ToDateString and valNull before they go into
                // the filter.
                DividendDateValue = valNull(ToDateString(DividendDate1));
            }
            // This column list leaves out IsActive, IsDeleted and SysRowVersion, which the by-id
            // read includes.
            SqlDataReader dr = await V("SELECT EntryID, SysCriticality, SysPublished, SysDraft, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, StockSharesFK, DividendPerShare, DividendDate, Notes FROM ViewStockSharesDividend WHERE StockSharesFK=" + StockSharesFKValue + " and DividendDate=" + DividendDateValue);
            return DTO.StockSharesDividend(dr);
        }

        /// <summary>
        /// This is the delete path; the optional string and context parameters set it apart from
        /// create. GetModifiableItem throws on a missing row, a stale version or a refused
        /// cross-user delete before M runs. EntryID 12 becomes the condition EntryID=12, and M's
        /// integer result is returned.
        /// </summary>
        public static async Task<int> StockSharesDividend(StockSharesDividend Item, string DotNetControllerName = "", ApplicationDbContext db = null) {
            await BusinessLogic.ValidateBeforePost(Item, CrudAction.Delete);
            string s = "", OGvalue = "";
            var listOG = await GetModifiableItem(Item);
            StockSharesDividend OG = listOG;
            listOG = null;
            OGvalue = Item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(OGvalue)) { OGvalue = "null"; }
            s += " and EntryID=" + OGvalue;
            return await M("StockSharesDividend", s.Substring(5).Replace("***", "'"));
        }


        /// <summary>
        /// Returns the unfiltered default page through ALL with an empty search text.
        /// </summary>
        public static async Task<List<StockSharesDividend>> StockSharesDividend() {
            SqlDataReader dr = await V(ErpWeb.Services.Models.StockSharesDividend.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StockSharesDividend(dr);
        }


    }
    #endregion
}
