/*
 * Reads, creates, edits and deletes NoncorporateWorkHistoryAttachmentType rows, and reads pages of
 * NoncorporateWorkHistoryAttachment rows. Each method builds SQL text, passes it to a Utils
 * helper, and lets DTO turn the returned reader into a model list. Create, edit and delete first
 * call BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then call
 * CheckBeforeChange, which reloads the row by EntryID, compares SysRowVersion and may require a
 * permission before anything is written. Edit sends only the columns whose text differs from the
 * stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default page (Utils.PageNumberDefault, Utils.PageSizeDefault) of the model's
        /// ALL query, with an empty search text.
        /// </summary>
        public static async Task<List<NoncorporateWorkHistoryAttachmentType>> NoncorporateWorkHistoryAttachmentType()
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.NoncorporateWorkHistoryAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateWorkHistoryAttachmentType(sdr);
        }

        /// <summary>
        /// The id is formatted with the invariant culture, so its digits in the SQL text don't
        /// depend on the server locale. CheckBeforeChange needs this to return exactly one row.
        /// </summary>
        public static async Task<List<NoncorporateWorkHistoryAttachmentType>> NoncorporateWorkHistoryAttachmentType(int EntryID)
        {
            SqlDataReader sdr = await Utils.V("Select * From NoncorporateWorkHistoryAttachmentType Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateWorkHistoryAttachmentType(sdr);
        }

        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(string SearchText, int PageNo, int Rows, string Filter)
        {
            // Filter is appended verbatim after the ALL text, so it must pass IsFilterCondition;
            // otherwise this throws before any query is sent.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.NoncorporateWorkHistoryAttachment.ALL(SearchText, PageNo, Rows) + Filter);
            return DTO.NoncorporateWorkHistoryAttachment(sdr);
        }

        public static async Task<List<NoncorporateWorkHistoryAttachmentType>> NoncorporateWorkHistoryAttachmentTypeCreate(NoncorporateWorkHistoryAttachmentType _NoncorporateWorkHistoryAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_NoncorporateWorkHistoryAttachmentType, Utils.CrudAction.Create);

            // Four strings are built side by side. Columns holds the column list, sIn the value
            // list, sUp the "col = value" list, and _Values the " AND col = value" condition. Each
            // starts with a separator that the Utils.I call strips.
            string Columns = "";
            string _Values = "";
            string s = "";
            string sUp = "";
            string sIn = "";
            // Only the name is added to _Values, so the condition passed to Utils.I is built from
            // the name alone.
            s = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.NoncorporateWorkHistoryAttachmentTypeName); _Values += " AND NoncorporateWorkHistoryAttachmentTypeName = " + s; sUp += ", NoncorporateWorkHistoryAttachmentTypeName = " + s; Columns += ", NoncorporateWorkHistoryAttachmentTypeName"; sIn += "," + s;
            s = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); sUp += ", IsRequired = " + s; Columns += ", IsRequired"; sIn += "," + s + "";
            s = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.CreatedBy.ToString(), true); sUp += ", CreatedBy = " + s; Columns += ", CreatedBy"; sIn += "," + s + "";
            s = Utils.valNull(Utils.ToDateString(_NoncorporateWorkHistoryAttachmentType.CreatedOn)); sUp += ", CreatedOn = " + s; Columns += ", CreatedOn"; sIn += "," + s + "";
            // UpdatedBy and UpdatedOn are always written as null, and IsDeleted as 0, whatever the
            // caller set on the object.
            s = "null"; sUp += ", UpdatedBy = " + s; Columns += ", UpdatedBy"; sIn += "," + s + "";
            s = "null"; sUp += ", UpdatedOn = " + s; Columns += ", UpdatedOn"; sIn += "," + s + "";
            s = "0"; sUp += ", IsDeleted = " + s; Columns += ", IsDeleted"; sIn += "," + s + "";
            // The Substring calls drop the leading separators: two characters for ", " and one for
            // ",". The five-character " AND " is dropped from _Values, so " AND Name = x" becomes
            // "Name = x".
            SqlDataReader sdr = await Utils.I("NoncorporateWorkHistoryAttachmentType", Columns.Substring(2), sIn.Substring(1), sUp.Substring(2), _Values.Substring(5).Replace(",null", ""));
            return DTO.NoncorporateWorkHistoryAttachmentType(sdr);
        }

        /// <summary>
        /// Edit overload, told apart from the read overloads by its parameter type. It compares
        /// each editable field's formatted text with the stored row and collects only the
        /// differences in Items.
        /// </summary>
        public static async Task<List<NoncorporateWorkHistoryAttachmentType>> NoncorporateWorkHistoryAttachmentType(NoncorporateWorkHistoryAttachmentType _NoncorporateWorkHistoryAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(_NoncorporateWorkHistoryAttachmentType, Utils.CrudAction.Edit);

            string Columns = "";
            string Items = "";
            string s = "";
            string old = "";
            string _new = "";

            // newR ends up holding the stored row returned by CheckBeforeChange. That call throws
            // when the row is missing, stale or not permitted.
            NoncorporateWorkHistoryAttachmentType oldR = await CheckBeforeChange(_NoncorporateWorkHistoryAttachmentType);
            NoncorporateWorkHistoryAttachmentType newR = oldR;
            oldR = null;

            // Columns becomes the key condition, e.g. ", EntryID = 7", which Substring(2) later
            // trims to "EntryID = 7".
            s = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", EntryID = " + s;
            s = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.NoncorporateWorkHistoryAttachmentTypeName); old = Utils.valNull(newR.NoncorporateWorkHistoryAttachmentTypeName); if (s != old) Items += ", NoncorporateWorkHistoryAttachmentTypeName = " + s;
            // From here on, old holds the incoming value and _new holds the stored one. When they
            // differ, the incoming value is written.
            old = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); _new = Utils.valNull(newR.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (old != _new) Items += ", IsRequired = " + old;
            old = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.UpdatedBy.ToString(), true); _new = Utils.valNull(newR.UpdatedBy.ToString(), true); if (old != _new) Items += ", UpdatedBy = " + old;
            old = Utils.valNull(Utils.ToDateString(_NoncorporateWorkHistoryAttachmentType.UpdatedOn)); _new = Utils.valNull(Utils.ToDateString(newR.UpdatedOn)); if (old != _new) Items += ", UpdatedOn = " + old;
            old = Utils.valNull(_NoncorporateWorkHistoryAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); _new = Utils.valNull(newR.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (old != _new) Items += ", IsDeleted = " + old;
            // Returns null, not an empty list, when no field differs. CreatedBy and CreatedOn are
            // never compared, so an edit cannot change them.
            if (Items == "") return null;
            SqlDataReader sdr = await Utils.K("NoncorporateWorkHistoryAttachmentType", Items.Substring(2), Columns.Substring(2).Replace(",null", ""));
            return DTO.NoncorporateWorkHistoryAttachmentType(sdr);
        }

        public static async Task<int> NoncorporateWorkHistoryAttachmentTypeDelete(NoncorporateWorkHistoryAttachmentType _NoncorporateWorkHistoryAttachmentType)
        {
            // The reloaded row is only needed for CheckBeforeChange's checks: a missing, stale or
            // unpermitted row throws before Utils.M is called.
            await BusinessLogic.ValidateBeforePost(_NoncorporateWorkHistoryAttachmentType, Utils.CrudAction.Delete);

            string Columns = "";
            string s = "";
            NoncorporateWorkHistoryAttachmentType oldR = await CheckBeforeChange(_NoncorporateWorkHistoryAttachmentType);
            NoncorporateWorkHistoryAttachmentType newR = oldR;
            oldR = null;

            s = _NoncorporateWorkHistoryAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = "null";
            Columns += ", EntryID = " + s;
            return await Utils.M("NoncorporateWorkHistoryAttachmentType", Columns.Substring(2).Replace(",null", ""));
        }

        /// <summary>
        /// Reloads the row through NoncorporateWorkHistoryAttachmentType(int) and throws unless
        /// exactly one row comes back. If the caller's SysRowVersion differs from the stored one,
        /// the caller's copy is stale and this throws.
        /// </summary>
        private static async Task<NoncorporateWorkHistoryAttachmentType> CheckBeforeChange(NoncorporateWorkHistoryAttachmentType _NoncorporateWorkHistoryAttachmentType)
        {
            List<NoncorporateWorkHistoryAttachmentType> rows = await NoncorporateWorkHistoryAttachmentType(_NoncorporateWorkHistoryAttachmentType.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Record not found.");
            NoncorporateWorkHistoryAttachmentType current = rows[0];
            if (current.SysRowVersion != _NoncorporateWorkHistoryAttachmentType.SysRowVersion) throw new Exception("Record was changed by another user.");

            // The permission path runs only when both ids are set and the updater is not the
            // creator. For example, UpdatedBy 5 and CreatedBy 9 enter the block, while 9 and 9
            // skip it.
            if (_NoncorporateWorkHistoryAttachmentType.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != _NoncorporateWorkHistoryAttachmentType.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" And IsDeleted = 0 And ConfigID = " + _NoncorporateWorkHistoryAttachmentType.UpdatedBy.Value.ToString() + " ");
                // A Config row whose ConfigID equals the updater's id allows the change with no
                // further checks.
                if (config != null && config.Count > 0) return current;

                List<UserData> user = await DTO.UserData(" And IsDeleted = 0 And EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " And SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " And UserDataID = "
                                + current.CreatedBy.Value.ToString() + " And UserDataTypeID = " + 1 + " And UserRegSourceID = " + 1);
                // If the session user lookup finds no active, undeleted row, nothing throws and
                // the stored row is returned.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select Permission From UserIndex Where IsActive = 1 And IsDeleted = 0 And EntryID = "
                                    + _NoncorporateWorkHistoryAttachmentType.UpdatedBy.Value.ToString() + " And CreatedBy = " + current.CreatedBy.Value.ToString() + " ", false, "", "");
                    // Throws when no UserIndex row links updater and creator, or when its first
                    // column reads "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record.");
                }
            }
            return current;
        }
    }
}
