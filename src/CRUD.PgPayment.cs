/*
 * Edits, deletes and reads PgPayment rows. Edit and Delete validate through BusinessLogic, then
 * call CheckOriginalRecord. It reloads the row through the PgPayment(int) overload, rejects a
 * changed SysRowVersion, and runs admin, creator-status and approval checks when someone other
 * than the creator saves. Edit compares every column with the stored copy and sends only the
 * changed ones to Utils.K, returning null when nothing changed. The read overloads pass either the
 * model's ALL builder text or a procedure call with an id or a length-checked string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes only the columns that differ from the stored row, and returns null when none
        /// differ.
        /// </summary>
        public static async Task<List<PgPayment>> Edit(PgPayment DataToSave)
        {
            await BusinessLogic.ValidateBeforePost(DataToSave, Utils.CrudAction.Edit);

            string up_sql = "";
            string note = "";
            string oldString;
            string newString;
            // CheckOriginalRecord throws on a missing, stale or unauthorised record. Its result is
            // the baseline for every comparison below.
            PgPayment OriginalRecord = await CheckOriginalRecord(DataToSave);
            newString = DataToSave.EntryID.ToString(CultureInfo.InvariantCulture); oldString = Utils.valNull(newString, true); note = note + "\nEntryID: to " + oldString;
            // In these lines oldString holds the incoming value and newString the stored one. When
            // stored Status is "A" and "B" is sent, ", Status = " plus valNull("B") is appended.
            oldString = Utils.valNull(DataToSave.Id); newString = Utils.valNull(OriginalRecord.Id); if (oldString != newString) up_sql = up_sql + ", Id = " + oldString;
            oldString = Utils.valNull(DataToSave.ActionId); newString = Utils.valNull(OriginalRecord.ActionId); if (oldString != newString) up_sql = up_sql + ", ActionId = " + oldString;
            // Both sides are formatted with the invariant culture, so 12.5 compares as "12.5"
            // whatever the thread culture, and a locale comma cannot cause a false difference.
            newString = DataToSave.Amount.ToString(CultureInfo.InvariantCulture); oldString = Utils.valNull(newString, true);
            newString = OriginalRecord.Amount.ToString(CultureInfo.InvariantCulture); newString = Utils.valNull(newString, true);
            if (oldString != newString) up_sql = up_sql + ", Amount = " + oldString;
            newString = DataToSave.CurrencyFK.ToString(CultureInfo.InvariantCulture); oldString = Utils.valNull(newString, true);
            newString = OriginalRecord.CurrencyFK.ToString(CultureInfo.InvariantCulture); newString = Utils.valNull(newString, true);
            if (oldString != newString) up_sql = up_sql + ", CurrencyFK = " + oldString;
            newString = DataToSave.IsApproved.ToString(CultureInfo.InvariantCulture); oldString = Utils.valNull(newString, true);
            newString = OriginalRecord.IsApproved.ToString(CultureInfo.InvariantCulture); newString = Utils.valNull(newString, true);
            if (oldString != newString) up_sql = up_sql + ", IsApproved = " + oldString;
            oldString = Utils.valNull(DataToSave.Status); newString = Utils.valNull(OriginalRecord.Status); if (oldString != newString) up_sql = up_sql + ", Status = " + oldString;
            oldString = Utils.valNull(DataToSave.AuthCode.ToString(), true); newString = Utils.valNull(OriginalRecord.AuthCode.ToString(), true); if (oldString != newString) up_sql = up_sql + ", AuthCode = " + oldString;
            oldString = Utils.valNull(DataToSave.ResponseCode.ToString(), true); newString = Utils.valNull(OriginalRecord.ResponseCode.ToString(), true); if (oldString != newString) up_sql = up_sql + ", ResponseCode = " + oldString;
            oldString = Utils.valNull(DataToSave.ResponseSummary); newString = Utils.valNull(OriginalRecord.ResponseSummary); if (oldString != newString) up_sql = up_sql + ", ResponseSummary = " + oldString;
            oldString = Utils.valNull(DataToSave.ThreeDS); newString = Utils.valNull(OriginalRecord.ThreeDS); if (oldString != newString) up_sql = up_sql + ", ThreeDS = " + oldString;
            newString = DataToSave.IsFlagged.ToString(CultureInfo.InvariantCulture); oldString = Utils.valNull(newString, true);
            newString = OriginalRecord.IsFlagged.ToString(CultureInfo.InvariantCulture); newString = Utils.valNull(newString, true);
            if (oldString != newString) up_sql = up_sql + ", IsFlagged = " + oldString;
            oldString = Utils.valNull(DataToSave.PgSourceFK.ToString(), true); newString = Utils.valNull(OriginalRecord.PgSourceFK.ToString(), true); if (oldString != newString) up_sql = up_sql + ", PgSourceFK = " + oldString;
            oldString = Utils.valNull(Utils.ToDateString(DataToSave.ProcessedOn)); newString = Utils.valNull(Utils.ToDateString(OriginalRecord.ProcessedOn)); if (oldString != newString) up_sql = up_sql + ", ProcessedOn = " + oldString;
            oldString = Utils.valNull(DataToSave.Reference); newString = Utils.valNull(OriginalRecord.Reference); if (oldString != newString) up_sql = up_sql + ", Reference = " + oldString;
            oldString = Utils.valNull(DataToSave.PgProcessingFK.ToString(), true); newString = Utils.valNull(OriginalRecord.PgProcessingFK.ToString(), true); if (oldString != newString) up_sql = up_sql + ", PgProcessingFK = " + oldString;
            oldString = Utils.valNull(DataToSave.Eci.ToString(), true); newString = Utils.valNull(OriginalRecord.Eci.ToString(), true); if (oldString != newString) up_sql = up_sql + ", Eci = " + oldString;
            oldString = Utils.valNull(DataToSave.SchemeId); newString = Utils.valNull(OriginalRecord.SchemeId); if (oldString != newString) up_sql = up_sql + ", SchemeId = " + oldString;
            oldString = Utils.valNull(DataToSave.PgLinksFK.ToString(), true); newString = Utils.valNull(OriginalRecord.PgLinksFK.ToString(), true); if (oldString != newString) up_sql = up_sql + ", PgLinksFK = " + oldString;
            // UpdatedBy and UpdatedOn are compared and written. CreatedBy and CreatedOn never are,
            // so Edit leaves the creation fields as stored.
            oldString = Utils.valNull(DataToSave.UpdatedBy.ToString(), true); newString = Utils.valNull(OriginalRecord.UpdatedBy.ToString(), true); if (oldString != newString) up_sql = up_sql + ", UpdatedBy = " + oldString;
            oldString = Utils.valNull(Utils.ToDateString(DataToSave.UpdatedOn)); newString = Utils.valNull(Utils.ToDateString(OriginalRecord.UpdatedOn)); if (oldString != newString) up_sql = up_sql + ", UpdatedOn = " + oldString;
            newString = DataToSave.IsDeleted.ToString(CultureInfo.InvariantCulture); oldString = Utils.valNull(newString, true);
            newString = OriginalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture); newString = Utils.valNull(newString, true);
            if (oldString != newString) up_sql = up_sql + ", IsDeleted = " + oldString;
            // No differing column means no statement is sent and the caller gets null.
            if (up_sql == "")
                return null;

            // Substring(2) drops the leading ", " of the first assignment.
            return DTO.PgPayment(await Utils.K(
            "PgPayment", up_sql.Substring(2), note.Substring(5).Replace("\n", "<br/>")));
        }

        /// <summary>
        /// Deletes a PgPayment row and returns the int from Utils.M. CheckOriginalRecord runs only
        /// for its checks; its returned record is not used.
        /// </summary>
        public static async Task<int> Delete(PgPayment DataToSave)
        {
            await BusinessLogic.ValidateBeforePost(DataToSave, Utils.CrudAction.Delete);
            string note = "";
            string newString;
            PgPayment OriginalRecord = await CheckOriginalRecord(DataToSave);

            newString = DataToSave.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newString)) { newString = "null"; }
            note = note + "\nEntryID: to " + newString;

            return await Utils.M("PgPayment", note.Substring(5).Replace("\n", "<br/>"));
        }

        /// <summary>
        /// Public, so other code can reuse the same contract: it returns the stored copy or throws.
        /// </summary>
        public static async Task<PgPayment> CheckOriginalRecord(PgPayment DataToSave)
        {
            List<PgPayment> OriginalRecord = (await PgPayment(DataToSave.EntryID));
            // A null list or any count other than one throws "Record doesn't exist".
            if (OriginalRecord == null || OriginalRecord.Count != 1)
                throw new Exception("Record doesn't exist");
            PgPayment Original = OriginalRecord[0];
            // A SysRowVersion mismatch throws, so stale edits and deletes fail before any
            // permission lookup.
            if (Original.SysRowVersion != DataToSave.SysRowVersion)
                throw new Exception("Cannot save.\r\nRecord has changed since you first opened it");

            // The permission branch runs only when both ids have values and differ. A creator
            // saving their own row skips it.
            if (DataToSave.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != DataToSave.UpdatedBy.Value)
            {
                // Any returned AdminMode Config entry for the editor allows the change without
                // further lookups.
                List<Config> AdminMode = await DTO.Config("{\"UserID\":" + DataToSave.UpdatedBy.Value.ToString() + ",\"Retkey\":\"AdminMode\"}");
                if (AdminMode == null || AdminMode.Count == 0)
                {
                    // Missing session values are inserted as the literal text null.
                    List<UserData> crudUserlist = await DTO.UserData("{\"EntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ",\"Key\":\"" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "\",\"this\":{\"EntryID\":" + Original.CreatedBy.Value.ToString()
                    + ",\"TotalSeconds\":" + 1.ToString()
                     + ",\"Duration\":" + 1.ToString()
                  );
                    // A creator record that is missing, inactive or deleted lets the change
                    // through without the approval call.
                    if (crudUserlist != null && crudUserlist.Count > 0 && crudUserlist[0].IsActive && !crudUserlist[0].IsDeleted)
                    {
                        // dbo.propManager receives the editor id, then the creator id. No row, or
                        // a first cell other than "1", throws.
                        DataTable propManager = await Utils.GetDTAsync("select dbo.propManager(" + DataToSave.UpdatedBy.Value.ToString() + "," + Original.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (propManager == null || propManager.Rows.Count == 0 || propManager.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("Cannot save.\nYou don't have permission to make this change");
                        }
                        propManager = null;
                    }
                    crudUserlist = null;
                }
                AdminMode = null;
            }
            // Edit compares against this stored record.
            return Original;
        }

        /// <summary>
        /// Loads the first page with no filter, using the default page number and size from Utils.
        /// </summary>
        public static async Task<List<PgPayment>> PgPayment()
        {
            return DTO.PgPayment(await Utils.V(ErpWeb.Services.Models.PgPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<PgPayment>> PgPayment(int ID)
        {
            // ID is formatted with the invariant culture, so the procedure call gets plain digits.
            // CheckOriginalRecord expects exactly one row back.
            return DTO.PgPayment(await Utils.V("PgPayment_Get " + ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PgPayment>> PgPayment(string newRecord)
        {
            // The literal "null", in any letter case, is exempt from the 150-character limit. Any
            // other longer value throws. A null argument throws at ToLower.
            if (newRecord.ToLower() != "null" && newRecord.Length > 150)
                throw new Exception("Value is too long");
            return DTO.PgPayment(await Utils.V("PgPayment_New " + Utils.SingleQuotesExceptNull(newRecord)));
        }

        public static async Task<List<PgPayment>> PgPayment(string comboFilter, int MaxRows, int Skip)
        {
            // comboFilter, MaxRows and Skip are passed positionally as the three arguments of the
            // model's ALL builder.
            return DTO.PgPayment(await Utils.V(ErpWeb.Services.Models.PgPayment.ALL(comboFilter, MaxRows, Skip)));
        }
    }
}
