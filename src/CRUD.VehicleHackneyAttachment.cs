/*
 * Reads, edits and deletes vehicle hackney attachment rows. It builds SQL text by concatenation,
 * runs it through Utils.V, Utils.K or Utils.M, and maps the returned readers to lists with
 * DTO.VehicleHackneyAttachment. Edit and Delete both run BusinessLogic.ValidateBeforePost and then
 * Update. Update loads the stored row by EntryID and refuses a SysRowVersion mismatch. When the
 * editor is not the creator, it also checks config rows, user data and a company lookup before
 * returning the stored row. Edit compares the incoming object with that stored row and sends only
 * the columns that differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {        
        /// <summary>
        /// Looks up rows by key. The id is formatted with the invariant culture so the digits in
        /// the SQL text do not depend on the server locale. Update relies on this returning exactly
        /// one row.
        /// </summary>
        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment(int EntryID)
        {
            SqlDataReader dr = await Utils.V(sVehicleHackneyAttachment + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleHackneyAttachment(dr);
        }

        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment(string sTop, string sFilterColumn)
        {
            // Accepts either the literal text null, in any case, or an integer, so the value can
            // be appended to the SQL unquoted. For example "10" and "NULL" pass, while "10a"
            // throws.
            if (sTop.ToLower() != "null" && !Int32.TryParse(sTop, out Int32 result))
            {
                throw new Exception("Top is not a number");
            }
            // The column text is capped at 250 characters unless it is null, and it then goes
            // through Utils.SingleQuotesExceptNull before being appended.
            if (sFilterColumn.ToLower() != "null" && sFilterColumn.Length > 250)
            {
                throw new Exception("column name exceed 250 characters");
            }
            SqlDataReader dr = await Utils.V(sVehicleHackneyAttachmentTopWhere + sTop + sWhere + Utils.SingleQuotesExceptNull(sFilterColumn));
            return DTO.VehicleHackneyAttachment(dr);
        }

        /// <summary>
        /// Paged listing that runs the SQL built by the model's ALL method with the caller's
        /// filter, offset and limit, unchanged.
        /// </summary>
        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment(string pFilter, int pOffset, int pLimit)
        {
            SqlDataReader dr = await Utils.V(Models.VehicleHackneyAttachment.ALL(pFilter, pOffset, pLimit));
            return DTO.VehicleHackneyAttachment(dr);
        }

        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment(string pFilter, string pCondition, int pVehicleHackneyFK, int pOffset, int pLimit)
        {
            // Narrows the paged query to attachments of one vehicle hackney by appending sQ, the
            // caller's condition and a foreign-key equality in that order.
            SqlDataReader dr = await Utils.V(Models.VehicleHackneyAttachment.ALL(pFilter, pOffset, pLimit)
                + sQ + pCondition + "zyVehicleHackneyFK=" + pVehicleHackneyFK.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleHackneyAttachment(dr);
        }

        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachmentCustomSQL(string pFilter, int pOffset, int pLimit, string pCustomSQL)
        {
            // The extra SQL must pass IsFilterCondition before it is appended. Otherwise "Invalid
            // filter" is thrown and no query runs.
            if (!IsFilterCondition(pCustomSQL)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.VehicleHackneyAttachment.ALL(pFilter, pOffset, pLimit) + pCustomSQL);
            return DTO.VehicleHackneyAttachment(dr);
        }

        public static async Task<List<VehicleHackneyAttachment>> VehicleHackneyAttachment()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            SqlDataReader dr = await Utils.V(Models.VehicleHackneyAttachment.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleHackneyAttachment(dr);
        }

        /// <summary>
        /// Returns null when no compared column differs from the stored row, so callers must read
        /// null as "nothing changed" rather than as a failure.
        /// </summary>
        public static async Task<List<VehicleHackneyAttachment>> Edit(VehicleHackneyAttachment V)
        {
            await BusinessLogic.ValidateBeforePost(V, Utils.CrudAction.Edit);
            string sWhereClause = @"";
            string SpSET = @"";
            string sOldValue = "";
            string sNewValue = "";
            // Update performs the existence, row-version and ownership checks and hands back the
            // stored row, which is the baseline for the comparisons below. Any failed check throws
            // before anything is written.
            var _x = await CRUD.Update(V);
            var oldVehicleHackneyAttachment = _x;
            // EntryID only builds the key condition. Each condition is prefixed with Utils.sAnd,
            // and the leading five characters are cut off before the call.
            sOldValue = Utils.valNull(V.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhereClause = sWhereClause + Utils.sAnd + "EntryID=" + sOldValue;
            sOldValue = Utils.valNull(V.VehicleHackneyFK.ToString(CultureInfo.InvariantCulture), true);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.VehicleHackneyFK.ToString(CultureInfo.InvariantCulture), true);
            // sOldValue holds the incoming value and sNewValue the stored one, despite the names.
            // A changed column is added with the incoming value. For example, stored FK 7 and sent
            // FK 9 add ", VehicleHackneyFK=9".
            if (sOldValue != sNewValue) SpSET = SpSET + ", VehicleHackneyFK=" + sOldValue;
            sOldValue = Utils.valNull(V.Filename);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.Filename);
            if (sOldValue != sNewValue) SpSET = SpSET + ", Filename=" + sOldValue;
            // Both sides go through the same ToString and valNull call, so the comparison is
            // between identically formatted texts.
            sOldValue = Utils.valNull(V.FileSize.ToString(), true);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.FileSize.ToString(), true);
            if (sOldValue != sNewValue) SpSET = SpSET + ", FileSize=" + sOldValue;
            sOldValue = Utils.valNull(V.MimeType);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.MimeType);
            if (sOldValue != sNewValue) SpSET = SpSET + ", MimeType=" + sOldValue;
            sOldValue = Utils.valNull(V.Notes);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.Notes);
            if (sOldValue != sNewValue) SpSET = SpSET + ", Notes=" + sOldValue;
            sOldValue = Utils.valNull(V.AttachmentType.ToString(), true);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.AttachmentType.ToString(), true);
            if (sOldValue != sNewValue) SpSET = SpSET + ", AttachmentType=" + sOldValue;
            sOldValue = Utils.valNull(V.UpdatedBy.ToString(), true);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.UpdatedBy.ToString(), true);
            if (sOldValue != sNewValue) SpSET = SpSET + ", UpdatedBy=" + sOldValue;
            // Dates are compared as the strings from Utils.ToDateString, so differences the string
            // does not show are not treated as changes.
            sOldValue = Utils.valNull(Utils.ToDateString(V.UpdatedOn));
            sNewValue = Utils.valNull(Utils.ToDateString(oldVehicleHackneyAttachment.UpdatedOn));
            if (sOldValue != sNewValue) SpSET = SpSET + ", UpdatedOn=" + sOldValue;
            sOldValue = Utils.valNull(V.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sNewValue = Utils.valNull(oldVehicleHackneyAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sOldValue != sNewValue) SpSET = SpSET + ", IsDeleted=" + sOldValue;
            // CreatedBy and SysRowVersion are not compared, so they never enter the SET list.
            if (SpSET == "")
            {
                return null;
            }
            // Substring(2) drops the leading ", " from the SET list, and the key condition loses
            // its first five characters with [Where] replaced. The rows returned by Utils.K are
            // mapped back into the result list.
            List<VehicleHackneyAttachment> l = DTO.VehicleHackneyAttachment(await Utils.K("EdiVehicleHackneyAttachment", SpSET.Substring(2),
                    sWhereClause.Substring(5).Replace("[Where]", "Where")));
            return l;
        }

        /// <summary>
        /// Returns the count reported by Utils.M for the condition built from EntryID.
        /// </summary>
        public static async Task<int> Delete(VehicleHackneyAttachment V)
        {
            await BusinessLogic.ValidateBeforePost(V, Utils.CrudAction.Delete);
            string sWhereClause = "";
            string sEntryID = "";
            // Runs the same existence, row-version and ownership checks as Edit, so a stale or
            // foreign row throws before anything is deleted.
            var _x = await CRUD.Update(V);
            var oldVehicleHackneyAttachment = _x;
            sEntryID = V.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sEntryID))
            {
                sEntryID = "null";
            }
            sWhereClause = sWhereClause + Utils.sAnd + "EntryID=" + sEntryID;
            int result = await Utils.M("EdiVehicleHackneyAttachment",
                sWhereClause.Substring(5).Replace("[Where]", "Where"));
            return result;
        }

        public static async Task<VehicleHackneyAttachment> Update(VehicleHackneyAttachment V)
        {
            // Zero rows and several rows for the id are both treated as missing.
            List<VehicleHackneyAttachment> lVehicleHackneyAttachment = await VehicleHackneyAttachment(V.EntryID);
            if (lVehicleHackneyAttachment == null || lVehicleHackneyAttachment.Count != 1 )
                throw new Exception("Data does not exist.");
            var old = lVehicleHackneyAttachment[0];
            // The caller must send back the SysRowVersion it read. Any other value means the row
            // changed since then, and the change is refused.
            if (old.SysRowVersion != V.SysRowVersion)
                throw new Exception("Update conflict on VehicleHackneyAttachment. Dear user, kindly refresh the screen to retrieve back the latest data. Thank you.");
            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. If either is null, or the same user edits, the stored row is returned
            // directly.
            if (V.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != V.UpdatedBy.Value)
            {
                List<Config> lConfig = await DTO.Config(sConfig + V.UpdatedBy.Value.ToString() + sConfig2);
                // Any config row for the updating user skips all remaining checks. The creator is
                // looked up with the session values only when no config row is found.
                if (lConfig == null || lConfig.Count == 0)
                {
                    List<UserData> lstUserData = await DTO.UserData(sUserData +
                        Utils.GetSessionValue(Sessions.UserEntryID) +
                        sUserData_AnotherID +
                        Utils.GetSessionValue(Sessions.SessionID) +
                        sUserData_AnotherID2 + old.CreatedBy.Value.ToString() + sUserData3 + "1" + sUserData4 + "1");
                    // If the creator's user row is missing, inactive or deleted, no company lookup
                    // is made and the change is allowed.
                    if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(sUserHrisComp + V.UpdatedBy.Value.ToString() + sUserHrisComp_AnotherID +
                            old.CreatedBy.Value.ToString() + sUserHrisComp_AnotherID2, false);
                        // The lookup must return a table whose first cell is not "0". A null
                        // table, no rows, or "0" all throw the sSameDept message.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(sSameDept);
                        }
                        dt = null;
                    }
                    lstUserData = null;
                }
                lConfig = null;
            }
            // Returns the stored row, not the incoming one, because Edit and Delete use it as the
            // old values.
            return old;
        }
    }
}
