/*
 * Loads, searches, edits and deletes missing-vehicle report rows. Reads build SQL text that joins
 * each report to its vehicle and employee rows, pass it to Utils.V, and map the reader into a list
 * through DTO.MissingVehicleReport. The edit path (NotAllowAdd) and the delete path
 * (DeleteByWhere) follow the same order. Each first runs BusinessLogic.ValidateBeforePost, then
 * CheckAndUpdate, which reloads the stored row and can throw. Only after that does each build its
 * strings and call Utils.K or Utils.M, so a rejected request makes no write call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Compares each tracked field of the incoming record with the stored copy from
        /// CheckAndUpdate and appends " Name:value" to workingLog for every field that differs,
        /// logging the incoming value. It returns null when nothing differs; otherwise it returns
        /// the list that DTO.MissingVehicleReport builds from the Utils.K result.
        /// </summary>
        public static async Task<List<MissingVehicleReport>> NotAllowAdd(MissingVehicleReport data)
        {
            // Validation with the Edit action comes before any database read, so a record that
            // fails it never reaches the version or permission checks.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string workingLog = "";
            string SQLCommand = "";
            string pre = "";
            string cur = "";

            // CheckAndUpdate throws when the row is missing, its version is stale or the
            // cross-user check fails, so from here on currentData is the stored row for
            // data.EntryID.
            MissingVehicleReport fieldValues = await CheckAndUpdate(data);
            MissingVehicleReport currentData = fieldValues;
            fieldValues = null;

            // The EntryID clause is added whether or not anything changed, and it is the only
            // piece ever put into SQLCommand; its leading ", " is cut off by Substring(2) further
            // down.
            pre = data.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            SQLCommand += ", T1.EntryID = @_@_Tokenizer_@_@_EntryID" + pre; //ไอดีดั้งเดิม เป็น OLD EntryID นะจ๊ะ

            // Both sides go through the same conversion (invariant-culture text, then valNull), so
            // the test compares text forms rather than raw values, and a field is logged only when
            // those strings differ.
            pre = data.VehicleFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            cur = currentData.VehicleFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pre != cur) workingLog += " VehicleFK:" + pre;

            pre = data.ReportedBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            cur = currentData.ReportedBy.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pre != cur) workingLog += " ReportedBy:" + pre;

            // Date fields go through ToDateString and then valNull without the true flag used for
            // the other fields, so they are compared in that date text form.
            pre = data.MissingDate.ToDateString().valNull();
            cur = currentData.MissingDate.ToDateString().valNull();
            if (pre != cur) workingLog += " MissingDate:" + pre;

            pre = data.MissingLocation.ToString(CultureInfo.InvariantCulture).valNull(true);
            cur = currentData.MissingLocation.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pre != cur) workingLog += " MissingLocation:" + pre;

            pre = data.PoliceReportDate.ToDateString().valNull();
            cur = currentData.PoliceReportDate.ToDateString().valNull();
            if (pre != cur) workingLog += " PoliceReportDate:" + pre;

            pre = data.RecoveryDate.ToDateString().valNull();
            cur = currentData.RecoveryDate.ToDateString().valNull();
            if (pre != cur) workingLog += " RecoveryDate:" + pre;

            // UpdatedBy and UpdatedOn are compared like data fields, so a save that changes only
            // them still produces a log and a write call.
            pre = data.UpdatedBy.ToString().valNull(true);
            cur = currentData.UpdatedBy.ToString().valNull(true);
            if (pre != cur) workingLog += " UpdatedBy:" + pre;

            pre = data.UpdatedOn.ToDateString().valNull();
            cur = currentData.UpdatedOn.ToDateString().valNull();
            if (pre != cur) workingLog += " UpdatedOn:" + pre;

            pre = data.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            cur = currentData.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (pre != cur) workingLog += " IsDeleted:" + pre;


            // Returning null here means callers must treat null as "no field changed", not as a
            // failure.
            if (workingLog != "") //ถ้าไม่มีงานให้ทำ = เงียบไม่ต้องอัพเดท
            {
                // Substring(1) drops the leading space of the first entry. For example, if only
                // VehicleFK and IsDeleted differ, " VehicleFK:<a> IsDeleted:<b>" becomes
                // "VehicleFK:<a> IsDeleted:<b>". The Replace rewrites any "@_@_Tokenizer_@_@_NEW"
                // marker in the command to its "_OLD" form before it is passed on.
                var dataTable = await Utils.K("MissingVehicleReport", //บันทึกงาน
                    workingLog.Substring(1),
                    SQLCommand.Substring(2).Replace("@_@_Tokenizer_@_@_NEW", "@_@_Tokenizer_@_@_OLD"));
                return DTO.MissingVehicleReport(dataTable);
            }
            return null;
        }


        /// <summary>
        /// Reloads the row by EntryID through MissingVehicleReport(int) and requires exactly one
        /// match whose SysRowVersion equals the caller's. When a different user edits another
        /// creator's row, it also runs config, user and ControlBy checks, which may throw. It
        /// returns the stored row so callers can compare against it.
        /// </summary>
        public static async Task<MissingVehicleReport> CheckAndUpdate(MissingVehicleReport data)
        {
            List<MissingVehicleReport> fieldValues = await MissingVehicleReport(data.EntryID);
            // Zero rows and several rows both raise M-ERR22, so an unknown or removed EntryID
            // stops the edit before any comparison.
            if (fieldValues == null || fieldValues.Count != 1) throw new Exception("M-ERR22"); //เกิดความผิดพลาด M-ERR22
            MissingVehicleReport currentData = fieldValues[0];
            // A record read before the stored SysRowVersion changed is rejected here, so two users
            // cannot both save from the same earlier copy.
            if (currentData.SysRowVersion != data.SysRowVersion) throw new Exception("S-ERR33"); //มีการเปลี่ยนแปลงจากการทำงาน โดยผู้ใช้งานคนอื่น

            // The extra checks run only when UpdatedBy and CreatedBy both have values and differ.
            // A null on either side, or the creator editing their own row, skips them.
            if (data.UpdatedBy.HasValue && currentData.CreatedBy.HasValue && currentData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Any PermitDataOther config row whose ConfigName equals the updater's id lets the
                // edit through with no further queries.
                var configList = await DTO.Config("AND ((ConfigGroupCode = 'PermitDataOther' AND ConfigName = " + data.UpdatedBy.Value + ")) ");

                if (configList == null || configList.Count == 0)
                {
                    // Looks for the creator's user row, limited to the current session's user
                    // entry id and session id, and requires fn_CheckPermission_KoHa4D to return 1
                    // for that employee.
                    var users = await DTO.UserData("AND T1.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " AND T1.SessionID = "
                        + Utils.GetSessionValue(Sessions.SessionID) + " AND T1.EntryID = " + currentData.CreatedBy.Value + " AND [dbo].[fn_CheckPermission_KoHa4D](" + 1 + ", 'Employee1', 'Admin', T1.EmployeeFK, 1) = " + 1);
                    // If no active, non-deleted user row is found, nothing is thrown and the edit
                    // proceeds; the ControlBy test applies only when such a row exists.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(" and exists(select 1 from [dbo].[Employee1] where [ControlBy] = " + data.UpdatedBy.Value + " AND EntryID = " + currentData.CreatedBy.Value + ") ");
                        // S-ERR34 is thrown when the table is null or empty or its first cell
                        // reads "0", that is, when the condition on Employee1 ControlBy does not
                        // hold for this updater and creator.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("S-ERR34"); //ผู้ใช้ท่านนี้ ไม่มีสิทธิ์แอคชั่น   
                        dt = null;
                    }

                    configList = null;
                    users = null;
                }
            }

            return currentData;
        }

        /// <summary>
        /// Runs Delete validation and the same CheckAndUpdate gate as edits, then passes
        /// "EntryID:&lt;id&gt;" to Utils.M and returns its int result unchanged.
        /// </summary>
        public static async Task<int> DeleteByWhere(MissingVehicleReport data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string workingLog = "";
            string removeData = "";

            MissingVehicleReport fieldValues = await CheckAndUpdate(data);
            MissingVehicleReport currentData = fieldValues;
            fieldValues = null;

            removeData = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(removeData)) removeData = "-1";

            // For EntryID 42, workingLog becomes " EntryID:42", and Substring(1) below passes
            // "EntryID:42".
            workingLog += " EntryID:" + removeData;

            var result = await Utils.M("MissingVehicleReport", //บันทึกงาน
                 workingLog.Substring(1).Replace("@_@_Tokenizer_@_@_NEW", "@_@_Tokenizer_@_@_OLD"));

            return result;
        }

        /// <summary>
        /// Single-row lookup used by CheckAndUpdate. The left outer joins keep the report row even
        /// when its vehicle or employee row is missing, in which case the joined name and code
        /// columns come back null.
        /// </summary>
        public static async Task<List<MissingVehicleReport>> MissingVehicleReport(int id)
        {
            var dr = await Utils.V(@"SELECT T1.*,
             A1.[RegistrationNuber] AS [VehicleFKRegistrationNuber]
            , A2.[EmployeeCode] AS [ReportedByEmployeeCode]
            , A2.[FirstName] AS [ReportedByFirstName]
            , A2.[LastName] AS [ReportedByLastName]
            FROM [MissingVehicleReport1] T1 WITH (NOLOCK)
            LEFT OUTER JOIN [Vehicle1] A1 WITH (NOLOCK) ON A1.[EntryID] = T1.[VehicleFK] 
            LEFT OUTER JOIN [Employee1] A2 WITH (NOLOCK) ON A2.[EntryID] = T1.[ReportedBy] 
 WHERE T1.[EntryID] = " + id.ToString(CultureInfo.InvariantCulture));
            var result = DTO.MissingVehicleReport(dr);
            return result;
        }

        /// <summary>
        /// Each of the four parameters is either the text "null" in any letter case, which becomes
        /// IS NULL (or goes to SingleQuotesExceptNull for dates), or must parse as an int or date;
        /// otherwise it throws before any query. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<MissingVehicleReport>> DataSearch(string parVehicleFK, string parReportedBy, string parMinMissingDate, string parMaxMissingDate)
        {
            int outfk = -1;
            DateTime outDate;

            // The TryParse calls only gate the input; the original strings, not the parsed values,
            // are placed into the query text.
            if (parVehicleFK.ToLower() != "null" && !int.TryParse(parVehicleFK, out outfk))
                throw new Exception("Parameter VehicleFK ต้องเป็น int");

            if (parReportedBy.ToLower() != "null" && !int.TryParse(parReportedBy, out outfk))
                throw new Exception("Parameter ReportedBy ต้องเป็น int");

            // DateTime.TryParse uses the current culture, so which date texts are accepted depends
            // on the server's culture settings.
            if (parMinMissingDate.ToLower() != "null" && !DateTime.TryParse(parMinMissingDate, out outDate))
                throw new Exception("Parameter ค้นหาวันที่ต้องเป็น Date");

            if (parMaxMissingDate.ToLower() != "null" && !DateTime.TryParse(parMaxMissingDate, out outDate))
                throw new Exception("Parameter ค้นหาวันที่ต้องเป็น Date");

            // For example, parVehicleFK "12" and parReportedBy "NULL" give "WHERE T1.[VehicleFK] =
            // 12 AND T1.[ReportedBy] IS NULL AND T1.[MissingDate] between ...". BETWEEN includes
            // both end dates. FOR JSON AUTO makes SQL Server return JSON text instead of plain
            // rows, unlike the single-row lookup.
            var dr = await Utils.V(@"SELECT T1.*,
             A1.[RegistrationNuber] AS [VehicleFKRegistrationNuber]
            , A2.[EmployeeCode] AS [ReportedByEmployeeCode]
            , A2.[FirstName] AS [ReportedByFirstName]
            , A2.[LastName] AS [ReportedByLastName]
            FROM [MissingVehicleReport1] T1 WITH (NOLOCK)
            LEFT OUTER JOIN [Vehicle1] A1 WITH (NOLOCK) ON A1.[EntryID] = T1.[VehicleFK] 
            LEFT OUTER JOIN [Employee1] A2 WITH (NOLOCK) ON A2.[EntryID] = T1.[ReportedBy] 
 WHERE T1.[VehicleFK]" + (parVehicleFK.ToLower() == "null" ? " IS NULL" : " = " + parVehicleFK) + " AND T1.[ReportedBy]" + (parReportedBy.ToLower() == "null" ? " IS NULL" : " = " + parReportedBy) + " AND T1.[MissingDate] between " + Utils.SingleQuotesExceptNull(parMinMissingDate) + " AND " + Utils.SingleQuotesExceptNull(parMaxMissingDate) + @" 
            FOR JSON AUTO, INCLUDE_NULL_VALUES");
            var result = DTO.MissingVehicleReport(dr);
            return result;
        }

        public static async Task<List<MissingVehicleReport>> MissingVehicleReport()
        {
            // Uses an empty search and the default page number and page size from Utils.
            var dr = await Utils.V(ErpWeb.Services.Models.MissingVehicleReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var result = DTO.MissingVehicleReport(dr);
            return result;
        }

        /// <summary>
        /// startRow and endRow go to ALL unchanged, defaulting to 1 and 25.
        /// </summary>
        public static async Task<List<MissingVehicleReport>> MissingVehicleReport(String search, int startRow = 1, int endRow = 25)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.MissingVehicleReport.ALL(search, startRow, endRow));
            var result = DTO.MissingVehicleReport(dr);
            return result;
        }

        public static async Task<List<MissingVehicleReport>> ByField(String search, string fieldName, int value, int startRow, int endRow)
        {
            // Appends " AND T1.[name] = value" after ALL's text. Any "]" in the name is doubled so
            // it stays inside the bracketed identifier, and a null name becomes empty brackets.
            // Example: fieldName "VehicleFK" with value 3 appends " AND T1.[VehicleFK] = 3".
            var dr = await Utils.V(ErpWeb.Services.Models.MissingVehicleReport.ALL(search, startRow, endRow) + " AND T1.[" + (fieldName ?? "").Replace("]", "]]") + "] = " + value.ToString(CultureInfo.InvariantCulture));
            var result = DTO.MissingVehicleReport(dr);
            return result;
        }
    }
}
