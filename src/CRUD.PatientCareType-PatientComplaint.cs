/*
 * Reads PatientCareType rows in several filtered and paged forms, checks a PatientCareType before
 * change, and builds insert and update text for PatientComplaint. Each read overload builds a
 * query string, hands it to Utils.V and maps the reader through DTO.PatientCareType. The change
 * paths follow one pattern: load the stored row by EntryID, require its SysRowVersion to equal the
 * caller's, and only then assemble text. Most fixed text pieces, including error messages, are
 * fetched by number through F.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes the number to A.OTWB.B and returns the string it gives. Changing a number here
        /// changes the query fragment or message used at that spot.
        /// </summary>
        private static string F(int id)
        {
            return global::A.OTWB.B(id);
        }

        public static async Task<PatientCareType> UpdatePatientCareType(PatientCareType item)
        {
            // Loads the stored row by EntryID. Anything other than exactly one row, whether none
            // or duplicates, throws before any comparison is made.
            List<PatientCareType> list = await PatientCareType(item.EntryID);
            if (list == null || list.Count != 1) { throw new Exception(F(1492669)); }
            PatientCareType old = list[0];

            // Optimistic concurrency: a SysRowVersion that differs from the stored one means the
            // row changed after the caller read it, so the call fails instead of going on.
            if (old.SysRowVersion != item.SysRowVersion) { throw new Exception(F(1492740)); }
            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ.
            // A creator changing their own row, or a row missing either value, goes straight to
            // the return.
            if (item.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> cfg = await DTO.Config(F(14533) + item.UpdatedBy.Value + F(14705));
                // A matching Config row for the updater ends the check without further queries.
                // Only when none is found is the creator looked up.
                if (cfg == null || cfg.Count == 0)
                {
                    List<UserData> lstUser = await DTO.UserData(F(393123) + Utils.GetSessionValue(Sessions.UserEntryID, F(1525)) + F(16392) + Utils.GetSessionValue(Sessions.SessionID, F(1525)) + F(393186) + old.CreatedBy.Value + F(16452) + 1 + F(16477) + 1);
                    // If no user row comes back, or it is inactive or deleted, no group test is
                    // made and the call succeeds.
                    if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync(F(1492892) + item.UpdatedBy + F(2226) + old.CreatedBy + F(1492969));
                        // The first cell is read as a count. A null table, no rows, or a cell
                        // equal to F(1534) all end in the exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == F(1534))
                        {
                            throw new Exception(F(1492988));
                        }
                    }
                }
            }
            // Returns the stored row as it was loaded, not the caller's item.
            return old;
        }

        public static async Task<List<PatientCareType>> PatientCareType()
        {
            // Uses the default page number and page size from Utils with an empty filter.
            SqlDataReader dr = await Utils.V(Models.PatientCareType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PatientCareType(dr);
        }

        public static async Task<List<PatientCareType>> PatientCareType(int patientFK)
        {
            // The id is formatted with the invariant culture so the digits in the query text do
            // not depend on the server's locale.
            SqlDataReader dr = await Utils.V(F(1682571) + patientFK.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientCareType(dr);
        }

        public static async Task<List<PatientCareType>> PatientCareType(string patientNameAndType)
        {
            // The 150-character limit is skipped when the lower-cased value equals F(1525).
            // Otherwise a longer value throws. The value goes through SingleQuotesExceptNull
            // before it is appended.
            if (patientNameAndType.ToLower() != F(1525) && patientNameAndType.Length > 150) { throw new Exception(F(1682688)); }
            SqlDataReader dr = await Utils.V(F(1682807) + Utils.SingleQuotesExceptNull(patientNameAndType));
            return DTO.PatientCareType(dr);
        }

        public static async Task<List<PatientCareType>> PatientCareType(string v, int skip, int take)
        {
            SqlDataReader dr = await Utils.V(Models.PatientCareType.ALL(v, skip, take));
            return DTO.PatientCareType(dr);
        }

        public static async Task<List<PatientCareType>> PatientCareType(int page, int pageSize, string orders, string v, int patientFK, int complaintTypeFK)
        {
            // orders and page are appended after the ALL text, each after its own fixed fragment.
            // page is formatted with the invariant culture.
            SqlDataReader dr = await Utils.V(Models.PatientCareType.ALL(v, patientFK, complaintTypeFK) + F(1493668) + orders + F(1493675) + page.ToString(CultureInfo.InvariantCulture));
            return DTO.PatientCareType(dr);
        }

        public static async Task<List<PatientCareType>> TempPatientCareType(int page, int pageSize, string orders, string v, int patientFK, int complaintTypeFK, string userAllowedPatients)
        {
            // userAllowedPatients is appended unchanged after the ALL text, so it must pass
            // IsFilterCondition first. A rejected string throws before any query runs.
            if (!IsFilterCondition(userAllowedPatients)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.PatientCareType.ALL(v, patientFK, complaintTypeFK) + userAllowedPatients);
            return DTO.PatientCareType(dr);
        }


        public static async Task<List<PatientComplaint>> CreatePatientComplaint(PatientComplaint item)
        {
            // Validation runs before any text is built. An exception here stops the create.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // Four strings are built in step, one piece per field. PatientFK collects column
            // pieces, PatientFKValQuest the values, PatientFKValHome a piece pairing each column
            // with its value, and PatientFKVal2 only the key fields.
            string PatientFK = "";
            string PatientFKVal = "";
            string PatientFKVal2 = "";
            string PatientFKValQuest = "";
            string PatientFKValHome = "";
            PatientFKVal = Utils.valNull(item.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            // PatientFKVal2 receives pieces only for PatientFK and ComplaintTypeFK. These two form
            // the last argument passed to Utils.I.
            PatientFKVal2 = PatientFKVal2 + F(1679102) + PatientFKVal;
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1679137);
            PatientFKValHome = PatientFKValHome + F(1679160) + PatientFKVal;
            PatientFKVal = Utils.valNull(item.ComplaintTypeFK.ToString(CultureInfo.InvariantCulture), true);
            PatientFKVal2 = PatientFKVal2 + F(1682934) + PatientFKVal;
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1682981);
            PatientFKValHome = PatientFKValHome + F(1683016) + PatientFKVal;
            PatientFKVal = Utils.valNull(item.ComplaintDetails);
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1683057);
            PatientFKValHome = PatientFKValHome + F(1683094) + PatientFKVal;
            PatientFKVal = Utils.valNull(Utils.ToDateString(item.DateStarted));
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1494583);
            PatientFKValHome = PatientFKValHome + F(1494610) + PatientFKVal;
            PatientFKVal = Utils.valNull(item.CreatedBy.ToString(), true);
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1492285);
            PatientFKValHome = PatientFKValHome + F(1492308) + PatientFKVal;
            PatientFKVal = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1492337);
            PatientFKValHome = PatientFKValHome + F(1492360) + PatientFKVal;
            // The last three columns get fixed values from F rather than anything taken from the
            // item.
            PatientFKVal = F(1525);
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1492389);
            PatientFKValHome = PatientFKValHome + F(1492412) + PatientFKVal;
            PatientFKVal = F(1525);
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1492441);
            PatientFKValHome = PatientFKValHome + F(1492464) + PatientFKVal;
            PatientFKVal = F(1534);
            PatientFKValQuest = PatientFKValQuest + F(2226) + PatientFKVal;
            PatientFK += F(1492493);
            PatientFKValHome = PatientFKValHome + F(1492516) + PatientFKVal;

            string query = F(1683137);

            // Each built string starts with a separator piece, which Substring removes before the
            // call. PatientFKVal2 has five leading characters cut, and then one fixed fragment is
            // replaced by another.
            SqlDataReader dr = await Utils.I(query, PatientFK.Substring(2), PatientFKValQuest.Substring(2), PatientFKValHome.Substring(2), PatientFKVal2.Substring(5).Replace(F(1492606), F(1492621)));
            return DTO.PatientComplaint(dr);
        }

        public static async Task<List<PatientComplaint>> UpdatePatientComplaint(PatientComplaint item)
        {
            // Validation runs under the Update action before the stored row is read.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Update);

            // Indexes the result directly. An empty list makes the List indexer throw
            // ArgumentOutOfRangeException instead of a message from F.
            PatientComplaint old = (await PatientComplaint(item.EntryID))[0];
            if (old.SysRowVersion != item.SysRowVersion) { throw new Exception(F(1492646)); }

            // The editable fields of the loaded row are overwritten with the caller's values
            // before the text is built.
            old.EntryID = item.EntryID;

            old.RowVersion = item.RowVersion;

            old.PatientFK = item.PatientFK;

            old.ComplaintTypeFK = item.ComplaintTypeFK;

            old.ComplaintDetails = item.ComplaintDetails;

            old.DateStarted = item.DateStarted;


            string PatientFK = "";
            string PatientFKVal = "";
            PatientFKVal = Utils.valNull(old.RowVersion.ToString(CultureInfo.InvariantCulture), true);
            if (old.RowVersion != item.RowVersion)
            {
                PatientFK = PatientFK + F(1679246);
            }
            PatientFKVal = Utils.valNull(old.PatientFK.ToString(CultureInfo.InvariantCulture), true);
            if (old.PatientFK != item.PatientFK)
            {
                PatientFK = PatientFK + F(1679246);
            }
            PatientFKVal = Utils.valNull(old.ComplaintTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (old.ComplaintTypeFK != item.ComplaintTypeFK)
            {
                PatientFK = PatientFK + F(1683230);
            }
            PatientFKVal = Utils.valNull(old.ComplaintDetails);
            if (old.ComplaintDetails != item.ComplaintDetails)
            {
                PatientFK = PatientFK + F(1683248);
            }
            PatientFKVal = Utils.valNull(Utils.ToDateString(old.DateStarted));
            if (old.DateStarted != item.DateStarted)
            {
                PatientFK = PatientFK + F(1494759) + PatientFKVal + F(1494774);
            }
            PatientFKVal = F(1534);
            // F(1492175) is appended unconditionally, so the piece list is never empty when
            // Substring(2) runs.
            PatientFK = PatientFK + F(1492175);

            // The set pieces are followed by a fixed fragment and old.EntryID, so the update
            // targets the row that was loaded and version-checked.
            string query = F(1683142) + PatientFK.Substring(2) + F(1493696) + old.EntryID;
            SqlDataReader dr = await Utils.V(query);
            return DTO.PatientComplaint(dr);
        }
    }
}
