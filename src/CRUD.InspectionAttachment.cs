/*
 * Reads, updates, deletes and checks InspectionAttachment rows by building SQL text for Utils
 * helpers and mapping readers through DTO.InspectionAttachment. Reads cover the default page, one
 * non-deleted row by EntryID, an equality match on a checked column, and paged, sorted or ordered
 * pages. Update and delete both validate through BusinessLogic and then call
 * CheckInspectionAttachment. That check requires exactly one non-deleted match with an equal
 * SysRowVersion and may also check ownership when the editor is not the creator. Update then sends
 * only the changed columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InspectionAttachment>> InspectionAttachmentAll()
        {
            // Empty WHERE plus the Utils default page number and size, so only that default page
            // is returned.
            string S = ErpWeb.Services.Models.InspectionAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault);

            var R = await ErpWeb.Services.MyCode.Utils.V(S);
            return DTO.InspectionAttachment(R);
        }
        public static async Task<List<InspectionAttachment>> InspectionAttachmentByEntryID(int EntryID)
        {
            string sql;
            // Filters IsDeleted=0, so a soft-deleted row is not found here, and
            // CheckInspectionAttachment then reports it as missing.
            sql = "select * from InspectionAttachment where IsDeleted=0 And   EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            var R = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DTO.InspectionAttachment(R);
        }
        public static async Task<List<InspectionAttachment>> InspectionAttachmentByField(string FieldName, string Value)
        {
            // FieldName is placed into the SQL as a column name, so IsColumnName must accept it
            // before anything else runs.
            if (!IsColumnName(FieldName))
            {
                throw new Exception("ERROR: Invalid Query");
            }

            // Value of 'null' in any letter case skips the length limit; any other value over 250
            // characters is refused. A null Value fails at ToLower.
            if (Value.ToLower() != "null" && Value.Length > 250)
            {
                throw new Exception("ERROR: Character Filename field Should be less than 250");
            }

            var R = await ErpWeb.Services.MyCode.Utils.V(
                "select * from InspectionAttachment where IsDeleted=0 And   " + FieldName + "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Value));
            return DTO.InspectionAttachment(R);
        }
        public static async Task<List<InspectionAttachment>> InspectionAttachmentPage(string WHERE, int PageNo, int PageSize)
        {
            string s = ErpWeb.Services.Models.InspectionAttachment.ALL(WHERE, PageNo, PageSize);
            var R = await ErpWeb.Services.MyCode.Utils.V(s);
            return DTO.InspectionAttachment(R);
        }
        public static async Task<List<InspectionAttachment>> InspectionAttachmentPageSorted(string WHERE, string SortType, int SortColNo, int PageNo, int PageSize)
        {
            if (!IsFilterCondition(SortType)) throw new Exception("Invalid filter");
            // SortType must pass IsFilterCondition; SortType 'Filename' with SortColNo 2 appends '
            // ORDER BY Filename 2'.
            string s = ErpWeb.Services.Models.InspectionAttachment.ALL(WHERE, PageNo, PageSize) +
           " ORDER BY " + SortType + " " + SortColNo.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var R = await ErpWeb.Services.MyCode.Utils.V(s);
            return DTO.InspectionAttachment(R);
        }
        public static async Task<List<InspectionAttachment>> InspectionAttachmentPageOrdered(string WHERE, int PageNo, int PageSize, string OrderBy)
        {
            // OrderBy is appended directly after the paged select text.
            string s = ErpWeb.Services.Models.InspectionAttachment.ALL(WHERE, PageNo, PageSize) +
            OrderBy;
            var R = await ErpWeb.Services.MyCode.Utils.V(s);
            return DTO.InspectionAttachment(R);
        }
        /// <summary>
        /// S2 holds the key condition and S1 the changed assignments. S3 and S4 are reused as the
        /// new and stored formatted values of each field in turn, and an unequal pair adds
        /// 'column=value' to S1. CreatedBy and CreatedOn are never compared, so they cannot change
        /// here.
        /// </summary>
        public static async Task<List<InspectionAttachment>> UpdateInspectionAttachment(InspectionAttachment InspectionAttachmentModel)
        {

            await BusinessLogic.ValidateBeforePost(InspectionAttachmentModel, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);


            string S1 = "", S2 = "", S3 = "", S4 = "";
            ErpWeb.Services.Models.InspectionAttachment InspectionAttachmentDB;
            // The stored row is loaded before any comparison, so a missing row, stale version or
            // refused permission throws before S1 is built.
            InspectionAttachmentDB = await CRUD.CheckInspectionAttachment(InspectionAttachmentModel);
            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            S2 = S2 + " AND EntryID=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.InspectionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.InspectionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (S3 != S4) S1 = S1 + ", InspectionFK=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.Filename);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.Filename);
            if (S3 != S4) S1 = S1 + ", Filename=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.FileSize.ToString(), true);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.FileSize.ToString(), true);
            if (S3 != S4) S1 = S1 + ", FileSize=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.MimeType);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.MimeType);
            if (S3 != S4) S1 = S1 + ", MimeType=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.Notes);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.Notes);
            if (S3 != S4) S1 = S1 + ", Notes=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.AttachmentType.ToString(), true);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.AttachmentType.ToString(), true);
            if (S3 != S4) S1 = S1 + ", AttachmentType=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.UpdatedBy.ToString(), true);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.UpdatedBy.ToString(), true);
            if (S3 != S4) S1 = S1 + ", UpdatedBy=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InspectionAttachmentModel.UpdatedOn));
            S4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InspectionAttachmentDB.UpdatedOn));
            if (S3 != S4) S1 = S1 + ", UpdatedOn=" + S3;

            S3 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            S4 = ErpWeb.Services.MyCode.Utils.valNull(InspectionAttachmentDB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (S3 != S4) S1 = S1 + ", IsDeleted=" + S3;

            // When no field differs, the method returns null and sends no SQL.
            if (S1 == "")
                return null;

            // S1 loses its leading ', ' and S2 its leading ' AND ', leaving 'EntryID=…'. Any '=,'
            // left by an empty value becomes '=null,'.
            var R = await ErpWeb.Services.MyCode.Utils.K("InspectionAttachment", S1.Substring(2), S2.Substring(5).Replace("=,", "=null,"));
            return DTO.InspectionAttachment(R);
        }
        public static async Task<int> DeleteInspectionAttachment(InspectionAttachment InspectionAttachmentModel)
        {

            await BusinessLogic.ValidateBeforePost(InspectionAttachmentModel, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);


            string S1 = "", S2 = "";
            ErpWeb.Services.Models.InspectionAttachment InspectionAttachmentDB;
            // Called only for its exceptions; the returned row is not used further, and the
            // integer from Utils.M is returned.
            InspectionAttachmentDB = await CRUD.CheckInspectionAttachment(InspectionAttachmentModel);
            S2 = InspectionAttachmentModel.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(S2))
                S2 = "null";
            S1 = S1 + " AND EntryID=" + S2;
            // Substring(5) strips ' AND ', so EntryID 42 becomes the condition 'EntryID=42'.
            S1 = S1.Substring(5).Replace("=,", "=null,");
            var R = await ErpWeb.Services.MyCode.Utils.M("InspectionAttachment", S1);
            return R;
        }
        /// <summary>
        /// Returns the stored row after the version check. When the editor differs from the
        /// creator, an admin Config entry for the editor returns early. So does a missing, inactive
        /// or deleted UserData row. Only an active UserData match leads to the final lookup, which
        /// can throw.
        /// </summary>
        public static async Task<InspectionAttachment> CheckInspectionAttachment(InspectionAttachment InspectionAttachmentModel)
        {
            List<InspectionAttachment> L;

            L = await CRUD.InspectionAttachmentByEntryID(InspectionAttachmentModel.EntryID);
            if (L == null || L.Count != 1)
                throw new Exception("Error: ID Not found, please refresh and try again");
            var InspectionAttachmentDB = L[0];
            if (InspectionAttachmentDB.SysRowVersion != InspectionAttachmentModel.SysRowVersion)
                throw new Exception("Error: Record Changed since loaded, please refresh and try again");
            if (InspectionAttachmentModel.UpdatedBy.HasValue && InspectionAttachmentDB.CreatedBy.HasValue && InspectionAttachmentDB.CreatedBy.Value != InspectionAttachmentModel.UpdatedBy.Value)
            {
                List<Config> CF = await DTO.Config("WHERE IsDeleted=0 AND EntryID=" + InspectionAttachmentModel.UpdatedBy.Value.ToString() + " AND IsAdmin=1");
                // A non-empty Config result for the editor ends the check and returns the stored
                // row.
                if (CF != null && CF.Count > 0)
                    return InspectionAttachmentDB;
                var UD = await DTO.UserData(" WHERE VaultFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND EntryID=" + InspectionAttachmentDB.CreatedBy.Value.ToString() + " AND CollectionPAT=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                // Without a usable UserData row no further restriction applies, so the stored row
                // is returned.
                if (UD == null || UD.Count <= 0 || !UD[0].IsActive || UD[0].IsDeleted)
                    return InspectionAttachmentDB;
                var DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT 1 from UserData where IsDeleted=0 AND EntryID=" + InspectionAttachmentModel.UpdatedBy.Value.ToString()
                    + " And EntityID=" + InspectionAttachmentDB.CreatedBy.Value.ToString() + " AND CollectionPAT='A'", false, "", "");
                // An empty table or a first cell of '0' rejects the change with an ownership
                // message.
                if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    throw new Exception("Item does not belong to the user, Reinitialize and try again");
            }
            return InspectionAttachmentDB;
        }
    }
}
