/*
 * Reads, edits and deletes StockSharesBonus rows for the CRUD class. Each read method builds SQL
 * text, passes it to Utils.V, and returns the list that DTO.StockSharesBonus makes from the
 * reader. AU and AD first run BusinessLogic.ValidateBeforePost, then GetById, which reloads the
 * row by EntryID, checks its SysRowVersion and checks the caller's access. AU then builds a change
 * list from fields that differ and returns null when nothing changed, while AD builds only the
 * EntryID condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered read: StockSharesBonus.ALL gets an empty UpdatedBy and the default page
        /// number and page size from Utils.
        /// </summary>
        public static async Task<List<StockSharesBonus>> StockSharesBonus()
        {
            //fill stocksharesBonuslist
            SqlDataReader oDr;
            oDr = await Utils.V(ErpWeb.Services.Models.StockSharesBonus.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StockSharesBonus(oDr);
        }

        /// <summary>
        /// Only rows with IsDeleted = 0 match, so a soft-deleted EntryID gives a list that GetById
        /// rejects because its count is not 1.
        /// </summary>
        public static async Task<List<StockSharesBonus>> StockSharesBonus(Int32 pi32EntryID)
        {
            //fill stocksharesBonuslist
            SqlDataReader oDr = await Utils.V(@"SELECT EntryID,StockSharesFK,BonusDate,BonusFactor,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,SysRowVersion,IsDeleted,SysRef
   FROM StockSharesBonus WHERE IsDeleted = 0 AND EntryID = " + pi32EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.StockSharesBonus(oDr);
        }

        public static async Task<List<StockSharesBonus>> StockSharesBonus(string query, string pBonusDate)
        {
            int i32CompanyID;
            DateTime dtBonusDate;
            // The literal "null", in any case, selects IS NULL. Any other value must parse as an
            // int or the method throws, and the parsed number itself is not kept. A null argument
            // throws NullReferenceException from ToLower.
            if (query.ToLower() != "null" && !int.TryParse(query, out i32CompanyID))
            {
                throw new Exception("مقدار جستجو باید شماره صادر کننده باشد");
            }
            // The date is checked with DateTime.TryParse under the current culture, but the raw
            // string is what goes into the SQL.
            if (pBonusDate.ToLower() != "null" && !DateTime.TryParse(pBonusDate, out dtBonusDate))
            {
                throw new Exception("مقدار تاریخ باید یک تاریخ معتبر باشد");
            }
            SqlDataReader oDr;
            // Example: query "12" and pBonusDate "null" give "... StockSharesFK = 12 AND BonusDate
            // IS NULL", with the value text copied unchanged from the argument.
            string CMDText = @"SELECT EntryID,StockSharesFK,BonusDate,BonusFactor,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,SysRowVersion,IsDeleted
    FROM StockSharesBonus WHERE IsDeleted = 0 and StockSharesFK" + (query.ToLower() == "null" ? " IS NULL" : " = " + query) + " AND BonusDate" + (pBonusDate.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(pBonusDate));

            oDr = await Utils.V(CMDText);
            return DTO.StockSharesBonus(oDr);
        }

        public static async Task<List<StockSharesBonus>> StockSharesBonus(string UpdatedBy, string pFieldName, int pi32FieldValue, int pi32Begin, int pi32End)
        {
            // The column name must pass IsColumnName before it is concatenated, and the value is
            // an int formatted with the invariant culture.
            if (!IsColumnName(pFieldName)) throw new ArgumentException("Invalid column name.", nameof(pFieldName));
            // The condition is appended to whatever ALL returns, joined with a leading " AND ".
            SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.StockSharesBonus.ALL(UpdatedBy, pi32Begin, pi32End) + " AND " +
                pFieldName + " = " + pi32FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.StockSharesBonus(oDr);
        }

        public static async Task<List<StockSharesBonus>> StockSharesBonus(string UpdatedBy, int pi32Begin, int pi32End)
        {
            SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.StockSharesBonus.ALL(UpdatedBy, pi32Begin, pi32End));
            return DTO.StockSharesBonus(oDr);
        }

        public static async Task<List<StockSharesBonus>> StockSharesBonus(string UpdatedBy, int pi32Begin, int pi32End, string Query)
        {
            // Query is appended to the ALL text with no separator, so it must carry its own
            // leading space and connector. It must also pass IsFilterCondition first.
            if (!IsFilterCondition(Query)) throw new Exception("Invalid filter");
            SqlDataReader oDr = await Utils.V(ErpWeb.Services.Models.StockSharesBonus.ALL(UpdatedBy, pi32Begin, pi32End) + Query);
            return DTO.StockSharesBonus(oDr);
        }

        /// <summary>
        /// ویرایش محتویات سطر
        /// </summary>
        /// <param name="b_StockSharesBonus"></param>
        public static async Task<List<StockSharesBonus>> AU(StockSharesBonus b_StockSharesBonus)
        {
            // Validation for Edit runs before any row is read or compared.
            await BusinessLogic.ValidateBeforePost(b_StockSharesBonus, Utils.CrudAction.Edit);

            string MyChangesText = "";
            string MyIdText = "";
            string MyNew = "";
            string MyOld = "";

            // GetById throws if the row is missing, if its SysRowVersion is stale, or if access is
            // denied, so no update text is built in those cases.
            StockSharesBonus MyOldEntity = await GetById(b_StockSharesBonus);

            // EntryID is the only key, so it goes into MyIdText and not into the change list; for
            // id 5, MyIdText becomes " AND EntryID = 5".
            MyNew = Utils.valNull(b_StockSharesBonus.EntryID.ToString(CultureInfo.InvariantCulture), true);
            MyIdText = MyIdText + " AND EntryID = " + MyNew;

            // For each field, the new and old values both pass through Utils.valNull, and a ",
            // Field = value" fragment is added only when the two strings differ. For example, old
            // BonusFactor 1.5 and new 2 add ", BonusFactor = 2".
            MyNew = Utils.valNull(b_StockSharesBonus.StockSharesFK.ToString(CultureInfo.InvariantCulture), true);
            MyOld = Utils.valNull(MyOldEntity.StockSharesFK.ToString(CultureInfo.InvariantCulture), true);
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", StockSharesFK = " + MyNew;

            MyNew = Utils.valNull(b_StockSharesBonus.BonusFactor.ToString(CultureInfo.InvariantCulture), true);
            MyOld = Utils.valNull(MyOldEntity.BonusFactor.ToString(CultureInfo.InvariantCulture), true);
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", BonusFactor = " + MyNew;

            // Dates are compared through Utils.ToDateString, so differences that this formatting
            // drops are not seen as changes.
            MyNew = Utils.valNull(Utils.ToDateString(b_StockSharesBonus.BonusDate));
            MyOld = Utils.valNull(Utils.ToDateString(MyOldEntity.BonusDate));
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", BonusDate = " + MyNew;

            MyNew = Utils.valNull(b_StockSharesBonus.Notes);
            MyOld = Utils.valNull(MyOldEntity.Notes);
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", Notes = " + MyNew;

            // UpdatedBy is nullable, and a null value's ToString gives an empty string. CreatedBy,
            // CreatedOn and SysRowVersion are never written here.
            MyNew = Utils.valNull(b_StockSharesBonus.UpdatedBy.ToString(), true);
            MyOld = Utils.valNull(MyOldEntity.UpdatedBy.ToString(), true);
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", UpdatedBy = " + MyNew;

            MyNew = Utils.valNull(Utils.ToDateString(b_StockSharesBonus.UpdatedOn));
            MyOld = Utils.valNull(Utils.ToDateString(MyOldEntity.UpdatedOn));
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", UpdatedOn = " + MyNew;

            MyNew = Utils.valNull(b_StockSharesBonus.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            MyOld = Utils.valNull(MyOldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (MyNew != MyOld) MyChangesText = MyChangesText + ", IsDeleted = " + MyNew;

            // When nothing differs, the method returns null rather than an empty list, so callers
            // must handle null.
            if (MyChangesText == "")
            {
                return null; //hoeche taghir nakonand ya tanha fasele ezafe konand ta ye dafe zakhire otephaid
            }

            // Substring(2) drops the leading ", " and Substring(5) drops " AND ". Example: ",
            // BonusFactor = 2, Notes = x" becomes "BonusFactor = 2, Notes = x", and the key
            // becomes "EntryID = 5" with any backslashes doubled.
            SqlDataReader dr = await Utils.K("StockSharesBonus", MyChangesText.Substring(2), MyIdText.Substring(5).Replace(@"\", @"\\"));
            return DTO.StockSharesBonus(dr);
        }


        /// <summary>
        /// حذف سطر
        /// </summary>
        /// <param name="b_StockSharesBonus"></param>
        public static async Task<Int32> AD(StockSharesBonus b_StockSharesBonus)
        {
            await BusinessLogic.ValidateBeforePost(b_StockSharesBonus, Utils.CrudAction.Delete);

            String MyIdText = "";
            String MyIdValue = "";
            // The reloaded row is needed only for GetById's existence, version and access checks,
            // which throw before anything is deleted.
            StockSharesBonus MyOldEntity = await GetById(b_StockSharesBonus);

            MyIdValue = b_StockSharesBonus.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(MyIdValue))
            {
                MyIdValue = "null";
            }
            MyIdText = MyIdText + " AND EntryID = " + MyIdValue;

            // The int from Utils.M is passed straight back to the caller.
            int rez = await Utils.M("StockSharesBonus", MyIdText.Substring(5).Replace(@"\", @"\\"));
            return rez;
        }

        /// <summary>
        /// خواندن سطر و بررسی دسترسی کاربر به آن
        /// </summary>
        /// <param name="pStockSharesBonus"></param>
        private static async Task<StockSharesBonus> GetById(StockSharesBonus pStockSharesBonus)
        {
            List<StockSharesBonus> vol_dear = await StockSharesBonus(pStockSharesBonus.EntryID);

            // A null list or any count other than one throws, which covers missing rows and
            // soft-deleted rows.
            if (vol_dear == null || vol_dear.Count != 1) throw new Exception("خطا در نمایش محتوای سطر");

            StockSharesBonus dear = vol_dear[0];

            // Optimistic concurrency: the SysRowVersion the client loaded must equal the stored
            // one, or the operation stops.
            if (dear.SysRowVersion != pStockSharesBonus.SysRowVersion)
                throw new Exception("کاربر گرامی محتوای سطر دریافت شده در آغاز عملیات با محتوای ظاهر شده در حال حاضرتفاوت دارد وعملیات شما را متوقف می کند");

            // Access checks run only when both UpdatedBy and CreatedBy are set and they differ.
            // The creator, or a row with either value missing, gets the row back at once.
            if (pStockSharesBonus.UpdatedBy.HasValue && dear.CreatedBy.HasValue && dear.CreatedBy.Value != pStockSharesBonus.UpdatedBy.Value)
            {

                // A Configs row whose EntryID is the updater and whose Config is
                // 'UsersManagementPolicyRealOwner' skips all further checks.
                List<Config> config = await DTO.Config("select 1 from Configs where EntryID = " + pStockSharesBonus.UpdatedBy.Value.ToString() + " and Config='UsersManagementPolicyRealOwner'");
                if (config != null && config.Count > 0) return dear; //real owner can do what ever he/she wishes
                // The procedure gets the session user and session id (each falling back to
                // "null"), the creator id, and two flags of 1.
                List<UserData> dd = await DTO.UserData("EXEC dbo.UsersAccessOnOff " +
                   Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                   ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                   ", " + dear.CreatedBy.Value.ToString() +
                   ", " + 1 +
                   ", " + 1);

                // The ownership function is consulted only when the first returned user row is
                // active and not deleted; otherwise the row is returned without that check.
                if (dd != null && dd.Count > 0 && dd[0].IsActive && !dd[0].IsDeleted)
                {
                    System.Data.DataTable t = await Utils.GetDTAsync("SELECT dbo.FnUserOrIsInRoleOfficialOwner_V2 (" + pStockSharesBonus.UpdatedBy.Value.ToString() +
                      "," + dear.CreatedBy.Value.ToString() +
                    ",0)", false, "", "");

                    // A missing result, or a first cell of "0", denies access and throws.
                    if (t == null || t.Rows.Count == 0 || t.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("شما اجازه مشاهده محتوای این سطر را ندارید");
                    }
                    else t = null;
                }
                config = null;
                dd = null;
            }


            return dear;
        }
    } //end class
}
