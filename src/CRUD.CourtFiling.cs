/*
 * Reads CourtFiling rows and inserts CourtFilingAttachment rows. The private CourtFiling overloads
 * build SELECT text for lookup by EntryID, by title and date, by page, by page plus a column
 * condition, or by page plus an appended filter, and each maps the reader through DTO.CourtFiling.
 * ReadVerified reloads a row by EntryID and applies row-version and office-access rules before
 * returning the stored copy. CourtFilingAttachment validates an entry, builds column, value and
 * update lists in parallel, and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Throws unless exactly one row matches. It also throws when SysRowVersion differs from
        /// the caller's copy, which rejects edits based on stale reads.
        /// </summary>
        private async static Task<CourtFiling> ReadVerified(CourtFiling pEntry)
        {
            List<CourtFiling> L = await CourtFiling(pEntry.EntryID);
            if (L == null || L.Count != 1)
            {
                throw new Exception(("Unable to fetch the entry! ERR@FEBF428E"));
            }
            CourtFiling R = L[0];
            if (R.SysRowVersion != pEntry.SysRowVersion)
            {
                throw new Exception(("The record has been modified since last read! ERR@FECC9419"));
            }
            else if (pEntry.UpdatedBy.HasValue && R.CreatedBy.HasValue && R.CreatedBy.Value != pEntry.UpdatedBy.Value)
            {
                // Reached only when the updater and the stored creator are both set and differ. A
                // non-deleted config row for the updater skips all further checks.
                List<Config> Conf = await DTO.Config("SELECT * FROM ERP_TR_Config WHERE EntryID = " + pEntry.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");

                if (Conf == null || Conf.Count == 0)
                {
                    // Looks for an active, non-deleted user-data record tied to the current
                    // session and the row's creator. Office access is checked only when such a
                    // record is found.
                    List<UserData> z = await DTO.UserData("SELECT * FROM ERP_TR_UserData WHERE EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " AND RecordEntryID = " + R.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());
                    if (z != null && z.Count > 0 && z[0].IsActive && !z[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT ISNULL(IsOfficeWide,0) FROM UM_VW_UserCompany WHERE UserEntryID = " + pEntry.UpdatedBy.Value.ToString() + " AND CompanyEntryID = " + R.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false, "", "");

                        // A missing table, no rows, or a flag that prints as False all block the
                        // update. ISNULL turns a null flag into 0 before the comparison.
                        if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "False"))
                        {
                            throw new Exception(("The User does not have access to update the record with the newly assigned Office in the record! ERR@FED96760"));
                        }
                        dt = null;
                    }
                    z = null;
                }

                Conf = null;
            }

            return R;
        }

        private static async Task<List<CourtFiling>> CourtFiling(Int32 pEntryID)
        {
            SqlDataReader R = await MyCode.Utils.V("SELECT * FROM ERP_TR_CourtFiling WHERE EntryID = " + pEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourtFiling(R);
        }
        private static async Task<List<CourtFiling>> CourtFiling(String pText, String pDate)
        {
            DateTime D;
            // A text of "0" skips the length check; any other title over 150 characters is
            // rejected.
            if (pText.ToLower() != "0" && pText.Length > 150)
            {
                throw new Exception(("The text cannot be longer than 150 characters!"));
            }
            if (pDate.ToLower() != "0" && !DateTime.TryParse(pDate, out D))
            {
                throw new Exception(("The date is not valid!"));
            }
            // A date of "0" is inserted unquoted, and any other date goes through
            // SingleQuotesExceptNull. The title always goes through SingleQuotesExceptNull, even
            // when it is "0".
            SqlDataReader R = await MyCode.Utils.V("SELECT * FROM ERP_TR_CourtFiling WHERE Title = " + MyCode.Utils.SingleQuotesExceptNull(pText) + " AND FilingDate = " + (pDate == "0" ? pDate : MyCode.Utils.SingleQuotesExceptNull(pDate)));
            return DTO.CourtFiling(R);
        }
        private static async Task<List<CourtFiling>> CourtFiling(String pFilterExp, Int32 pPageIndex, Int32 pPageSize)
        {
            SqlDataReader R = await MyCode.Utils.V(Models.CourtFiling.ALL(pFilterExp, pPageIndex, pPageSize));
            return DTO.CourtFiling(R);
        }
        private static async Task<List<CourtFiling>> CourtFiling(String pFilterExp, String pColumn, Int32 pValue, Int32 pPageIndex, Int32 pPageSize)
        {
            if (!IsColumnName(pColumn)) throw new ArgumentException("Invalid column name.", nameof(pColumn));
            // pColumn must pass IsColumnName. The condition is joined with AND onto the paged
            // query text, with pValue written as invariant digits.
            SqlDataReader R = await MyCode.Utils.V(Models.CourtFiling.ALL(pFilterExp, pPageIndex, pPageSize) + " AND " + pColumn + " = " + pValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CourtFiling(R);
        }
        private static async Task<List<CourtFiling>> CourtFiling(String pFilterExp, Int32 pPageIndex, Int32 pPageSize, String pAppendExp)
        {
            if (!IsFilterCondition(pAppendExp)) throw new Exception("Invalid filter");
            SqlDataReader R = await MyCode.Utils.V(Models.CourtFiling.ALL(pFilterExp, pPageIndex, pPageSize) + pAppendExp);
            return DTO.CourtFiling(R);
        }

        public async static Task<List<CourtFiling>> CourtFilings()
        {
            SqlDataReader R = await MyCode.Utils.V(Models.CourtFiling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourtFiling(R);
        }

        /// <summary>
        /// Runs Create validation first. The arrays serve as accumulators: F[0] is the column list,
        /// V[0] the values, v[0] the column = value pairs for an update, and V[1] the match
        /// condition, built only from CourtFilingFK and Filename.
        /// </summary>
        public async static Task<List<CourtFilingAttachment>> CourtFilingAttachment(CourtFilingAttachment pEntry)
        {
            await BusinessLogic.ValidateBeforePost(pEntry, MyCode.Utils.CrudAction.Create);
            String[] F = { "" };
            String[] V = { "", "" };
            String[] v = { "" };

            String Val = "";

            Val = MyCode.Utils.valNull(pEntry.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true); V[1] += " AND CourtFilingFK = " + Val; V[0] += ", " + Val; F[0] += ", CourtFilingFK"; v[0] += ", CourtFilingFK = " + Val;
            Val = MyCode.Utils.valNull(pEntry.Filename); V[1] += " AND Filename = " + Val; V[0] += ", " + Val; F[0] += ", Filename"; v[0] += ", Filename = " + Val;
            Val = MyCode.Utils.valNull(pEntry.FileSize.ToString(), true); V[0] += ", " + Val; F[0] += ", FileSize"; v[0] += ", FileSize = " + Val;
            Val = MyCode.Utils.valNull(pEntry.MimeType); V[0] += ", " + Val; F[0] += ", MimeType"; v[0] += ", MimeType = " + Val;
            Val = MyCode.Utils.valNull(pEntry.Notes); V[0] += ", " + Val; F[0] += ", Notes"; v[0] += ", Notes = " + Val;
            Val = MyCode.Utils.valNull(pEntry.AttachmentType.ToString(), true); V[0] += ", " + Val; F[0] += ", AttachmentType"; v[0] += ", AttachmentType = " + Val;
            Val = MyCode.Utils.valNull(pEntry.CreatedBy.ToString(), true); V[0] += ", " + Val; F[0] += ", CreatedBy"; v[0] += ", CreatedBy = " + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pEntry.CreatedOn)); V[0] += ", " + Val; F[0] += ", CreatedOn"; v[0] += ", CreatedOn = " + Val;
            // CreatedOnUTC and SysRowVersion are both set from the server's getutcdate(), and
            // IsDeleted starts at 0, whatever the entry holds.
            Val = "getutcdate()"; V[0] += ", " + Val; F[0] += ", CreatedOnUTC"; v[0] += ", CreatedOnUTC = " + Val;
            Val = "getutcdate()"; V[0] += ", " + Val; F[0] += ", SysRowVersion"; v[0] += ", SysRowVersion = " + Val;
            Val = "0"; V[0] += ", " + Val; F[0] += ", IsDeleted"; v[0] += ", IsDeleted = " + Val;

            // Each list starts with a separator, so Substring(2) removes the leading ", " and
            // Substring(5) removes the leading " AND ". The Replace rewrites a fixed fragment in
            // the condition text before the call.
            SqlDataReader R = await MyCode.Utils.I("ERP_TR_CourtFilingAttachment", F[0].Substring(2), V[0].Substring(2), v[0].Substring(2), V[1].Substring(5).Replace(") AS (AttachmentType", "_Main) AS ("));

            return DTO.CourtFilingAttachment(R);
        }
    }
}
