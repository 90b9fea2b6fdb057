/*
 * Implements delete, insert and update for BillTrackerAttachmentType records, a concurrency and
 * ownership check they rely on, and paged reads of BillTrackerAttachment records. Delete and
 * Update both run BusinessLogic validation and then GetForUpdate, which reloads the stored row by
 * EntryID and throws on a missing row, a changed SysRowVersion or a failed ownership check. Insert
 * and Update build their SQL pieces as strings, each piece with a leading prefix that Substring
 * trims from the first fragment before the call. The pieces then go to Utils.I or Utils.K, and
 * Delete sends a single condition to Utils.M. Readers hand their query text to Utils.V and map the
 * reader through the matching DTO method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;
using System.Web;
using System.IO;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        /// <summary>
        /// Deletes one record by EntryID and returns the integer result from Utils.M.
        /// </summary>
        public async static Task<int> Delete(BillTrackerAttachmentType item)
        {
            // Validation runs before any lookup, so a rejected item never reaches the database.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            int C;

            string B, E;
            B = "";
            E = "";
            // GetForUpdate is used here for the exceptions it throws; a stale SysRowVersion or a
            // denied updater ends the delete at this point.
            BillTrackerAttachmentType D = await GetForUpdate(item);
            var z = D;
            D = null;
            E = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(E))
            {
                E = global::A.OTWB.B(1525);
            }
            // The condition starts with a prefix; Substring(5) trims five characters and Replace
            // swaps one token for another before the text reaches Utils.M.
            B = B + global::A.OTWB.B(1492638) + E;

            C = await Utils.M(global::A.OTWB.B(2301861), B.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));


            return C;
        }

        /// <summary>
        /// Reloads the stored row for item.EntryID and returns it only if the caller's copy is
        /// current and the updater is allowed; Update compares its new values against this returned
        /// row.
        /// </summary>
        public async static Task<BillTrackerAttachmentType> GetForUpdate(BillTrackerAttachmentType item)
        {

            List<BillTrackerAttachmentType> C = await BillTrackerAttachmentType(item.EntryID);



            BillTrackerAttachmentType B;

            // Zero rows, a null list or more than one row all throw, so duplicates are treated the
            // same as a missing record.
            if (C == null || C.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            B = C[0];

            // A different SysRowVersion means the row changed since the caller read it, so the
            // stale copy is refused.
            if (B.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The permission checks below run only when both UpdatedBy and CreatedBy are set and
            // differ; a creator editing their own row skips them.
            if (item.UpdatedBy.HasValue && B.CreatedBy.HasValue && B.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A null result counts as zero rows; any returned config row lets the update
                // through without the user-data check.
                if (((await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)))?.Count ?? 0) == 0)
                {
                    // Session values fall back to a default string when the session has no user or
                    // session id.
                    var UData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + B.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + (int)Utils.CheckPointAction.Create + global::A.OTWB.B(16477) + (int)Utils.AuthorizationType.OwnerData);
                    // The final check runs only when the first user-data row is active and not
                    // deleted; otherwise the stored row is returned without it.
                    if (UData != null && UData.Count > 0 && UData[0].IsActive && !UData[0].IsDeleted)
                    {
                        DataTable DT;
                        DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + B.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // A null table, an empty table or a first cell equal to that fixed value
                        // all throw.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        DT = null;
                    }
                }
            }


            return B;
        }



        /// <summary>
        /// Inserts a new attachment type and returns the rows read back from Utils.I.
        /// </summary>
        public async static Task<List<BillTrackerAttachmentType>> Insert(BillTrackerAttachmentType item)
        {

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string B, Q, S, T, U;
            B = "";
            Q = "";
            S = "";
            T = "";
            U = "";
            // The name goes into all four builders; it is the only field added to Q, so the
            // condition passed to Utils.I matches on the name alone.
            S = Utils.valNull(item.BillTrackerAttachmentTypeName);
            Q = Q + global::A.OTWB.B(2301654) + S;
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(2301729);
            U = U + global::A.OTWB.B(2301792) + S;
            S = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(1511118);
            U = U + global::A.OTWB.B(1511143) + S;
            S = Utils.valNull(item.CreatedBy.ToString(), true);
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(1492285);
            U = U + global::A.OTWB.B(1492308) + S;
            S = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(1492337);
            U = U + global::A.OTWB.B(1492360) + S;
            // The last three columns take fixed values rather than values from item.
            S = global::A.OTWB.B(1525);
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(1492389);
            U = U + global::A.OTWB.B(1492412) + S;
            S = global::A.OTWB.B(1525);
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(1492441);
            U = U + global::A.OTWB.B(1492464) + S;
            S = global::A.OTWB.B(1534);
            T = T + global::A.OTWB.B(2226) + S;
            B += global::A.OTWB.B(1492493);
            U = U + global::A.OTWB.B(1492516) + S;

            // The column, value and update lists each lose their first two characters, and the
            // condition loses five, before Utils.I runs.
            return DTO.BillTrackerAttachmentType(await Utils.I(global::A.OTWB.B(2301861), B.Substring(2), T.Substring(2), U.Substring(2), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Writes only the fields that differ from the stored row and returns the mapped result, or
        /// null when nothing changed.
        /// </summary>
        public async static Task<List<BillTrackerAttachmentType>> Update(BillTrackerAttachmentType item)
        {


            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string B, Q, S, T;
            B = "";
            Q = "";
            S = "";
            T = "";

            var C = await GetForUpdate(item);
            var z = C;
            C = null;

            // The condition is keyed on EntryID.
            S = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Q = Q + global::A.OTWB.B(1492638) + S;
            // Each pair compares the new value S with the stored value T. For example, if only
            // IsRequired changed, B holds just that one fragment.
            S = Utils.valNull(item.BillTrackerAttachmentTypeName);
            T = Utils.valNull(z.BillTrackerAttachmentTypeName);
            if (S != T) B = B + global::A.OTWB.B(2301792) + S;
            S = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(z.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) B = B + global::A.OTWB.B(1511143) + S;
            S = Utils.valNull(item.UpdatedBy.ToString(), true);
            T = Utils.valNull(z.UpdatedBy.ToString(), true);
            if (S != T) B = B + global::A.OTWB.B(1492412) + S;
            S = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            T = Utils.valNull(Utils.ToDateString(z.UpdatedOn));
            if (S != T) B = B + global::A.OTWB.B(1492464) + S;
            S = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            T = Utils.valNull(z.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (S != T) B = B + global::A.OTWB.B(1492516) + S;
            // No differences means no database call, and null is returned instead of a list.
            if (B == "") return null;

            return DTO.BillTrackerAttachmentType(await Utils.K(global::A.OTWB.B(2301861), B.Substring(2), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public async static Task<List<BillTrackerAttachment>> SelectBillTrackerAttachment(string condition, int pageIndex, int pageSize)
        {


            // The condition and paging are handed to BillTrackerAttachment.ALL, which builds the
            // query text.
            return DTO.BillTrackerAttachment(await Utils.V(Models.BillTrackerAttachment.ALL(condition, pageIndex, pageSize)));
        }

        public async static Task<List<BillTrackerAttachment>> SelectBillTrackerAttachment(string condition, string column, int value, int pageIndex, int pageSize)
        {
            // The column must pass IsColumnName before it is concatenated; the integer value is
            // formatted with the invariant culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));

            return DTO.BillTrackerAttachment(await Utils.V(Models.BillTrackerAttachment.ALL(condition, pageIndex, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));

        }

        public async static Task<List<BillTrackerAttachment>> SelectBillTrackerAttachment(string condition, int pageIndex, int pageSize, string suffix)
        {

            // The suffix is appended as raw query text, so it must first pass IsFilterCondition.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.BillTrackerAttachment(await Utils.V(Models.BillTrackerAttachment.ALL(condition, pageIndex, pageSize) + suffix));
        }


        public static async Task<List<BillTrackerAttachmentType>> BillTrackerAttachmentType(int EntryID)
        {
            // EntryID is sent as the @EntryID parameter rather than spliced into the text.
            return DTO.BillTrackerAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbBillTrackerAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }

}
