/*
 * Reads, edits and deletes PatientComplaint rows. Lookups build SELECT text, pass it to V and map
 * the reader through DTO.PatientComplaint; the single-row lookup by EntryID leaves out rows with
 * IsDeleted set. Edit and delete both run BusinessLogic.ValidateBeforePost and then
 * VerifyPatientComplaint. That method reloads the stored row, enforces the SysRowVersion match
 * and, when the editor is not the creator, tests config, session user and shared group membership.
 * The edit sends only the columns whose text differs from the stored row, keyed by EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses the default page number and page size with an empty filter.
        /// </summary>
        public static async Task<List<PatientComplaint>> PatientComplaint()
        {
            SqlDataReader DR = await V(Models.PatientComplaint.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PatientComplaint(DR);
        }

        public static async Task<List<PatientComplaint>> PatientComplaint(int EntryID)
        {
            // Deleted rows are filtered out, so an EntryID pointing at a deleted complaint yields
            // an empty list. VerifyPatientComplaint turns that into "Record Not Available".
            SqlDataReader DR = await V("SELECT * FROM PatientComplaint WHERE IsDeleted = 0 AND EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientComplaint(DR);
        }

        public static async Task<List<PatientComplaint>> PatientComplaint(string NumRows, string PageIndex)
        {
            // Each argument must be "all" in any letter case or parse as an int. The parsed value
            // in N is discarded; parsing only validates the text.
            if (NumRows.ToLower() != "all" && !int.TryParse(NumRows, out int N))
            { throw new Exception("NumRows must either be an integer or all"); }
            if (PageIndex.ToLower() != "all" && !int.TryParse(PageIndex, out N))
            { throw new Exception("PageIndex must either be an integer or all"); }

            SqlDataReader DR = await V("SELECT TOP " + NumRows + " * FROM PatientComplaint WHERE IsDeleted = 0 ORDER BY EntryID DESC OFFSET (" + PageIndex);
            return DTO.PatientComplaint(DR);
        }

        public static async Task<List<PatientComplaint>> PatientComplaint(string NumRows, int Page, int Sort)
        {
            SqlDataReader DR = await V(Models.PatientComplaint.ALL(NumRows, Page, Sort));
            return DTO.PatientComplaint(DR);
        }

        public static async Task<List<PatientComplaint>> PatientComplaint(string NumRows, int Page, int Sort, string Filter)
        {
            // Filter is appended unchanged after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader DR = await V(Models.PatientComplaint.ALL(NumRows, Page, Sort) + Filter);
            return DTO.PatientComplaint(DR);
        }
       
        public static async Task<List<PatientComplaint>> PatientComplaints
            (string NumRows, string RecordType, int RecordID, int Page, int Sort)
        {
            // RecordType is inserted as given, while RecordID is formatted with the invariant
            // culture.
            SqlDataReader DR = await V(
                Models.PatientComplaint.ALL(NumRows, Page, Sort)
                    + " AND RecordType = " + RecordType + " AND RecordID= " + RecordID.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.PatientComplaint(DR);
        }

        public static async Task<int> DeletePatientComplaint(PatientComplaint V)
        {
            await BusinessLogic.ValidateBeforePost(V, Utils.CrudAction.Delete);

            string UpdateStr = "";
            // Called for its checks. It throws when the row is missing, the version differs or the
            // ownership test fails, so the delete stops there.
            PatientComplaint R = await VerifyPatientComplaint(V);
            string EntryID = V.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "NULL"; }
            UpdateStr += ", EntryID = " + EntryID;

            // For EntryID 42, UpdateStr is ", EntryID = 42". Substring(2) gives "EntryID = 42",
            // and with one condition the Replace finds no ", " to change. The int result from M is
            // returned directly.
            return await M("PatientComplaint", UpdateStr.Substring(2).Replace(", ", " AND "));
        }

        private static async Task<PatientComplaint> VerifyPatientComplaint(PatientComplaint V)
        {
            List<PatientComplaint> R = await PatientComplaint(V.EntryID);
            // Exactly one row is required. Null, empty and duplicate results all throw the same
            // message.
            if (R == null || R.Count != 1) { throw new Exception("Record Not Available"); }
            PatientComplaint CompleteR = R[0];

            // A differing SysRowVersion means the row changed after the caller loaded it.
            if (CompleteR.SysRowVersion != V.SysRowVersion)
            { throw new Exception("Record modified before you ! Plz Refresh Data and Try Again "); }

            // The ownership tests apply only when both ids are present and the updater is not the
            // creator.
            if (V.UpdatedBy.HasValue && CompleteR.CreatedBy.HasValue && CompleteR.CreatedBy.Value != V.UpdatedBy.Value)
            {
                // A Config row of type 72 for the updater ends the check, and the stored row is
                // returned.
                List<Config> Config = await DTO.Config("SecurityFK = " + V.UpdatedBy.Value.ToString() + " AND ConfigType = 72");
                if (Config == null || Config.Count == 0)
                {
                    // The query requires EntryID to equal both the session user id and the creator
                    // id, so a row can come back only when the session user is the creator. If
                    // nothing comes back, the group test is skipped.
                    List<UserData> UserData = await DTO.UserData("Select EntryID, EmpNo, Name, Picture, Designation, Role, Mobile, EMail, Phone1, Phone2, ApprovalRole, Organization, Location, Department"
                        + ", (Select text from Config where ConfigType = 72 and IsDeleted = 0 and  securityfk = UserData.EntryID) AS Region"
                        + ", (Select text from Config where ConfigType =73 and IsDeleted = 0 and  securityfk = UserData.EntryID) AS ApplyTo"
                        + " from UserData where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                        + " and EntryID = " + CompleteR.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString()
                        );

                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // Counts the updater's UserGroup rows in any non-deleted group the creator
                        // belongs to. A count of 0 means no shared group and throws.
                        DataTable DT3 = await GetDTAsync("SELECT COUNT(EntryID) FROM UserGroup WHERE UserEntryID = " + V.UpdatedBy.Value.ToString() + " AND GroupEntryID IN (SELECT GroupEntryID FROM UserGroup WHERE UserEntryID =" + CompleteR.CreatedBy.Value.ToString() + " AND IsDeleted = 0)");
                        if (DT3 == null || DT3.Rows.Count == 0 || DT3.Rows[0][0].ToString() == "0")
                        { throw new Exception("Data Doesn't Belong to You"); }
                        DT3 = null;
                    }
                    UserData = null;
                }
                Config = null;
            }

            return CompleteR;
        }

        public static async Task<List<PatientComplaint>> PatientComplaint(PatientComplaint V)
        {
            // Validation runs under the Edit action before the stored row is verified.
            await BusinessLogic.ValidateBeforePost(V, Utils.CrudAction.Edit);

            string UpdateStr = "";
            string EditString = "";
            string VString = "";
            string RString = "";

            PatientComplaint CompleteR = await VerifyPatientComplaint(V);

            // EditString holds only the EntryID condition, which becomes the key for the update.
            VString = valNull(V.EntryID.ToString(CultureInfo.InvariantCulture), true);
            EditString += ", EntryID = " + VString;

            VString = valNull(V.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            RString = valNull(CompleteR.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as valNull text, so two matching values, including two nulls,
            // produce no set piece.
            if (VString != RString) UpdateStr += ", PatientFK = " + VString;

            VString = valNull(V.ComplaintTypeFK.ToString(CultureInfo.InvariantCulture), true);
            RString = valNull(CompleteR.ComplaintTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (VString != RString) UpdateStr += ", ComplaintTypeFK = " + VString;

            VString = valNull(V.ComplaintDetails);
            RString = valNull(CompleteR.ComplaintDetails);
            if (VString != RString) UpdateStr += ", ComplaintDetails = '''" + VString;

            VString = valNull(ToDateString(V.DateStarted));
            RString = valNull(ToDateString(CompleteR.DateStarted));
            if (VString != RString) UpdateStr += ", DateStarted = CONVERT(DATETIME ,'" + VString;

            // UpdatedBy, UpdatedOn and IsDeleted go through the same difference test as the data
            // fields.
            VString = valNull(V.UpdatedBy.ToString(), true);
            RString = valNull(CompleteR.UpdatedBy.ToString(), true);
            if (VString != RString) UpdateStr += ", UpdatedBy = " + VString;

            VString = valNull(ToDateString(V.UpdatedOn));
            RString = valNull(ToDateString(CompleteR.UpdatedOn));
            if (VString != RString) UpdateStr += ", UpdatedOn = CONVERT(DATETIME ,'" + VString;

            VString = valNull(V.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            RString = valNull(CompleteR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (VString != RString) UpdateStr += ", IsDeleted = " + VString;

            // When nothing differs, the method returns null rather than an empty list, and no
            // query runs. Callers must handle null.
            if (UpdateStr == "") { return null; }

            // Substring(2) drops the leading ", " from the set list and the key. The Replace would
            // join several key conditions with AND.
            SqlDataReader DR = await K("PatientComplaint", UpdateStr.Substring(2), EditString.Substring(2).Replace(", ", " AND "));
            return DTO.PatientComplaint(DR);
        }
    }
}
