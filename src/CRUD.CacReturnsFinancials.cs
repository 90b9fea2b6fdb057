/*
 * Builds delete, update and read commands for CacReturnsFinancials rows as text and passes them to
 * Utils helpers. Each returned reader is turned into a list by DTO.CacReturnsFinancials. Delete
 * and Upsert first run BusinessLogic.ValidateBeforePost and then CheckOriginal. CheckOriginal
 * reloads the row by EntryID, compares SysRowVersion and, when the editor is not the creator, runs
 * Config and user queries before it lets the write go ahead. Upsert only sends columns whose text
 * differs from the stored row. The read overloads add optional conditions to the query that
 * CacReturnsFinancials.ALL builds for a page number and size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Deletes one row chosen by EntryID and returns the int that Utils.M gives back.
        /// </summary>
        public static async Task<int> Delete(ErpWeb.Services.Models.CacReturnsFinancials Item)
        {
            // Validation runs before the stored row is loaded, so a rejected item never causes any
            // query.
            await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Delete);

            string Pair = "";
            string Value = "";
            // This call throws when the row is missing, has a changed SysRowVersion or fails the
            // permission checks, so a stale or foreign row stops the delete here.
            CacReturnsFinancials obj = await CheckOriginal(Item);
            Value = Item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
            {
                Value = "NULL";
            }
            // For EntryID 42, Pair becomes " AND EntryID=42". Substring(5) then removes the
            // leading " AND " and leaves "EntryID=42".
            Pair = Pair + " AND " + "EntryID" + "=" + Value;
            int result = await Utils.M("CacReturnsFinancialsWrite", Pair.Substring(5).Replace(",", " AND "));

            return result;
        }
        /// <summary>
        /// Returns null when no column differs from the stored row. Otherwise it returns the list
        /// mapped from the reader of Utils.K.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> Upsert(ErpWeb.Services.Models.CacReturnsFinancials Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Edit);

            string Pair = "", Where = "", Value = "", OldValue = "";
            // The stored row serves as the baseline for every comparison below and is the result
            // of the concurrency and permission checks.
            CacReturnsFinancials oldItem = await CheckOriginal(Item);

            Value = Utils.valNull(Item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only builds the condition and is never in the assignment list, so the key
            // cannot be changed through this method.
            Where = Where + " AND " + "EntryID" + "=" + Value;

            // Each column compares the valNull text of the new value with the stored value. Only
            // differing columns are appended as ", Name=value". For example, if only Amount
            // changes from 12 to 10.5, Pair becomes ", Amount=10.5" and Substring(2) leaves
            // "Amount=10.5".
            Value = Utils.valNull(Item.CacReturnsFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(oldItem.CacReturnsFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue) Pair = Pair + ", " + "CacReturnsFK" + "=" + Value;

            Value = Utils.valNull(Item.FinancialItemFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(oldItem.FinancialItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue) Pair = Pair + ", " + "FinancialItemFK" + "=" + Value;

            // Formatting with InvariantCulture keeps the decimal separator a period whatever the
            // server culture is, so the compared text and the written text stay stable.
            Value = Utils.valNull(Item.Amount.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(oldItem.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue) Pair = Pair + ", " + "Amount" + "=" + Value;

            Value = Utils.valNull(Item.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (Value != OldValue) Pair = Pair + ", " + "UpdatedBy" + "=" + Value;

            // UpdatedOn goes through Utils.ToDateString, and valNull is called without the second
            // argument that the other columns pass.
            Value = Utils.valNull(Utils.ToDateString(Item.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));
            if (Value != OldValue) Pair = Pair + ", " + "UpdatedOn" + "=" + Value;

            Value = Utils.valNull(Item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != OldValue) Pair = Pair + ", " + "IsDeleted" + "=" + Value;

            // Callers must be ready for null here, not an empty list, when the item matches the
            // stored row.
            if (Pair == "")
                return null;

            SqlDataReader dr = await Utils.K("CacReturnsFinancialsWrite", Pair.Substring(2), Where.Substring(5).Replace(",", " AND "));

            return (DTO.CacReturnsFinancials(dr));
        }
        /// <summary>
        /// Loads the stored row for Item.EntryID and returns it only after the concurrency and
        /// ownership rules pass. In every other case it throws.
        /// </summary>
        private static async Task<ErpWeb.Services.Models.CacReturnsFinancials> CheckOriginal(ErpWeb.Services.Models.CacReturnsFinancials Item)
        {
            List<ErpWeb.Services.Models.CacReturnsFinancials> oldItem = await CacReturnsFinancials(Item.EntryID);
            // A missing row or more than one row is reported as the same CONCURRENCY error as a
            // version mismatch.
            if (oldItem == null || oldItem.Count != 1)
                throw new System.Exception(CommonLang.CONCURRENCY);
            if (Item.SysRowVersion != oldItem[0].SysRowVersion)
                throw new System.Exception(CommonLang.CONCURRENCY);
            // The ownership checks run only when UpdatedBy has a value, the stored CreatedBy is
            // not null and the two differ. An editor changing their own row skips them.
            if (Item.UpdatedBy.HasValue && oldItem[0].CreatedBy != null && oldItem[0].CreatedBy.Value != Item.UpdatedBy.Value)
            {
                // A matching Config entry for the editing user returns at once and skips the user
                // checks below.
                var config = await DTO.Config("SELECT * FROM Config WHERE SettingKey='CANEDIT-EDITOTHERUSERRECORD-JDTAXAUTHORITY-UPSERT' AND UserEntryID=" + Item.UpdatedBy.Value.ToString() + " AND SettingValue=true");
                if (config != null && config.Count > 0)
                    return oldItem[0];
                var listUsers = await DTO.UserData("SELECT * FROM Users WHERE IsActive=1 AND IsDeleted =0 AND UserName=" + Utils.GetSessionValue(Sessions.UserEntryID, "''") + " AND SessionID NOT IN (" + Utils.GetSessionValue(Sessions.SessionID, "''") + ") AND UserTranslationEntryID IN (" + oldItem[0].CreatedBy.Value.ToString() + ") AND UserTranslationType=" + 1.ToString() + " AND UserTranslationFK=" + 1.ToString());
                // The last query runs only when an active, non-deleted user row is found. If none
                // is found, the method falls through and allows the edit.
                if (listUsers != null && listUsers.Count > 0 && listUsers[0].IsActive == true && listUsers[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT * FROM Users where IsUserTranslation =0 AND IsActive =1 AND IsDeleted =0 AND UpdatedBy NOT IN (" + Item.UpdatedBy.Value.ToString() + ") AND UpdatedBy IN (" + oldItem[0].CreatedBy.Value.ToString() + ") AND UserType<>0", false, "", "");
                    // The edit is refused when that query returns no rows or its first cell reads
                    // "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("You are not allowed to edit other user created data!");
                    }
                    dt = null;
                }
            }

            return oldItem[0];
        }
        /// <summary>
        /// Each argument is either "undefined" in any letter case, which means no condition, or it
        /// must parse as an int, or the method throws. For ("7", "undefined"), only " AND
        /// CacReturnsFinancials.CacReturnsFK=7" is appended.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancials(string CacReturnsFK, string FinancialItemFK)
        {
            if (CacReturnsFK.ToLower() != "undefined" && !int.TryParse(CacReturnsFK, out int _))
               throw new System.Exception("Par : CacReturnsFK has an invalid value!");
            if (FinancialItemFK.ToLower() != "undefined" && !int.TryParse(FinancialItemFK, out int _))
               throw new System.Exception("Par : FinancialItemFK has an invalid value!");

            string Where = "";
            if (CacReturnsFK.ToLower() != "undefined") Where = Where + " AND CacReturnsFinancials.CacReturnsFK=" + CacReturnsFK;
            if (FinancialItemFK.ToLower() != "undefined") Where = Where + " AND CacReturnsFinancials.FinancialItemFK=" + FinancialItemFK;
            // Page 1 with Utils.N_Rows rows is requested, and the conditions are appended after
            // the text that ALL returns.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacReturnsFinancials.ALL("", 1, Utils.N_Rows) + Where);
            return (DTO.CacReturnsFinancials(dr));
        }
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancials()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacReturnsFinancials.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.CacReturnsFinancials(dr));
        }
        /// <summary>
        /// EntryID is an int, so the appended condition can only hold digits and an optional minus
        /// sign.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancials(int EntryID)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacReturnsFinancials.ALL("", 1, Utils.N_Rows) +
                " and CacReturnsFinancials.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return (DTO.CacReturnsFinancials(dr));
        
        }
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancialsPage(string Params, int Npage, int Nrows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacReturnsFinancials.ALL(Params, Npage, Nrows));
            return (DTO.CacReturnsFinancials(dr));
        }
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancialsPageFilter(string Params, string Field, int FieldValue, int Npage, int Nrows)
        {
            // Field is joined into the query as a column name, so it has to pass IsColumnName
            // first, or an ArgumentException is thrown.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacReturnsFinancials.ALL(Params, Npage, Nrows) + " and " + Field + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return (DTO.CacReturnsFinancials(dr));
        }
        public static async Task<List<ErpWeb.Services.Models.CacReturnsFinancials>> CacReturnsFinancialsPageSearch(string Params, int Npage, int Nrows, string WHERE)
        {
            // WHERE is appended unchanged once IsFilterCondition accepts it, so it has to start
            // with its own connector, such as " and ".
            if (!IsFilterCondition(WHERE)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CacReturnsFinancials.ALL(Params, Npage, Nrows) + WHERE);
            return (DTO.CacReturnsFinancials(dr));
        }
    }
}
