/*
 * Reads, creates, edits and deletes InsuranceType records as static members of the CRUD partial
 * class, each turning its query result into a list through DTO.InsuranceType. Create and Edit
 * assemble their column, value and parameter strings piece by piece before one call, and every
 * write first runs BusinessLogic.ValidateBeforePost for its CrudAction. Edit and Delete then call
 * LoadAndCheckCurrent, which reloads the stored row by EntryID and throws before any write if that
 * row is missing, duplicated or out of date.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty search text and the default page number and size from Utils, so callers
        /// cannot choose the page.
        /// </summary>
        public static async Task<List<InsuranceType>> QueryListForUser()
        {
            return DTO.InsuranceType(await Utils.V(Models.InsuranceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
         
        /// <summary>
        /// Passes the caller's search text and paging values straight through to InsuranceType.ALL.
        /// </summary>
        public static async Task<List<InsuranceType>> QueryListForAdmin(string SearchText, int PageNo, int PageSize)
        {
            return DTO.InsuranceType(await Utils.V(Models.InsuranceType.ALL(SearchText, PageNo, PageSize)));
        }

        public static async Task<List<InsuranceType>> QueryListForAdminOld(string SearchText)
        {
            // Both conditions must hold for the throw, so text longer than 150 characters is still
            // accepted when its lowercase form equals the OTWB.B(1525) text.
            if (SearchText.ToLower() != OTWB.B(1525) && SearchText.Length > 150)
            {
                throw new Exception(OTWB.B(2682523));
            }
            return DTO.InsuranceType(await Utils.V(OTWB.B(2693610) + Utils.SingleQuotesExceptNull(SearchText)));
        }

        public static async Task<List<InsuranceType>> QueryDetails(int Id)
        {
            // The Id is formatted with the invariant culture so the appended digits do not depend
            // on the server's locale.
            return DTO.InsuranceType(await Utils.V(OTWB.B(2693543) + Id.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<InsuranceType>> Create(InsuranceType i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Create);
            string Columns = "";
            string Args = "";
            string iNewEntryID;
            string ParamArray = "";
            string wsEntryLog = "";
            // iNewEntryID holds each column's value in turn; each value is appended to wsEntryLog
            // and Args, and only the name is also added to ParamArray.
            iNewEntryID = Utils.valNull(i.InsuranceTypeName);
            ParamArray += OTWB.B(2682258) + iNewEntryID;
            wsEntryLog += OTWB.B(2226) + iNewEntryID;
            Columns += OTWB.B(2682309);
            Args += OTWB.B(2682348) + iNewEntryID;
            iNewEntryID = Utils.valNull(i.CreatedBy.ToString(), true);
            wsEntryLog += OTWB.B(2226) + iNewEntryID;
            Columns += OTWB.B(1492285);
            Args += OTWB.B(1492308) + iNewEntryID;
            iNewEntryID = Utils.valNull(Utils.ToDateString(i.CreatedOn));
            wsEntryLog += OTWB.B(2226) + iNewEntryID;
            Columns += OTWB.B(1492337);
            Args += OTWB.B(1492360) + iNewEntryID;
            // The last three columns get fixed values from OTWB.B rather than from the passed
            // record.
            iNewEntryID = OTWB.B(1525);
            wsEntryLog += OTWB.B(2226) + iNewEntryID;
            Columns += OTWB.B(1492389);
            Args += OTWB.B(1492412) + iNewEntryID;
            iNewEntryID = OTWB.B(1525);
            wsEntryLog += OTWB.B(2226) + iNewEntryID;
            Columns += OTWB.B(1492441);
            Args += OTWB.B(1492464) + iNewEntryID;
            iNewEntryID = OTWB.B(1534);
            wsEntryLog += OTWB.B(2226) + iNewEntryID;
            Columns += OTWB.B(1492493);
            Args += OTWB.B(1492516) + iNewEntryID;
            
            // Substring(2) and Substring(5) drop the leading separator text that each first append
            // left, which is safe here because every string was appended to at least once above.
            var reader = await Utils.I(OTWB.B(2693504), Columns.Substring(2), wsEntryLog.Substring(2), Args.Substring(2), ParamArray.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.InsuranceType(reader);
        }

        public static async Task<List<InsuranceType>> Edit(InsuranceType i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Edit);
            string ws = ""; 
            string ParamArray = ""; 
            string iEntryID;
            string iNewEntryID;
            string OldEntryID;

            // Runs the existence, row-version and user checks before any comparison, and d is the
            // stored row the new values are compared against.
            var d = await LoadAndCheckCurrent(i);

      
            iEntryID = Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ParamArray += OTWB.B(1492638) + iEntryID;
            

            iNewEntryID = Utils.valNull(i.InsuranceTypeName); 
            OldEntryID = Utils.valNull(d.InsuranceTypeName);
            // Only a value that differs from the stored one is added, so an unchanged field is
            // left out of the update.
            if (iNewEntryID != OldEntryID)
                ws += (OTWB.B(2682348) + iNewEntryID);
            

            iNewEntryID = Utils.valNull(i.UpdatedBy.ToString(), true); 
            OldEntryID = Utils.valNull(d.UpdatedBy.ToString(), true);
            if (iNewEntryID != OldEntryID)
                ws += (OTWB.B(1492412) + iNewEntryID);
            

            iNewEntryID = Utils.valNull(Utils.ToDateString(i.UpdatedOn));
            OldEntryID = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            if (iNewEntryID != OldEntryID)
                ws += (OTWB.B(1492464) + iNewEntryID);

            

            iNewEntryID = Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true); 
            OldEntryID = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (iNewEntryID != OldEntryID)
                ws += (OTWB.B(1492516) + iNewEntryID);

            // When no field changed, ws stays empty and null is returned without writing; this
            // also keeps Substring(2) below from failing on an empty string.
            if (ws == "")
                return null;

            return DTO.InsuranceType(await Utils.K(OTWB.B(2693504), ws.Substring(2), ParamArray.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<int> Delete(InsuranceType i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Delete);
            string ParamArray = ""; 
            string OldEntryID;
             

            // The loaded row is not needed here; the call only runs its checks, which throw and
            // stop the delete.
            await LoadAndCheckCurrent(i);

          
            OldEntryID = i.EntryID.ToString(CultureInfo.InvariantCulture); 
            if (string.IsNullOrEmpty(OldEntryID))
                OldEntryID = OTWB.B(1525);

            ParamArray += OTWB.B(1492638) + OldEntryID;
            

            return await Utils.M(OTWB.B(2693504), ParamArray.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        private static async Task<InsuranceType> LoadAndCheckCurrent(InsuranceType i)
        {
            // Loads through the parameterized InsuranceType lookup below, so exactly one stored
            // row is expected for the EntryID.
            var d1 = await InsuranceType(i.EntryID);
            if (d1 == null || d1.Count != 1)
                throw new Exception(OTWB.B(1492669));

            var d = d1[0];
            // A SysRowVersion mismatch means the row changed since the caller read it, so the
            // write is refused.
            if (d.SysRowVersion != i.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // The extra checks run only when both user ids are present and the updater is not the
            // creator; otherwise the row is returned at once.
            if (i.UpdatedBy.HasValue && d.CreatedBy.HasValue && d.CreatedBy.Value != i.UpdatedBy.Value)
            {
                var config = await DTO.Config(OTWB.B(14533) + i.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any matching config row for the updating user skips the remaining checks.
                if (config != null && config.Count > 0)
                    return d;

                var users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + d.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The query below runs only when the creator's user record is found, active and
                // not deleted; otherwise the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(OTWB.B(1492892) + i.UpdatedBy.Value.ToString() + OTWB.B(2226) + d.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Throws when the query returns no rows or its first cell equals the
                    // OTWB.B(1534) text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }

            return d;
        }


        public static async Task<List<InsuranceType>> InsuranceType(int EntryID)
        {
            // EntryID is passed as a SqlParameter, not joined into the command text, and the
            // result may hold zero, one or several rows.
            return DTO.InsuranceType(await Utils.V("SELECT * FROM [dbo].[tbInsuranceType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
