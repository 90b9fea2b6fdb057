/*
 * Reads, updates and deletes hotel amenity maintenance records. Reads build text from
 * HotelAmenityMtce.ALL or call the HotelAmenityMtceByAmenity procedure, pass it to
 * Utils.GetDataReaderAsync and map the reader with DTO.HotelAmenityMtce. Update and delete first
 * await BusinessLogic.ValidateBeforePost, then HotelAmenityMtceCheck. That check reloads the
 * stored row, rejects a stale SysRowVersion and tests whether an editor other than the creator may
 * change it. Update sends only the changed fields, as Field=value pairs, to Utils.K and returns
 * null when nothing changed. Delete sends the EntryID to Utils.M and returns its result.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Find all HotelAmenityMtce records
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce()
        {
            var Dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.HotelAmenityMtce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelAmenityMtce(Dr);
        }

        // Find one HotelAmenityMtce record
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(int EntryID)
        {
            // ALL is called with page 0 and size 0, and a WHERE on HotelAmenityMtce.EntryID is
            // appended.
            var Dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.HotelAmenityMtce.ALL("", 0, 0) + " WHERE HotelAmenityMtce.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelAmenityMtce(Dr);
        }

        // Find the HotelAmenityMtce records of an amenity and a maintenance date
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(string HotelAmenityFK, string MaintenanceDate)
        {
            int AmenityFK;
            DateTime Date;
            // The text "0" skips parsing. Otherwise each value must parse as an int or a DateTime.
            // The original text, not the parsed value, is what gets inserted after the parameter
            // names, without quotes.
            if (HotelAmenityFK.ToLower() != "0" && !int.TryParse(HotelAmenityFK, out AmenityFK)) throw new Exception("Invalid HotelAmenityFK");
            if (MaintenanceDate.ToLower() != "0" && !DateTime.TryParse(MaintenanceDate, out Date)) throw new Exception("Invalid MaintenanceDate");

            var Dr = await Utils.GetDataReaderAsync("EXEC HotelAmenityMtceByAmenity @HotelAmenityFK=" + HotelAmenityFK + ", @MaintenanceDate=" + MaintenanceDate);
            return DTO.HotelAmenityMtce(Dr);
        }

        // Find a range of HotelAmenityMtce records
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(string Filter, string SortField, int SortOrder, int PageSize, int Page)
        {
            // SortField keeps only word characters, dots and square brackets, and null becomes
            // empty. SortOrder is appended as a number; for example, Notes and 1 give " ORDER BY
            // Notes 1".
            SortField = Regex.Replace(SortField ?? "", @"[^\w\.\[\]]", "");
            var Dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.HotelAmenityMtce.ALL(Filter, Page, PageSize) + " ORDER BY " + SortField + " " + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelAmenityMtce(Dr);
        }

        // Find a range of HotelAmenityMtce records
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(string Filter, int PageSize, int Page)
        {
            var Dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.HotelAmenityMtce.ALL(Filter, Page, PageSize));
            return DTO.HotelAmenityMtce(Dr);
        }

        // Find a range of HotelAmenityMtce records followed by an extra SQL clause
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtce(string Filter, int PageSize, int Page, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition. It is then appended directly after the page
            // query.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.HotelAmenityMtce.ALL(Filter, Page, PageSize) + OrderBy);
            return DTO.HotelAmenityMtce(Dr);
        }

        // Update the HotelAmenityMtce record
        public static async Task<List<HotelAmenityMtce>> HotelAmenityMtceUpdate(HotelAmenityMtce Record)
        {
            // Edit validation runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);

            // To collects ", Field=value" for each changed field. OldNewValues holds "@EntryID="
            // followed by the id.
            string To = "";
            string OldNewValues = "";
            string CurrentValue = "", OldValue = "";
            // Throws on a missing, changed or forbidden row, so nothing is sent in those cases.
            var OldRecord = await HotelAmenityMtceCheck(Record);

            CurrentValue = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            OldNewValues = OldNewValues + "@EntryID=" + CurrentValue;

            // Each field is compared with the stored row as valNull text. For example, if only
            // Notes changes, To is ", Notes=" plus the new value, and Substring(2) later trims
            // that to "Notes=" plus the value.
            CurrentValue = Utils.valNull(Record.HotelAmenityFK.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldRecord.HotelAmenityFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != OldValue) To = To + ", HotelAmenityFK=" + CurrentValue;

            CurrentValue = Utils.valNull(Utils.ToDateString(Record.MaintenanceDate));
            OldValue = Utils.valNull(Utils.ToDateString(OldRecord.MaintenanceDate));
            if (CurrentValue != OldValue) To = To + ", MaintenanceDate=" + CurrentValue;

            CurrentValue = Utils.valNull(Record.MaintainedBy.ToString(), true);
            OldValue = Utils.valNull(OldRecord.MaintainedBy.ToString(), true);
            if (CurrentValue != OldValue) To = To + ", MaintainedBy=" + CurrentValue;

            CurrentValue = Utils.valNull(Record.Notes);
            OldValue = Utils.valNull(OldRecord.Notes);
            if (CurrentValue != OldValue) To = To + ", Notes=" + CurrentValue;

            CurrentValue = Utils.valNull(Record.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
            if (CurrentValue != OldValue) To = To + ", UpdatedBy=" + CurrentValue;

            CurrentValue = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
            if (CurrentValue != OldValue) To = To + ", UpdatedOn=" + CurrentValue;

            CurrentValue = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != OldValue) To = To + ", IsDeleted=" + CurrentValue;

            // If no field changed, no call is made and null is returned.
            if (To == "") return null;

            // The trimmed change list and the key text are passed to Utils.K under the name
            // HotelAmenityMtceUpdate. The reader it returns is then mapped.
            var Dr = await Utils.K("HotelAmenityMtceUpdate",
                To.Substring(2),
                OldNewValues.Substring(5).Replace(",Old", ",Old"));
            return DTO.HotelAmenityMtce(Dr);
        }

        // Delete a HotelAmenityMtce record
        public static async Task<int> HotelAmenityMtceDelete(HotelAmenityMtce Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);

            string To = "";
            string ID = "";
            // The result is not kept. The throws inside the check are what stop a stale or
            // unauthorised delete.
            await HotelAmenityMtceCheck(Record);

            ID = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) ID = "0";
            To = To + "EntryID=" + ID;
            // For an id of 12 this sends "EntryID=12", under the same HotelAmenityMtceUpdate name
            // that update uses, and returns Utils.M's integer.
            var rc = await Utils.M("HotelAmenityMtceUpdate", To.Substring(0).Replace(",Old", ",Old"));
            return rc;
        }

        // Verify the HotelAmenityMtce record exists, is unchanged and may be changed by the user
        private static async Task<HotelAmenityMtce> HotelAmenityMtceCheck(HotelAmenityMtce Record)
        {
            // Uses the single-record overload above.
            var Records = await HotelAmenityMtce(Record.EntryID);
            if (Records == null || Records.Count != 1) throw new Exception("HotelAmenityMtce record not found");

            var OldRecord = Records[0];
            if (OldRecord.SysRowVersion != Record.SysRowVersion) throw new Exception("HotelAmenityMtce record was changed by another user");

            // The access checks run only when both ids are set and differ.
            if (Record.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // DTO.Config receives a condition on the editor's UserFK with IsAdmin = 1. If any
                // row comes back, the stored row is returned and the later checks are skipped.
                var Configs = await DTO.Config("UserFK = " + Record.UpdatedBy.Value.ToString() + " AND IsAdmin = 1");
                if (Configs != null && Configs.Count > 0) return OldRecord;

                // DTO.UserData receives key=value pairs joined by "&": the session user id and
                // session id (each defaulting to "0"), the creator's EntryID, and page size and
                // page both set to 1. If no active, non-deleted user comes back, the edit is
                // allowed.
                var Users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                    + "&EntryID=" + OldRecord.CreatedBy.Value.ToString()
                    + "&PageSize=" + 1.ToString()
                    + "&Page=" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // The scalar from dbo.UserCanEdit for the editor and creator must not read
                    // "False". A missing row also throws.
                    var Table = await Utils.GetDTAsync("SELECT dbo.UserCanEdit(" + Record.UpdatedBy.Value.ToString() + ", " + OldRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "False")
                        throw new Exception("The user may not change this HotelAmenityMtce record");
                }
            }

            return OldRecord;
        }
    }
}
