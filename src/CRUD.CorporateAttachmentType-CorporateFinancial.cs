/*
 * Reads CorporateAttachmentType lists, and creates, updates, deletes and reads CorporateFinancial
 * rows. Each method builds SQL text, passes it to a Utils helper, and hands the returned reader to
 * a DTO method to get a typed list. Every write first awaits BusinessLogic.ValidateBeforePost.
 * Update and delete then call GetVerifiedCorporateFinancial, which reloads the stored row through
 * the parameterized EntryID lookup at the end of the class, compares SysRowVersion, and checks
 * permissions when the editor is not the creator. Column and value lists are built with a leading
 * separator that is cut off just before the call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class CRUD {





        /// <summary>
        /// Retrieve List Of CorporateAttachmentType,
        /// Only records that fulfill all conditions in CorporateAttachmentType.CLS() will be retrieved.
        /// For use within a List page only
        /// </summary>
        /// <param name="p_CLS"></param>
        /// <param name="p_Orderby"></param>
        /// <param name="p_PageNum"></param>
        /// <param name="p_PageSize"></param>
        /// <param name="p_UserEntryID"></param>
        /// <param name="p_CorporateFK"></param>
        /// <returns></returns>
        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(string p_CLS, int p_PageNum, int p_PageSize, string p_Orderby, int p_UserEntryID, int p_CorporateFK) {
            // p_Orderby is appended verbatim after the text CorporateAttachmentType.ALL builds
            // from the filter and paging values, so it must already start with its own ORDER BY
            // clause or be empty.
            string SQL = ErpWeb.Services.Models.CorporateAttachmentType.ALL(p_CLS, p_PageNum, p_PageSize) + p_Orderby;
            SqlDataReader SDR = await Utils.V(SQL);
            return DTO.CorporateAttachmentType(SDR);
        }





        /// <summary>
        /// Retrieve CorporateAttachmentType by Specified Key;
        /// </summary>
        /// <param name="p_CLS"></param>
        /// <param name="p_KeyField"></param>
        /// <param name="p_KeyValue"></param>
        /// <param name="p_PageNum"></param>
        /// <param name="p_PageSize"></param>
        /// <returns></returns>
        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(string p_CLS, string p_KeyField, int p_KeyValue, int p_PageNum, int p_PageSize) {
            // The key column is concatenated into the SQL as a name, so it must pass IsColumnName
            // first; any other text throws ArgumentException before a query is built.
            if (!IsColumnName(p_KeyField)) throw new ArgumentException("Invalid column name.", nameof(p_KeyField));
            // The key value is an int formatted with the invariant culture. For example,
            // p_KeyField "EntryID" and p_KeyValue 7 append " AND A1.EntryID =7" to the ALL text.
            string SQL = ErpWeb.Services.Models.CorporateAttachmentType.ALL(p_CLS, p_PageNum, p_PageSize) + " AND A1." + p_KeyField + " =" + p_KeyValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader SDR = await Utils.V(SQL);
            return DTO.CorporateAttachmentType(SDR);
        }





        /// <summary>
        /// Create CorporateFinancial
        /// </summary>
        /// <param name="p_CorporateFinancial"></param>
        /// <returns></returns>
        public static async Task<List<CorporateFinancial>> CreateCorporateFinancial(CorporateFinancial p_CorporateFinancial) {

            // Validation is awaited before any SQL text is built, so a failure there stops the
            // insert before it starts.
            await BusinessLogic.ValidateBeforePost(p_CorporateFinancial, Utils.CrudAction.Create);

            // v_Keys collects the match condition, v_SetValues the column=value pairs,
            // v_SetValuesT the column names and v_Values the values in the same order. All four
            // lists are passed to Utils.I together, so they must stay aligned.
            string v_Keys = "";
            string v_Values = "";
            string v_Value = "";
            string v_SetValues = "";
            string v_SetValuesT = "";

            // CorporateFK is one of only two columns added to v_Keys. Together with
            // ReportDateAsAt, it forms the condition handed to Utils.I.
            v_Value = Utils.valNull(p_CorporateFinancial.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            v_Keys += " AND CorporateFK =" + v_Value;
            v_SetValues += " ,CorporateFK =" + v_Value;
            v_SetValuesT += " ,CorporateFK ";
            v_Values += " ," + v_Value;

            v_Value = Utils.valNull(Utils.ToDateString(p_CorporateFinancial.ReportDateAsAt));
            v_Keys += " AND ReportDateAsAt =" + v_Value;
            v_SetValues += " ,ReportDateAsAt =" + v_Value;
            v_SetValuesT += " ,ReportDateAsAt ";
            v_Values += " ," + v_Value;

            v_Value = Utils.valNull(p_CorporateFinancial.PeriodCoveredInMonths.ToString(CultureInfo.InvariantCulture), true);
            v_SetValues += " ,PeriodCoveredInMonths =" + v_Value;
            v_SetValuesT += " ,PeriodCoveredInMonths ";
            v_Values += " ," + v_Value;

            v_Value = Utils.valNull(p_CorporateFinancial.StaffStrength.ToString(), true);
            v_SetValues += " ,StaffStrength =" + v_Value;
            v_SetValuesT += " ,StaffStrength ";
            v_Values += " ," + v_Value;

            v_Value = Utils.valNull(p_CorporateFinancial.CreatedBy.ToString(), true);
            v_SetValues += " ,CreatedBy =" + v_Value;
            v_SetValuesT += " ,CreatedBy ";
            v_Values += " ," + v_Value;

            v_Value = Utils.valNull(Utils.ToDateString(p_CorporateFinancial.CreatedOn));
            v_SetValues += " ,CreatedOn =" + v_Value;
            v_SetValuesT += " ,CreatedOn ";
            v_Values += " ," + v_Value;

            // A new row always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // whatever the incoming object holds.
            v_Value = "NULL";
            v_SetValues += " ,UpdatedBy =" + v_Value;
            v_SetValuesT += " ,UpdatedBy ";
            v_Values += " ," + v_Value;

            v_Value = "NULL";
            v_SetValues += " ,UpdatedOn =" + v_Value;
            v_SetValuesT += " ,UpdatedOn ";
            v_Values += " ," + v_Value;

            v_Value = "0";
            v_SetValues += " ,IsDeleted =" + v_Value;
            v_SetValuesT += " ,IsDeleted ";
            v_Values += " ," + v_Value;

            // Substring(2) drops the leading " ," from each list, and Substring(5) drops the
            // leading " AND ". Replace turns a key whose value text is NULL into an IS NULL test;
            // for example, "CorporateFK =NULL" becomes "CorporateFK  IS NULL".
            SqlDataReader SDR = await Utils.I("CorporateFinancial", v_SetValuesT.Substring(2), v_Values.Substring(2), v_SetValues.Substring(2), v_Keys.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.CorporateFinancial(SDR);
        }





        /// <summary>
        /// Update CorporateFinancial
        /// </summary>
        /// <param name="p_CorporateFinancial"></param>
        /// <returns></returns>
        public static async Task<List<CorporateFinancial>> UpdateCorporateFinancial(CorporateFinancial p_CorporateFinancial) {
            // The order matters: validation runs first, then GetVerifiedCorporateFinancial loads
            // the stored row and throws on not found, row-version mismatch or missing permission.
            await BusinessLogic.ValidateBeforePost(p_CorporateFinancial, Utils.CrudAction.Edit);
            string v_SetValues = "";
            string v_Where = "";
            string v_Value = "";
            string v_ValueOld = "";

            CorporateFinancial v_CorporateFinancialOld = await CRUD.GetVerifiedCorporateFinancial(p_CorporateFinancial);

            //Set Where
            v_Value = Utils.valNull(p_CorporateFinancial.EntryID.ToString(CultureInfo.InvariantCulture), true);
            v_Where += " AND EntryID =" + v_Value;
            v_Value = Utils.valNull(p_CorporateFinancial.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            v_ValueOld = Utils.valNull(v_CorporateFinancialOld.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added to the SET list only when its formatted new value differs from the
            // stored one, so unchanged columns are left out of the UPDATE.
            if (v_Value != v_ValueOld) v_SetValues += " ,CorporateFK =" + v_Value;
            v_Value = Utils.valNull(Utils.ToDateString(p_CorporateFinancial.ReportDateAsAt));
            v_ValueOld = Utils.valNull(Utils.ToDateString(v_CorporateFinancialOld.ReportDateAsAt));
            if (v_Value != v_ValueOld) v_SetValues += " ,ReportDateAsAt =" + v_Value;
            v_Value = Utils.valNull(p_CorporateFinancial.PeriodCoveredInMonths.ToString(CultureInfo.InvariantCulture), true);
            v_ValueOld = Utils.valNull(v_CorporateFinancialOld.PeriodCoveredInMonths.ToString(CultureInfo.InvariantCulture), true);
            if (v_Value != v_ValueOld) v_SetValues += " ,PeriodCoveredInMonths =" + v_Value;
            // StaffStrength, UpdatedBy and UpdatedOn go through the same text comparison, so a
            // difference in formatting alone also counts as a change.
            v_Value = Utils.valNull(p_CorporateFinancial.StaffStrength.ToString(), true);
            v_ValueOld = Utils.valNull(v_CorporateFinancialOld.StaffStrength.ToString(), true);
            if (v_Value != v_ValueOld) v_SetValues += " ,StaffStrength =" + v_Value;
            v_Value = Utils.valNull(p_CorporateFinancial.UpdatedBy.ToString(), true);
            v_ValueOld = Utils.valNull(v_CorporateFinancialOld.UpdatedBy.ToString(), true);
            if (v_Value != v_ValueOld) v_SetValues += " ,UpdatedBy =" + v_Value;
            v_Value = Utils.valNull(Utils.ToDateString(p_CorporateFinancial.UpdatedOn));
            v_ValueOld = Utils.valNull(Utils.ToDateString(v_CorporateFinancialOld.UpdatedOn));
            if (v_Value != v_ValueOld) v_SetValues += " ,UpdatedOn =" + v_Value;
            v_Value = Utils.valNull(p_CorporateFinancial.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v_ValueOld = Utils.valNull(v_CorporateFinancialOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v_Value != v_ValueOld) v_SetValues += " ,IsDeleted =" + v_Value;
            // When no column differs, the method returns null rather than an empty list and
            // Utils.K is not called; callers must handle that null.
            if (v_SetValues == "") return null;
            // Substring(2) strips the leading " ," from the SET list, and Substring(5) strips "
            // AND " from the WHERE text. The result is, for example, "EntryID =42".
            SqlDataReader SDR = await Utils.K("CorporateFinancial", v_SetValues.Substring(2), v_Where.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.CorporateFinancial(SDR);
        }





        /// <summary>
        /// Delete CorporateFinancial By Specified Key
        /// </summary>
        /// <param name="p_CorporateFinancial"></param>
        /// <returns></returns>
        public static async Task<int> DeleteCorporateFinancial(CorporateFinancial p_CorporateFinancial) {
            await BusinessLogic.ValidateBeforePost(p_CorporateFinancial, Utils.CrudAction.Delete);
            string v_Where = "";
            string v_Value;

            // The verification is awaited so that its not-found, row-version and permission checks
            // can throw before the delete is issued.
            CorporateFinancial v_CorporateFinancialOld = await CRUD.GetVerifiedCorporateFinancial(p_CorporateFinancial);

            //Set Where
            v_Value = p_CorporateFinancial.EntryID.ToString(CultureInfo.InvariantCulture);
            // If EntryID ever formats as empty, the condition falls back to "EntryID =0".
            if (string.IsNullOrEmpty(v_Value)) v_Value = "0";
            v_Where += " AND EntryID =" + v_Value;
            // The int from Utils.M is returned unchanged to the caller.
            int response = await Utils.M("CorporateFinancial", v_Where.Substring(5).Replace("=NULL", " IS NULL"));
            return response;
        }





        /// <summary>
        /// Retrieve the stored CorporateFinancial matching the supplied one;
        /// Fails if it no longer exists, was changed meanwhile,
        /// or the editor may not change records created by another user.
        /// </summary>
        /// <param name="p_CorporateFinancial"></param>
        /// <returns></returns>
        private static async Task<CorporateFinancial> GetVerifiedCorporateFinancial(CorporateFinancial p_CorporateFinancial) {
            // The stored row is loaded through the parameterized EntryID lookup. Anything other
            // than exactly one row, including null, throws.
            List<CorporateFinancial> v_Found = await CRUD.CorporateFinancial(p_CorporateFinancial.EntryID);
            if (v_Found == null || v_Found.Count != 1) throw new Exception("CorporateFinancial record not found.");
            CorporateFinancial v_CorporateFinancialOld = v_Found[0];
            // SysRowVersion must equal the stored value. A caller holding an older copy gets an
            // exception instead of overwriting a newer row.
            if (v_CorporateFinancialOld.SysRowVersion != p_CorporateFinancial.SysRowVersion) throw new Exception("CorporateFinancial record has been modified by another user.");

            // The permission checks run only when both UpdatedBy and CreatedBy have values and
            // they differ. A null on either side, or an edit by the creator, skips straight to
            // returning the stored row.
            if (p_CorporateFinancial.UpdatedBy.HasValue && v_CorporateFinancialOld.CreatedBy.HasValue && v_CorporateFinancialOld.CreatedBy.Value != p_CorporateFinancial.UpdatedBy.Value) {
                // For example, UpdatedBy 12 gives the filter " AND A1.UserFK = 12 AND A1.IsAdmin =
                // 1". Any matching Config row lets the edit through without further checks.
                List<Config> v_Config = await DTO.Config(" AND A1.UserFK = " + p_CorporateFinancial.UpdatedBy.Value.ToString() + " AND A1.IsAdmin = 1");
                if (v_Config != null && v_Config.Count > 0) return v_CorporateFinancialOld;

                // The creator is looked up with the session's user and session IDs, passing "NULL"
                // as the fallback value, and the page is limited to one record.
                List<UserData> v_Creator = await DTO.UserData("?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                                                              "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                                                              "&EntryID=" + v_CorporateFinancialOld.CreatedBy.Value.ToString() +
                                                              "&PageNum=" + 1.ToString() +
                                                              "&PageSize=" + 1.ToString());
                // The edit permission check below runs only when the creator is found, active and
                // not deleted. If the creator is missing, inactive or deleted, the stored row is
                // returned without it.
                if (v_Creator != null && v_Creator.Count > 0 && v_Creator[0].IsActive && !v_Creator[0].IsDeleted) {
                    // Editor and creator IDs are placed straight into a scalar function call. For
                    // example, editor 12 and creator 7 give "SELECT dbo.CanEditRecordOf(12 ,7)".
                    DataTable v_DT = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + p_CorporateFinancial.UpdatedBy.Value.ToString() + " ," + v_CorporateFinancialOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing table, no rows, or a first value of "0" all deny the edit.
                    if (v_DT == null || v_DT.Rows.Count == 0 || v_DT.Rows[0][0].ToString() == "0") {
                        throw new Exception("You are not permitted to change records created by another user.");
                    }
                }
            }
            return v_CorporateFinancialOld;
        }



        /// <summary>
        /// Retrieve the first page (25 records) of CorporateFinancial
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CorporateFinancial>> CorporateFinancial() {
            // An empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault gives the
            // default first page.
            string SQL = ErpWeb.Services.Models.CorporateFinancial.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader SDR = await Utils.V(SQL);
            return DTO.CorporateFinancial(SDR);
        }




        public static async Task<List<CorporateFinancial>> CorporateFinancial(int EntryID)
        {
            // EntryID is passed as a SqlParameter instead of being concatenated.
            // GetVerifiedCorporateFinancial uses this lookup to reload the stored row.
            return DTO.CorporateFinancial(await Utils.V("SELECT * FROM tbCorporateFinancial WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
