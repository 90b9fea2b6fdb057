/*
 * Creates, edits and deletes SparepartTransCancellation rows and reads them by ID or by search
 * value, building statements from OTWB fragments for Utils.I, K, M and V. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete then go through GetValidatedItem, which
 * reloads the row by EntryID and requires exactly one match with an equal SysRowVersion. When the
 * updater differs from the creator, it also runs further lookups that may reject the change. The
 * lists are built in one fixed column order and cut at fixed offsets before they are sent.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Vals holds the condition, the last Utils.I argument, and is built from SparepartTransFK
        /// alone. Cond holds the values, ColNames the columns and trnsCode the assignments, all
        /// growing in step so their positions match.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> Create(
            SparepartTransCancellation item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            //INSERT INTO
            string ColNames = "";
            string Vals = "";
            string Cond = "";
            string s3 = "";
            string trnsCode = "";

            s3 = Utils.valNull(item.SparepartTransFK.ToString(CultureInfo.InvariantCulture), true);
            Vals = Vals + global::A.OTWB.B(2267219)  + s3 ;
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(2267268);
            trnsCode = trnsCode + global::A.OTWB.B(2267305) + s3;

            s3 = Utils.valNull(item.QuantityReturned.ToString(CultureInfo.InvariantCulture), true);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(2271814);
            trnsCode = trnsCode + global::A.OTWB.B(2271851) + s3;

            s3 = Utils.valNull(Utils.ToDateString(item.ReturnedDate));
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(2271894);
            trnsCode = trnsCode + global::A.OTWB.B(2271923) + s3;

            s3 = Utils.valNull(item.ReturnedTo.ToString(), true);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(2271958);
            trnsCode = trnsCode + global::A.OTWB.B(2271983) + s3;

            s3 = Utils.valNull(item.Notes);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1493949);
            trnsCode = trnsCode + global::A.OTWB.B(1493964) + s3;

            s3 = Utils.valNull(item.CreatedBy.ToString(), true);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1492285);
            trnsCode = trnsCode + global::A.OTWB.B(1492308) + s3;

            s3 = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1492337);
            trnsCode = trnsCode + global::A.OTWB.B(1492360) + s3;

            // These three columns take fixed OTWB values, so the matching properties on item are
            // not written on create.
            s3 = global::A.OTWB.B(1525);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1492389);
            trnsCode = trnsCode + global::A.OTWB.B(1492412) + s3;

            s3 = global::A.OTWB.B(1525);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1492441);
            trnsCode = trnsCode + global::A.OTWB.B(1492464) + s3;

            s3 = global::A.OTWB.B(1534);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1492493);
            trnsCode = trnsCode + global::A.OTWB.B(1492516) + s3;

            // IcePaymentFK comes after the fixed columns. Adding a column means inserting it into
            // the three aligned lists at the same position.
            s3 = Utils.valNull(item.IcePaymentFK.ToString(), true);
            Cond = Cond + global::A.OTWB.B(2226) + s3;
            ColNames = ColNames + global::A.OTWB.B(1532761);
            trnsCode = trnsCode + global::A.OTWB.B(1532790) + s3;

            // Cuts two characters from the lists and five from the condition to remove each first
            // prefix, then applies the fixed OTWB replacement to the condition.
            var dr = await Utils.I(global::A.OTWB.B(2272014), ColNames.Substring(2), Cond.Substring(2), trnsCode.Substring(2), Vals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SparepartTransCancellation(dr);

        }

        /// <summary>
        /// oldItem comes from GetValidatedItem, which throws rather than returning null, so the
        /// comparisons below can read it directly. Only columns whose formatted value changed end
        /// up in sqlCmds.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> Edit(
            SparepartTransCancellation item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            //UPDATE SET
            string sqlCmds = "";
            string Cond = "";
            string s1 = "";
            string s2 = "";
            var oldItem = await GetValidatedItem(item);

            s1 = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Cond = Cond + global::A.OTWB.B(1492638) + s1;

            s1 = Utils.valNull(item.SparepartTransFK.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(oldItem.SparepartTransFK.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(2267305) + s1;

            s1 = Utils.valNull(item.QuantityReturned.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(oldItem.QuantityReturned.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(2271851) + s1;

            s1 = Utils.valNull(Utils.ToDateString(item.ReturnedDate));
            s2 = Utils.valNull(Utils.ToDateString(oldItem.ReturnedDate));
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(2271923) + s1;

            s1 = Utils.valNull(item.ReturnedTo.ToString(), true);
            s2 = Utils.valNull(oldItem.ReturnedTo.ToString(), true);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(2271983) + s1;

            s1 = Utils.valNull(item.Notes);
            s2 = Utils.valNull(oldItem.Notes);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(1493964) + s1;

            s1 = Utils.valNull(item.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(1492412) + s1;

            s1 = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(1492464) + s1;

            s1 = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(1492516) + s1;

            s1 = Utils.valNull(item.IcePaymentFK.ToString(), true);
            s2 = Utils.valNull(oldItem.IcePaymentFK.ToString(), true);
            if (s1 != s2) sqlCmds = sqlCmds + global::A.OTWB.B(1532790) + s1;

            // If nothing changed, no statement is sent and the method returns null.
            if (sqlCmds == "")
                return null;

            var dr = await Utils.K(global::A.OTWB.B(2272014), sqlCmds.Substring(2), Cond.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SparepartTransCancellation(dr);

        }

        /// <summary>
        /// GetValidatedItem runs even though only EntryID is used afterwards. As a result, a row
        /// that is missing, duplicated, has a different SysRowVersion or fails the creator check is
        /// not deleted.
        /// </summary>
        public static async Task<int> Delete(SparepartTransCancellation item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            //DELETE
            string cond = "";
            string entryId = "";
            var oldItem = await GetValidatedItem(item);

            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = global::A.OTWB.B(1525);
            cond = cond + global::A.OTWB.B(1492638) + entryId;

            int result = await Utils.M(global::A.OTWB.B(2272014), cond.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;

        }

        /// <summary>
        /// Reloads the stored row and applies the checks that Edit and Delete depend on. It returns
        /// the stored row, never the caller's object, or throws.
        /// </summary>
        private static async Task<SparepartTransCancellation> GetValidatedItem(SparepartTransCancellation item) {
            List<SparepartTransCancellation> data =
                await CRUD.SparepartTransCancellation(item.EntryID);

            // Zero rows or more than one row for the EntryID throws, and a null list is treated
            // the same way.
            if (data == null || data.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            SparepartTransCancellation dbItem = data[0];
            // The caller's SysRowVersion must equal the stored one, so an edit based on an older
            // read of the row is rejected.
            if (dbItem.SysRowVersion != item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when both UpdatedBy and CreatedBy are set and differ. For
            // example, UpdatedBy 7 with CreatedBy 7 skips them, while UpdatedBy 7 with CreatedBy 9
            // enters them.
            if (item.UpdatedBy.HasValue && dbItem.CreatedBy.HasValue &&
                     dbItem.CreatedBy.Value != item.UpdatedBy.Value) {
                List<Config> Configs = await DTO.Config(
                    global::A.OTWB.B(14533)
                    + item.UpdatedBy.Value + global::A.OTWB.B(14705)
                );

                // Any Config row returned for the updater ends validation early and accepts the
                // stored row.
                if (Configs != null && Configs.Count > 0)
                    return dbItem;

                // Looks up the creator together with the session's user ID and session ID, each
                // defaulting to OTWB.B(1525) when absent from the session.
                List<UserData> userData = await DTO.UserData(
                    global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + dbItem.CreatedBy.Value
                    + global::A.OTWB.B(16452) + 1
                    + global::A.OTWB.B(16477) + 1
                );

                // The final query runs only for a creator who is found, active and not deleted. If
                // the creator is missing, inactive or deleted, the row is accepted without it.
                if (userData != null && userData.Count > 0 &&
                    userData[0].IsActive && !userData[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync(
                        global::A.OTWB.B(1492892)
                        + item.UpdatedBy.Value + global::A.OTWB.B(2226)
                        + dbItem.CreatedBy.Value + global::A.OTWB.B(1492969)
                        , false, "", ""
                    );

                    // An empty result, or a first cell equal to OTWB.B(1534), rejects the change
                    // with an exception.
                    if (dt == null || dt.Rows.Count == 0 ||
                        dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(
                            global::A.OTWB.B(1492988));
                    dt = null;
                }

                Configs = null;
                userData = null;
            }

            return dbItem;
        }


        /// <summary>
        /// Uses the default page number and size from Utils with an empty search text.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> SparepartTransCancellation() {
            var dr = await Utils.V(Models.SparepartTransCancellation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SparepartTransCancellation(dr);
        }

        /// <summary>
        /// GetValidatedItem reads through this overload. EntryID is formatted with invariant
        /// culture before it is appended.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> SparepartTransCancellation(int EntryID) {
            var dr = await Utils.V(global::A.OTWB.B(2272079) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SparepartTransCancellation(dr);
        }

        /// <summary>
        /// SearchValue must equal OTWB.B(1525), compared after ToLower, or parse as int, which is
        /// what lets it be appended directly to the query. A null SearchValue throws at ToLower.
        /// </summary>
        public static async Task<List<SparepartTransCancellation>> SparepartTransCancellationALL(string SearchValue, int PageNumber) {
            if (SearchValue.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SearchValue, out _))
                throw new Exception(global::A.OTWB.B(2267717));
            var dr = await Utils.V(global::A.OTWB.B(2272219) + SearchValue);

            return DTO.SparepartTransCancellation(dr);

        }

    }
}
