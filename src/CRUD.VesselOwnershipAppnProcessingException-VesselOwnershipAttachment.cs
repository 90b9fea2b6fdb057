/*
 * Partial CRUD members that page processing exceptions and read, insert, update and remove vessel
 * ownership attachments, using plain SQL text built in place. INSERT, UPDATE and DELETE each start
 * with BusinessLogic.ValidateBeforePost for their CrudAction. UPDATE and DELETE then call
 * LoadForChange, which throws unless the record exists, its SysRowVersion matches and the caller
 * may change another user's record. The writers pass their strings to Utils.I, Utils.K or Utils.M,
 * and the readers are mapped through DTO.VesselOwnershipAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(string Search, int Page, int Rows, string OrderBy)
        {
            // OrderBy is appended to the paged ALL query only after IsFilterCondition accepts it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.VesselOwnershipAppnProcessingException(await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingException.ALL(Search, Page, Rows) + OrderBy));
        }

        public static async Task<List<VesselOwnershipAttachment>> VesselOwnershipAttachment()
        {
            return DTO.VesselOwnershipAttachment(await Utils.V(ErpWeb.Services.Models.VesselOwnershipAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<VesselOwnershipAttachment>> VesselOwnershipAttachment(int EntryID)
        {
            // Runs the VesselOwnershipAttachment_S procedure with the id in invariant format.
            return DTO.VesselOwnershipAttachment(await Utils.V("exec VesselOwnershipAttachment_S " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns the stored record after three gates: exactly one row for the id, a matching
        /// SysRowVersion, and, when the updater differs from the creator, either an EditAllRecords
        /// config row for the updater or a CanEditFor result other than "0". The CanEditFor check
        /// runs only when the creator's UserData row exists and is active and undeleted; otherwise
        /// the record is returned.
        /// </summary>
        private static async Task<VesselOwnershipAttachment> LoadForChange(VesselOwnershipAttachment Input)
        {
            var EI = await VesselOwnershipAttachment(Input.EntryID);
            if (EI == null || EI.Count != 1) throw new Exception("The record could not be found.");
            var UI = EI[0];
            if (UI.SysRowVersion != Input.SysRowVersion) throw new Exception("The record was changed by another user.");
            if (Input.UpdatedBy.HasValue && UI.CreatedBy.HasValue && UI.CreatedBy.Value != Input.UpdatedBy.Value)
            {
                var Settings = await DTO.Config("where UserFK=" + Input.UpdatedBy.Value.ToString() + " and ConfigKey='EditAllRecords'");
                if (Settings != null && Settings.Count > 0) return UI;
                // Passes the session user and session id, each defaulting to "null", and asks for
                // one row of the creator's user data with @Page=1 and @Rows=1.
                var Users = await DTO.UserData("exec UserData_S @CUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @CSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + UI.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @Rows=" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // No row, or a first cell of "0", denies the change.
                    var DT = await Utils.GetDTAsync("select dbo.CanEditFor(" + Input.UpdatedBy.Value.ToString() + ", " + UI.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record.");
                }
            }
            return UI;
        }

        public static async Task<List<VesselOwnershipAttachment>> INSERT(VesselOwnershipAttachment Input)
        {

            await BusinessLogic.ValidateBeforePost(Input, Utils.CrudAction.Create);
            var SPName = "";
            var Columns = "";
            var Values = "";
            var Edits = "";
            string V;
            // SPName collects the match condition from VesselOwnershipFK and Filename only, while
            // Columns, Values and Edits collect every column, each fragment with a leading
            // separator.
            V = Utils.valNull(Input.VesselOwnershipFK.ToString(CultureInfo.InvariantCulture), true);
            SPName += $@" and VesselOwnershipFK={V}";
            Columns += ", VesselOwnershipFK"; Values += $@", {V}"; Edits += $@", VesselOwnershipFK={V}";
            V = Utils.valNull(Input.Filename);
            SPName += $@" and Filename={V}";
            Columns += ", Filename"; Values += $@", {V}"; Edits += $@", Filename={V}";
            V = Utils.valNull(Input.FileSize.ToString(), true);
            Columns += ", FileSize"; Values += $@", {V}"; Edits += $@", FileSize={V}";
            V = Utils.valNull(Input.MimeType);
            Columns += ", MimeType"; Values += $@", {V}"; Edits += $@", MimeType={V}";
            V = Utils.valNull(Input.Notes);
            Columns += ", Notes"; Values += $@", {V}"; Edits += $@", Notes={V}";
            V = Utils.valNull(Input.AttachmentType.ToString(), true);
            Columns += ", AttachmentType"; Values += $@", {V}"; Edits += $@", AttachmentType={V}";
            V = Utils.valNull(Input.CreatedBy.ToString(), true);
            Columns += ", CreatedBy"; Values += $@", {V}"; Edits += $@", CreatedBy={V}";
            V = Utils.valNull(Utils.ToDateString(Input.CreatedOn));
            Columns += ", CreatedOn"; Values += $@", {V}"; Edits += $@", CreatedOn={V}";
            // UpdatedBy and UpdatedOn start as null and IsDeleted as 0, whatever the input holds.
            V = "null";
            Columns += ", UpdatedBy"; Values += $@", {V}"; Edits += $@", UpdatedBy={V}";
            V = "null";
            Columns += ", UpdatedOn"; Values += $@", {V}"; Edits += $@", UpdatedOn={V}";
            V = "0"; 
            Columns += ", IsDeleted"; Values += $@", {V}"; Edits += $@", IsDeleted={V}";
            // Substring(2) removes the leading ", " and Substring(5) the leading " and ", then
            // every "@" becomes "@C". Example: with V values 12 and 'a.pdf', SPName " and
            // VesselOwnershipFK=12 and Filename='a.pdf'" becomes "VesselOwnershipFK=12 and
            // Filename='a.pdf'".
            return DTO.VesselOwnershipAttachment(await Utils.I(@"VesselOwnershipAttachment", Columns.Substring(2), Values.Substring(2), Edits.Substring(2), SPName.Substring(5).Replace(@"@", @"@C")));
        }

        public static async Task<List<VesselOwnershipAttachment>> UPDATE(VesselOwnershipAttachment Input)
        {
            await BusinessLogic.ValidateBeforePost(Input, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
           
                var Edits = "";
                var SPName = "";
                var V = "";
                var V2 = "";
                // LoadForChange supplies the stored values to compare against and throws before
                // any edit if the record is missing, stale or not editable by the caller.
                var UI = await LoadForChange(Input);
                V = Utils.valNull(Input.EntryID.ToString(CultureInfo.InvariantCulture), true);
                SPName += $@" and EntryID={V}";
                // Each field is normalized with valNull on both sides and only the differing ones
                // are added to Edits; CreatedBy and CreatedOn are not compared, so this method
                // never changes them.
                V = Utils.valNull(Input.VesselOwnershipFK.ToString(CultureInfo.InvariantCulture), true);
                V2 = Utils.valNull(UI.VesselOwnershipFK.ToString(CultureInfo.InvariantCulture), true);
                if (V != V2) Edits += $@", VesselOwnershipFK={V}";
                V = Utils.valNull(Input.Filename);
                V2 = Utils.valNull(UI.Filename);
                if (V != V2) Edits += $@", Filename={V}";
                V = Utils.valNull(Input.FileSize.ToString(), true);
                V2 = Utils.valNull(UI.FileSize.ToString(), true);
                if (V != V2) Edits += $@", FileSize={V}";
                V = Utils.valNull(Input.MimeType);
                V2 = Utils.valNull(UI.MimeType);
                if (V != V2) Edits += $@", MimeType={V}";
                V = Utils.valNull(Input.Notes);
                V2 = Utils.valNull(UI.Notes);
                if (V != V2) Edits += $@", Notes={V}";
                V = Utils.valNull(Input.AttachmentType.ToString(), true);
                V2 = Utils.valNull(UI.AttachmentType.ToString(), true);
                if (V != V2) Edits += $@", AttachmentType={V}";
                V = Utils.valNull(Input.UpdatedBy.ToString(), true);
                V2 = Utils.valNull(UI.UpdatedBy.ToString(), true);
                if (V != V2) Edits += $@", UpdatedBy={V}";
                V = Utils.valNull(Utils.ToDateString(Input.UpdatedOn));
                V2 = Utils.valNull(Utils.ToDateString(UI.UpdatedOn));
                if (V != V2) Edits += $@", UpdatedOn={V}";
                V = Utils.valNull(Input.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                V2 = Utils.valNull(UI.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (V != V2) Edits += $@", IsDeleted={V}";
                // With no differences, Edits stays empty and the method returns null instead of
                // calling Utils.K. Example: if only Notes changed, Edits is ", Notes=..." and
                // Substring(2) leaves "Notes=...".
                if (Edits == "") return null; return DTO.VesselOwnershipAttachment(await Utils.K(@"VesselOwnershipAttachment", Edits.Substring(2), SPName.Substring(5).Replace(@"@", @"@C")));
            
        }

        public static async Task<int> DELETE(VesselOwnershipAttachment Input)
        {
            await BusinessLogic.ValidateBeforePost(Input, Utils.CrudAction.Delete);
            
                var SPName = "";
                string EntryID;
                // LoadForChange throws first if the record is missing, stale or not editable by
                // the caller.
                var UI = await LoadForChange(Input);
                EntryID = Input.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
                SPName += $@" and EntryID={EntryID}";
                // Utils.M receives the table name and the EntryID condition, and its int result is
                // returned.
                UI = null; return await Utils.M("VesselOwnershipAttachment", SPName.Substring(5).Replace(@"@", @"@C"));
            
        }
    }
}
