/*
 * Update, delete and read operations for CustomerAttachmentType rows. Update and Delete both await
 * BusinessLogic.ValidateBeforePost and then GetOriginal, which reloads the row by EntryID and
 * throws on a missing row, a version mismatch or a refused cross-user edit. Update compares each
 * tracked field of the modified model with the stored row in valNull string form. It sends only
 * the fields that differ, and returns null without a database write when none differ. The read
 * overloads join values returned by global::A.OTWB.B with the arguments into SQL text, pass it to
 * Utils.V and map the reader through DTO.CustomerAttachmentType.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the rows mapped from the Utils.K result, or null when no tracked field changed,
        /// so callers must handle a null list.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> Update(CustomerAttachmentType Modified)
        {
            await BusinessLogic.ValidateBeforePost(Modified, Utils.CrudAction.Edit);

            string RevisionDetail;
            string TableEntryDetail;
            RevisionDetail = "";
            TableEntryDetail = "";
            string sCrtRow;
            string sOrigRow;
            sCrtRow = "";
            sOrigRow = "";
            // GetOriginal must run before the comparisons. It supplies the stored values and
            // throws on a missing row, a stale SysRowVersion or a refused cross-user edit, so no
            // write is attempted in those cases.
            var Original = await GetOriginal(Modified);

            // EntryID only forms the row-identifying detail and is never compared, because
            // GetOriginal loads the stored row by this same EntryID.
            sCrtRow = Utils.valNull(Modified.EntryID.ToString(CultureInfo.InvariantCulture), true);
            TableEntryDetail = TableEntryDetail + global::A.OTWB.B(1492638) + sCrtRow;

            sCrtRow = Utils.valNull(Modified.CustomerAttachmentTypeName);
            sOrigRow = Utils.valNull(Original.CustomerAttachmentTypeName);
            // Comparisons are made on the valNull strings, so a field counts as changed only when
            // its rendered text differs; unchanged fields add nothing to RevisionDetail.
            if (sCrtRow != sOrigRow) RevisionDetail = RevisionDetail + global::A.OTWB.B(2625971) + sCrtRow;

            sCrtRow = Utils.valNull(Modified.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sOrigRow = Utils.valNull(Original.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (sCrtRow != sOrigRow) RevisionDetail = RevisionDetail + global::A.OTWB.B(1511143) + sCrtRow;

            sCrtRow = Utils.valNull(Modified.UpdatedBy.ToString(), true);
            sOrigRow = Utils.valNull(Original.UpdatedBy.ToString(), true);
            if (sCrtRow != sOrigRow) RevisionDetail = RevisionDetail + global::A.OTWB.B(1492412) + sCrtRow;

            // Dates are compared after Utils.ToDateString, so any difference that string form does
            // not render is not treated as a change.
            sCrtRow = Utils.valNull(Utils.ToDateString(Modified.UpdatedOn));
            sOrigRow = Utils.valNull(Utils.ToDateString(Original.UpdatedOn));
            if (sCrtRow != sOrigRow) RevisionDetail = RevisionDetail + global::A.OTWB.B(1492464) + sCrtRow;

            sCrtRow = Utils.valNull(Modified.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOrigRow = Utils.valNull(Original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sCrtRow != sOrigRow) RevisionDetail = RevisionDetail + global::A.OTWB.B(1492516) + sCrtRow;

            // No field differed: return null and skip the database call entirely.
            if (RevisionDetail == "") return null;

            // Substring(2) and Substring(5) cut fixed lengths from the front of the accumulated
            // strings, so they are tied to the lengths of the separators prepended above.
            var dr = await Utils.K(global::A.OTWB.B(2626034), RevisionDetail.Substring(2), TableEntryDetail.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CustomerAttachmentType(dr);
        }

        /// <summary>
        /// Returns the integer from Utils.GetExecAsync. GetOriginal is awaited so its version and
        /// ownership checks run before the delete is executed.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(CustomerAttachmentType Row)
        {
            await BusinessLogic.ValidateBeforePost(Row, Utils.CrudAction.Delete);

            string TableEntryDetail;
            string sEntryID;
            TableEntryDetail = "";
            sEntryID = "";
            var Original = await GetOriginal(Row);

            sEntryID = Row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = global::A.OTWB.B(1525);

            TableEntryDetail = TableEntryDetail + global::A.OTWB.B(1492638) + sEntryID;

            return await Utils.GetExecAsync(global::A.OTWB.B(2626034), TableEntryDetail.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the stored row by Modified.EntryID and returns it when the edit is allowed. Throws
        /// when the lookup yields no row or several, or when SysRowVersion differs from the
        /// caller's copy.
        /// </summary>
        private static async System.Threading.Tasks.Task<CustomerAttachmentType> GetOriginal(CustomerAttachmentType Modified)
        {
            var Rows = await CustomerAttachmentType(Modified.EntryID);
            if (Rows == null || Rows.Count != 1) throw new System.Exception(global::A.OTWB.B(1492669));

            var Original = Rows[0];
            if (Original.SysRowVersion != Modified.SysRowVersion) throw new System.Exception(global::A.OTWB.B(1492740));

            // The cross-user branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned directly.
            if (Modified.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != Modified.UpdatedBy.Value)
            {
                var Configs = await DTO.Config(global::A.OTWB.B(14533) + Modified.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A matching Config row lets the edit through immediately, skipping the user
                // lookup.
                if (Configs != null && Configs.Count > 0) return Original;

                var Users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Modified.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the query returns no table or no rows, or when its first cell
                    // equals the string from global::A.OTWB.B(1534); otherwise execution falls
                    // through to return the stored row.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new System.Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return Original;
        }

        /// <summary>
        /// Reads one page of rows through the ALL builder, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> CustomerAttachmentType()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.CustomerAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.CustomerAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> CustomerAttachmentType(int ID)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2626091) + ID.ToString(CultureInfo.InvariantCulture));

            return DTO.CustomerAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> CustomerAttachmentType(string ChrName)
        {
            // Throws only when the name is longer than 150 characters and its lowercase form
            // differs from the value of global::A.OTWB.B(1525); shorter names always pass.
            if (ChrName.ToLower() != global::A.OTWB.B(1525) && ChrName.Length > 150)
            {
                throw new System.Exception(global::A.OTWB.B(2626176));
            }
            var dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2626324) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ChrName));

            return DTO.CustomerAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> CustomerAttachmentType(string C, int RSD, int RED)
        {
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerAttachmentType.ALL(C, RSD, RED));

            return DTO.CustomerAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> CustomerAttachmentType(string C, string FieldName, int FieldValue, int RSD, int RED)
        {
            // FieldName is concatenated into the SQL, so it must pass IsColumnName. FieldValue is
            // an int rendered with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerAttachmentType.ALL(C, RSD, RED) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.CustomerAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAttachmentType>> CustomerAttachmentType(string C, int RSD, int RED, string Condition)
        {
            // Condition is appended unchanged after the ALL query and must pass IsFilterCondition.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerAttachmentType.ALL(C, RSD, RED) + Condition);

            return DTO.CustomerAttachmentType(dr);
        }
    }
}
