/*
 * Holds a paged CaseFiling read and the create, update, delete and read members for case filing
 * attachments, each going through the Utils query helpers and the DTO mappers. The insert writes
 * every column in a fixed order, while the update sends only the columns whose text changed. The
 * update and the delete first reload the stored row through the private
 * CaseFilingAttachment(CaseFilingAttachment). That method rejects a missing or changed row and may
 * require the updater to be related to the creator. An update with no differences returns null
 * without calling the database.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using static ErpWeb.Services.MyCode.Utils;

    public partial class CRUD
    {
        /// <summary>
        /// OrderBy is appended verbatim after the paged query, so it must pass IsFilterCondition.
        /// </summary>
        public async static Task<List<CaseFiling>> CaseFiling(string Value, int PageIndex, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new System.Exception("Invalid filter");
            var DR = await (ErpWeb.Services.Models.CaseFiling.ALL(Value, PageIndex, PageSize) + OrderBy).V();
            return DTO.CaseFiling(DR);
        }

        /// <summary>
        /// Builds four strings for every column: Names as ", X", Values as ", v", Pairs as "|X|v"
        /// and SPParams as " AND X = v". Only CaseFilingFK and Filename are added to SPParams.
        /// </summary>
        public async static Task<List<CaseFilingAttachment>> CaseFilingAttachmentPOST(CaseFilingAttachment CaseFilingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CaseFilingAttachment, MyCode.Utils.CrudAction.Create);
            string Names = "";
            string SPParams = "";
            string Val = "";
            string Values = "";
            string Pairs = "";

            Val = valNull((CaseFilingAttachment.CaseFilingFK).ToString(CultureInfo.InvariantCulture), true);
            {
                SPParams = SPParams + " AND CaseFilingFK = " + Val;
                Values = Values + ", " + Val;
                Names += ", CaseFilingFK";
                Pairs = Pairs + "|CaseFilingFK|" + Val;
            }
            Val = valNull(CaseFilingAttachment.Filename);
            {
                SPParams = SPParams + " AND Filename = " + Val;
                Values = Values + ", " + Val;
                Names += ", Filename";
                Pairs = Pairs + "|Filename|" + Val;
            }
            Val = valNull((CaseFilingAttachment.FileSize).ToString(), true);
            {
                Values = Values + ", " + Val;
                Names += ", FileSize";
                Pairs = Pairs + "|FileSize|" + Val;
            }
            Val = valNull(CaseFilingAttachment.MimeType);
            {
                Values = Values + ", " + Val;
                Names += ", MimeType";
                Pairs = Pairs + "|MimeType|" + Val;
            }
            Val = valNull(CaseFilingAttachment.Notes);
            {
                Values = Values + ", " + Val;
                Names += ", Notes";
                Pairs = Pairs + "|Notes|" + Val;
            }
            Val = valNull((CaseFilingAttachment.AttachmentType).ToString(), true);
            {
                Values = Values + ", " + Val;
                Names += ", AttachmentType";
                Pairs = Pairs + "|AttachmentType|" + Val;
            }
            Val = valNull((CaseFilingAttachment.CreatedBy).ToString(), true);
            {
                Values = Values + ", " + Val;
                Names += ", CreatedBy";
                Pairs = Pairs + "|CreatedBy|" + Val;
            }
            Val = valNull((CaseFilingAttachment.CreatedOn).ToDateString());
            {
                Values = Values + ", " + Val;
                Names += ", CreatedOn";
                Pairs = Pairs + "|CreatedOn|" + Val;
            }
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to "null", "null" and "0" on insert,
            // whatever the caller supplied.
            Val = "null";
            {
                Values = Values + ", " + Val;
                Names += ", UpdatedBy";
                Pairs = Pairs + "|UpdatedBy|" + Val;
            }
            Val = "null";
            {
                Values = Values + ", " + Val;
                Names += ", UpdatedOn";
                Pairs = Pairs + "|UpdatedOn|" + Val;
            }
            Val = "0";
            {
                Values = Values + ", " + Val;
                Names += ", IsDeleted";
                Pairs = Pairs + "|IsDeleted|" + Val;
            }
            // The prefixes are stripped before the call. Substring(2) removes ", ", Substring(1)
            // removes "|" and Substring(5) removes " AND ". With key values a and b, SPParams
            // becomes "CaseFilingFK = a AND Filename = b", and every comma left in it is then
            // replaced by "|".
            SqlDataReader DR = await MyCode.Utils.I("sprCaseFilingAttachment", Names.Substring(2), Values.Substring(2), Pairs.Substring(1), SPParams.Substring(5).Replace(",", "|"));
            return DTO.CaseFilingAttachment(DR);
        }

        /// <summary>
        /// The stored row fetched first is the baseline for every comparison. CreatedBy and
        /// CreatedOn are never compared, so they are never changed here.
        /// </summary>
        public async static Task<List<CaseFilingAttachment>> CaseFilingAttachmentPUT(CaseFilingAttachment CaseFilingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CaseFilingAttachment, MyCode.Utils.CrudAction.Edit);
            var SPParams = "";
            var OldData = await CRUD.CaseFilingAttachment(CaseFilingAttachment);
            var oldObj = OldData;
            OldData = null;
            // SPParams becomes ",EntryID = x", and Substring(1) later drops the comma.
            SPParams = SPParams + ",EntryID = " + CaseFilingAttachment.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            string V1 = CaseFilingAttachment.CaseFilingFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            string V2 = oldObj.CaseFilingFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // V1 is reused as the change list: it starts with the CaseFilingFK pair if that field
            // changed, or empty otherwise. Each later changed field appends "|Name|value".
            if (V1 != V2) { V1 = "|CaseFilingFK|" + V1; } else { V1 = ""; }
            string V3 = CaseFilingAttachment.Filename.valNull();
            string V4 = oldObj.Filename.valNull();
            if (V3 != V4) { V1 = V1 + "|Filename|" + V3; }
            V3 = CaseFilingAttachment.FileSize.ToString().valNull(true);
            V4 = oldObj.FileSize.ToString().valNull(true);
            if (V3 != V4) { V1 = V1 + "|FileSize|" + V3; }
            V3 = CaseFilingAttachment.MimeType.valNull();
            V4 = oldObj.MimeType.valNull();
            if (V3 != V4) { V1 = V1 + "|MimeType|" + V3; }
            V3 = CaseFilingAttachment.Notes.valNull();
            V4 = oldObj.Notes.valNull();
            if (V3 != V4) { V1 = V1 + "|Notes|" + V3; }
            V3 = CaseFilingAttachment.AttachmentType.ToString().valNull(true);
            V4 = oldObj.AttachmentType.ToString().valNull(true);
            if (V3 != V4) { V1 = V1 + "|AttachmentType|" + V3; }
            V3 = CaseFilingAttachment.UpdatedBy.ToString().valNull(true);
            V4 = oldObj.UpdatedBy.ToString().valNull(true);
            if (V3 != V4) { V1 = V1 + "|UpdatedBy|" + V3; }
            V3 = CaseFilingAttachment.UpdatedOn.ToDateString().valNull();
            V4 = oldObj.UpdatedOn.ToDateString().valNull();
            if (V3 != V4) { V1 = V1 + "|UpdatedOn|" + V3; }
            V3 = CaseFilingAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            V4 = oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (V3 != V4) { V1 = V1 + "|IsDeleted|" + V3; }

            // An empty V1 means no field differs, and null is returned rather than an empty list.
            if (V1 == "") { return null; }

            // Substring(1) drops the leading "|". For example, if only Notes changed, "|Notes|n"
            // is sent as "Notes|n".
            SqlDataReader DR = await MyCode.Utils.K("sprCaseFilingAttachment", V1.Substring(1), SPParams.Substring(1).Replace(",", "|"));
            return DTO.CaseFilingAttachment(DR);
        }

        /// <summary>
        /// The stored row is loaded only so that a stale or forbidden delete throws. The key is
        /// sent as "EntryID = id", and the count from Utils.M is returned.
        /// </summary>
        public async static Task<int> CaseFilingAttachmentDELETE(CaseFilingAttachment CaseFilingAttachment)
        {
            await BusinessLogic.ValidateBeforePost(CaseFilingAttachment, MyCode.Utils.CrudAction.Delete);
            string SPParams = "";
            var oldObj = await CRUD.CaseFilingAttachment(CaseFilingAttachment);
            string AuditParams = "";
            AuditParams = CaseFilingAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(AuditParams)) { AuditParams = ""; }
            SPParams = SPParams + ",EntryID = " + AuditParams;

            return  await MyCode.Utils.M("sprCaseFilingAttachment", SPParams.Substring(1).Replace(",", "|"));
        }

        /// <summary>
        /// Requires exactly one stored row with a SysRowVersion equal to the caller's. Otherwise it
        /// throws "No Specific Object Found" or "Database Changed".
        /// </summary>
        private async static Task<CaseFilingAttachment> CaseFilingAttachment(CaseFilingAttachment CaseFilingAttachment)
        {
            List<CaseFilingAttachment> d = await CRUD.CaseFilingAttachment(CaseFilingAttachment.EntryID);
            if (d == null || d.Count != 1) { throw new Exception("No Specific Object Found"); }
            CaseFilingAttachment databaseObj = d[0];
            if (databaseObj.SysRowVersion != CaseFilingAttachment.SysRowVersion) { throw new Exception("Database Changed"); }

            // The creator check applies only when UpdatedBy and CreatedBy are both set and differ.
            if (CaseFilingAttachment.UpdatedBy.HasValue && databaseObj.CreatedBy.HasValue && databaseObj.CreatedBy.Value != CaseFilingAttachment.UpdatedBy.Value)
            {
                // A matching active, non-deleted SYSTEM_UPDATE_APPROVAL_LIMIT_DURATION_IN_MINUTE
                // config row for the updater allows the change at once.
                var SystemConfig = await DTO.Config("ConfigName=SYSTEM_UPDATE_APPROVAL_LIMIT_DURATION_IN_MINUTE AND UserEntryID = " + CaseFilingAttachment.UpdatedBy.Value.ToString() + " AND IsActive = 1 AND IsDeleted = 0");
                if (SystemConfig != null && SystemConfig.Count > 0)
                {
                    return databaseObj;
                }
                // Single quotes in the session values are doubled because those values sit inside
                // quoted parameters.
                var UserInfo = await DTO.UserData("sprUserINFO @UserEntryID = '" + GetSessionValue(Sessions.UserEntryID, "").Replace("'", "''") + "',@UserSessionID = '" + GetSessionValue(Sessions.SessionID, "").Replace("'", "''") + "',@SessionID = '" + databaseObj.CreatedBy.Value.ToString() + "',@CaseSensitive = " + 1.ToString() + ",@MatchFullWord = " + 1.ToString());
                // If the creator's user record is missing, inactive or deleted, the change is
                // allowed without the manager lookup.
                if (UserInfo == null || UserInfo.Count == 0 || !UserInfo[0].IsActive || UserInfo[0].IsDeleted) { return databaseObj; }
                DataTable DT = await MyCode.Utils.GetDTAsync("sprUserManagerUserEMPLOYEEEntryID @AuthenticatedUserEntryID = " + CaseFilingAttachment.UpdatedBy.Value.ToString() + ",@UserEntryID = " + databaseObj.CreatedBy.Value.ToString(), false, "", "");
                // The change is refused when the manager lookup returns no table, no rows, or "0"
                // in its first cell.
                if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") { throw new Exception("You are not the creator of the selected object."); }
            }

            return databaseObj;
        }

        /// <summary>
        /// Takes the first page at the default size, with an empty filter.
        /// </summary>
        public async static Task<List<CaseFilingAttachment>> CaseFilingAttachment()
        {
            return DTO.CaseFilingAttachment(await ErpWeb.Services.Models.CaseFilingAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault).V());
        }

        /// <summary>
        /// The private check above relies on this lookup returning exactly one row.
        /// </summary>
        public async static Task<List<CaseFilingAttachment>> CaseFilingAttachment(int EntryID)
        {
            var DR = await ("sprCaseFilingAttachmentSELECT @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)).V();
            return DTO.CaseFilingAttachment(DR);
        }

        /// <summary>
        /// OrderBy is appended after the unpaged query text, so it must pass IsFilterCondition.
        /// </summary>
        public async static Task<List<CaseFilingAttachment>> CaseFilingAttachment(string Value, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new System.Exception("Invalid filter");
            var DR = await (ErpWeb.Services.Models.CaseFilingAttachment.ALL(Value) + OrderBy).V();
            return DTO.CaseFilingAttachment(DR);
        }
    }
}
