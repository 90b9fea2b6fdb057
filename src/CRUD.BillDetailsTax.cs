/*
 * Reads, inserts, updates and deletes BillDetailsTax rows for the CRUD class. It builds SQL-style
 * text from model fields, hands it to Utils helpers and maps any returned SqlDataReader through
 * DTO.BillDetailsTax. Every write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction, so a validation exception stops the call before any text is built. Put and Delete
 * then call CheckRecord, which reloads the stored row by EntryID and applies the row-version and
 * ownership checks. Put compares against that reloaded row so only changed columns are sent.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Net.Http;
using System.Data;
using System.Globalization;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Base
        /// <summary>
        /// Lists rows by calling ALL with an empty search, Utils.PageNumberDefault and
        /// Utils.PageSizeDefault; DTO.BillDetailsTax turns the reader into the returned list.
        /// </summary>
        public static async Task<List<BillDetailsTax>> BillDetailsTax()
        {
            try
            {
                SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillDetailsTax.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
                return DTO.BillDetailsTax(DR);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Looks up rows for one key by passing a condition on a.EntryID to ALL as the search;
        /// CheckRecord depends on this returning exactly one element for an existing key.
        /// </summary>
        public static async Task<List<BillDetailsTax>> BillDetailsTax(int EntryID)
        {
            try
            {
                // Invariant formatting keeps the key as plain digits whatever the thread culture,
                // so EntryID 1234 gives exactly a.EntryID = 1234.
                SqlDataReader DP = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillDetailsTax.ALL(search: "a.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
                return DTO.BillDetailsTax(DP);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #region Validate
        /// <summary>
        /// Reloads the stored copy of M and applies three gates in order: the row must exist
        /// exactly once, its SysRowVersion must equal the one M carries, and an update by someone
        /// other than the creator must be allowed. It returns the stored row, not M, so callers get
        /// the database values to compare against.
        /// </summary>
        private static async Task<BillDetailsTax> CheckRecord(BillDetailsTax M)
        {
            try
            {
                List<BillDetailsTax> L = await ErpWeb.Services.Models.CRUD.BillDetailsTax(M.EntryID);
                // Zero rows and duplicate rows are treated alike: either way the key no longer
                // identifies a single record.
                if (L == null || L.Count != 1) throw new Exception("The record was not found.");
                BillDetailsTax C = L[0];
                // If another save changed SysRowVersion after M was read, M is stale and the call
                // is rejected rather than overwriting that save.
                if (C.SysRowVersion != M.SysRowVersion) throw new Exception("The record was changed by another user.");
                // The ownership check runs only when UpdatedBy and CreatedBy both have values and
                // differ; a missing value on either side skips it.
                if (M.UpdatedBy.HasValue && C.CreatedBy.HasValue && C.CreatedBy.Value != M.UpdatedBy.Value)
                {
                    // Any Config row with the EditOtherUsersRecords key for the updating user
                    // grants the edit at once, without looking at the creator.
                    List<Config> G = await DTO.Config("UserFK = " + M.UpdatedBy.Value.ToString() + " AND ConfigKey = 'EditOtherUsersRecords'");
                    if (G != null && G.Count > 0) return C;
                    // Loads the creator's user record as page 1 of size 1, passing the session
                    // user id and session id, each of which becomes the literal NULL when absent.
                    List<UserData> H = await DTO.UserData("@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID = " + C.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                    // Only an active, non-deleted creator is protected; if the creator is not
                    // found, is inactive or is deleted, control falls through and the edit is
                    // allowed.
                    if (H != null && H.Count > 0 && H[0].IsActive && !H[0].IsDeleted)
                    {
                        DataTable K = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.CanEditUserRecords(" + M.UpdatedBy.Value.ToString() + ", " + C.CreatedBy.Value.ToString() + ")", false, "", "");
                        // dbo.CanEditUserRecords gets the updater first and the creator second,
                        // and a null table, no rows or a first cell of 0 all refuse the edit.
                        // Example: UpdatedBy 7, CreatedBy 3, no config row, creator 3 active and
                        // the function returns 0, so the exception is thrown.
                        if (K == null || K.Rows.Count == 0 || K.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
                return C;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #region Post
        /// <summary>
        /// Inserts one row by growing four strings together, one column at a time. D_Insert
        /// collects column markers, I_Insert pipe-separated values, D_Edit markers with their
        /// values, and ValueDelimeter only the BillDetailsFK and TaxTypeFK values. Column order is
        /// the same in all of them, so a new column must go into each at the same position.
        /// </summary>
        public static async Task<List<BillDetailsTax>> Post(BillDetailsTax M)
        {
            try
            {
                // Validation runs before any string is built, so an exception from it means no
                // insert call is made.
                await BusinessLogic.ValidateBeforePost(M, MyCode.Utils.CrudAction.Create);
                string D_Insert = "", ValueDelimeter = "", F = "", I_Insert = "", D_Edit = "";

                F = ErpWeb.Services.MyCode.Utils.valNull(M.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true); ValueDelimeter += "|" + F; I_Insert += "|" + F;
                D_Insert += "(BillDetailsFK)VALUES"; D_Edit += "(BillDetailsFK)VALUES" + F;

                F = ErpWeb.Services.MyCode.Utils.valNull(M.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); ValueDelimeter += "|" + F; I_Insert += "|" + F;
                D_Insert += "(TaxTypeFK)VALUES"; D_Edit += "(TaxTypeFK)VALUES" + F;

                // Invariant formatting keeps a period as the decimal separator, so an amount of
                // 12.5 is written as 12.5 and not 12,5 under a culture that uses commas.
                F = ErpWeb.Services.MyCode.Utils.valNull(M.TaxAmount.ToString(CultureInfo.InvariantCulture), true); I_Insert += "|" + F;
                D_Insert += "(TaxAmount)VALUES"; D_Edit += "(TaxAmount)VALUES" + F;

                F = ErpWeb.Services.MyCode.Utils.valNull(M.PostingChartFK.ToString(), true); I_Insert += "|" + F;
                D_Insert += "(PostingChartFK)VALUES"; D_Edit += "(PostingChartFK)VALUES" + F;

                F = ErpWeb.Services.MyCode.Utils.valNull(M.Notes); I_Insert += "|" + F;
                D_Insert += "(Notes)VALUES"; D_Edit += "(Notes)VALUES" + F;

                F = ErpWeb.Services.MyCode.Utils.valNull(M.CreatedBy.ToString(), true); I_Insert += "|" + F;
                D_Insert += "(CreatedBy)VALUES"; D_Edit += "(CreatedBy)VALUES" + F;

                F = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.CreatedOn)); I_Insert += "|" + F;
                D_Insert += "(CreatedOn)VALUES"; D_Edit += "(CreatedOn)VALUES" + F;

                // UpdatedBy, UpdatedOn and IsDeleted ignore whatever M holds: a new row always
                // starts with no update stamp and IsDeleted 0.
                F = "NULL"; I_Insert += "|" + F;
                D_Insert += "(UpdatedBy)VALUES"; D_Edit += "(UpdatedBy)VALUES" + F;

                F = "NULL"; I_Insert += "|" + F;
                D_Insert += "(UpdatedOn)VALUES"; D_Edit += "(UpdatedOn)VALUES" + F;

                F = "0"; I_Insert += "|" + F;
                D_Insert += "(IsDeleted)VALUES"; D_Edit += "(IsDeleted)VALUES" + F;

                // Leading characters of each built string are dropped by fixed counts before the
                // call, and Replace turns every NULL token in the ValueDelimeter string into
                // lowercase null.
                SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.I( "BillDetailsTax",
                    D_Insert.Substring(2),
                    I_Insert.Substring(1),
                    D_Edit.Substring(2),
                    ValueDelimeter.Substring(5).Replace("NULL", "null"));
                return DTO.BillDetailsTax(DR);
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region Put
        /// <summary>
        /// Sends only the columns whose formatted value differs from the stored row. CreatedBy and
        /// CreatedOn are not compared, so Put never changes them. EntryID goes into CUID as the key
        /// rather than into the change list.
        /// </summary>
        public static async Task<List<BillDetailsTax>> Put(BillDetailsTax M)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(M, MyCode.Utils.CrudAction.Edit);
                //Updating the record
                checked
                {
                    string DR = "", CDR = "", CUID = "", VR = "";
                    // CheckRecord runs after validation and supplies C, the stored row used as the
                    // baseline; if it throws, nothing is sent.
                    BillDetailsTax C = await CheckRecord(M);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true); CUID = CUID + "|" + CDR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.BillDetailsFK.ToString(CultureInfo.InvariantCulture), true);
                    // Both sides go through the same valNull formatting, so the comparison is on
                    // the strings that would be written. Example: if only TaxAmount moved from 10
                    // to 12, VR ends up holding just the TaxAmount marker and its value.
                    if (DR != CDR) VR = VR + "(BillDetailsFK)VALUES" + DR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
                    if (DR != CDR) VR = VR + "(TaxTypeFK)VALUES" + DR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.TaxAmount.ToString(CultureInfo.InvariantCulture), true);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.TaxAmount.ToString(CultureInfo.InvariantCulture), true);
                    if (DR != CDR) VR = VR + "(TaxAmount)VALUES" + DR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.PostingChartFK.ToString(), true);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.PostingChartFK.ToString(), true);
                    if (DR != CDR) VR = VR + "(PostingChartFK)VALUES" + DR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.Notes);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.Notes);
                    if (DR != CDR) VR = VR + "(Notes)VALUES" + DR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.UpdatedBy.ToString(), true);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
                    if (DR != CDR) VR = VR + "(UpdatedBy)VALUES" + DR;
                    // Dates are compared after ToDateString, so two times that format to the same
                    // string count as unchanged.
                    DR = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.UpdatedOn));
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.UpdatedOn));
                    if (DR != CDR) VR = VR + "(UpdatedOn)VALUES" + DR;
                    DR = ErpWeb.Services.MyCode.Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    CDR = ErpWeb.Services.MyCode.Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                    if (DR != CDR) VR = VR + "(IsDeleted)VALUES" + DR;

                    // When nothing differs, the method returns null rather than an empty list and
                    // issues no write, so callers must allow for a null result.
                    if (VR == "") return null;
                    SqlDataReader R = await ErpWeb.Services.MyCode.Utils.K( "BillDetailsTax", VR.Substring(2), CUID.Substring(5).Replace("NULL", "null"));
                    return DTO.BillDetailsTax(R);
                }
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Removes one row by EntryID after validation. CheckRecord is awaited so that a missing,
        /// stale or forbidden record throws before the delete; the integer M yields is returned as
        /// is.
        /// </summary>
        public static async Task<int> Delete(BillDetailsTax M)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(M, MyCode.Utils.CrudAction.Delete);
                string VR = "", ID = "";
                BillDetailsTax C = await CheckRecord(M);
                ID = M.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(ID)) ID = "NULL";
                VR = VR + "(EntryID)VALUES" + ID;
                int DR = await ErpWeb.Services.MyCode.Utils.M( "BillDetailsTax", VR.Substring(5).Replace("NULL", "null"));
                return DR;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
    }
}
