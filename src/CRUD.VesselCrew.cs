/*
 * Reads, checks, updates, looks up and deletes vessel crew rows. Each operation builds query text
 * from OTWB.B fragments and field values, passes it to Utils helpers and maps the rows through
 * DTO.VesselCrew. CheckConcurrency is shared by Update and DeleteThis. It reloads the row by
 * EntryID and demands a matching SysRowVersion, and for an editor other than the creator it walks
 * a Config, UserData and permission-table lookup. Update then writes only changed fields, and the
 * ordered list resolves the caller's column name to a VesselCrew property by reflection before
 * appending it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "GET"
        public static async Task<List<VesselCrew>> VesselCrew()
        {
            // Uses an empty search with the Utils page defaults.
            return DTO.VesselCrew(await Utils.V(ErpWeb.Services.Models.VesselCrew.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<VesselCrew>> VesselCrew(string sSearch, int page, int pageSize)
        {
            return DTO.VesselCrew(await Utils.V(ErpWeb.Services.Models.VesselCrew.ALL(sSearch, page, pageSize)));
        }

        public static async Task<List<VesselCrew>> VesselCrew(int iEntryID)
        {
            // The id is written in invariant format after OTWB.B(1893931); CheckConcurrency
            // requires this lookup to return exactly one row.
            return DTO.VesselCrew(await Utils.V(OTWB.B(1893931) + iEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion

        #region "Update"

        /// <summary>
        /// Method for checking concurrency.
        /// </summary>
        /// <param name="myVesselCrew"></param>
        /// <returns></returns>
        public static async Task<VesselCrew> CheckConcurrency(VesselCrew myVesselCrew)
        {
            #region "normal"

            // verifying before update
            var fetchVesselCrewBeforePost = await CRUD.VesselCrew(myVesselCrew.EntryID);
            // A null result or any count other than one throws, so duplicate rows fail the same
            // way a missing row does.
            if (fetchVesselCrewBeforePost == null || fetchVesselCrewBeforePost.Count != 1) throw new Exception(OTWB.B(1492669));
            var curVesselCrew = fetchVesselCrewBeforePost[0];
            // The caller must carry the SysRowVersion it read, and any later change throws before
            // anything is written.
            if (curVesselCrew.SysRowVersion != myVesselCrew.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            // The permission walk runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. An edit by the creator passes straight through.
            if ((myVesselCrew.UpdatedBy != null && curVesselCrew.CreatedBy != null &&
                 curVesselCrew.CreatedBy.Value != myVesselCrew.UpdatedBy.Value))
            {
                //verifying userid in Config
                var fetchConfigs =
                    await DTO.Config(OTWB.B(14533) +
                                     myVesselCrew.UpdatedBy.Value.ToString() +
                                     OTWB.B(14705));
                // A Config row for the updater ends the check early and returns the stored row.
                if (fetchConfigs != null && fetchConfigs.Count > 0)
                {
                    return curVesselCrew;
                }
                else
                {
                    var fetchUsers =
                        await DTO.UserData(OTWB.B(393123) +
                                            Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                                           OTWB.B(16392) +
                                            Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
                                           OTWB.B(393186) +
                                           curVesselCrew.CreatedBy.Value.ToString() +
                                           OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // If the creator is missing, inactive or deleted, the permission query is
                    // skipped and the edit passes.
                    if (fetchUsers != null && fetchUsers.Count > 0 && fetchUsers[0].IsActive && !fetchUsers[0].IsDeleted)
                    {
                        var fetchGroups =
                            await Utils.GetDTAsync(OTWB.B(1492892) +
                                                        myVesselCrew.UpdatedBy.Value.ToString() + OTWB.B(2226) +
                                                        curVesselCrew.CreatedBy.Value.ToString() + OTWB.B(1492969));
                        // Trace with updater 7 and creator 3: the query text holds 7 and then 3.
                        // The edit is refused when no row comes back or when the first cell equals
                        // OTWB.B(1534).
                        if (fetchGroups == null || fetchGroups.Rows.Count == 0 ||
                            fetchGroups.Rows[0][0].ToString() == OTWB.B(1534))
                            throw new Exception(OTWB.B(1492988));
                        //  else pass
                        fetchGroups = null;
                    }
                    //else pass
                    fetchUsers = null;
                }
                //else pass
                fetchConfigs = null;
            } //else pass
            // Returns the stored row, which Update uses as its baseline; DeleteThis awaits the
            // call only for its exceptions.
            return curVesselCrew;
            
            #endregion
        }

        /// <summary>
        /// ValidateBeforePost runs first, then CheckConcurrency. CreatedBy and CreatedOn are not
        /// compared and so are never rewritten.
        /// </summary>
        public static async Task<List<VesselCrew>> Update(VesselCrew myVesselCrew)
        {
            await BusinessLogic.ValidateBeforePost(myVesselCrew, Utils.CrudAction.Edit);

            string sSetValues = "";
            string sWhere = "";
            string sNewValue = "";
            string sOldValue = "";

            // verifying concurrency before update
            var curVesselCrew = await CheckConcurrency(myVesselCrew);

            sNewValue = Utils.valNull(myVesselCrew.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The match is on EntryID alone, built from the same fragment that DeleteThis uses.
            sWhere = sWhere + OTWB.B(1492638) + sNewValue;

            sNewValue = Utils.valNull(myVesselCrew.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(curVesselCrew.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted identically, so only a change in the written text adds an
            // assignment. A stored VesselFK of 4 with 4 sent adds nothing; 5 sent adds the
            // VesselFK assignment with 5.
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1891738) + sNewValue;

            sNewValue = Utils.valNull(myVesselCrew.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(curVesselCrew.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1538618) + sNewValue;

            sNewValue = Utils.valNull(myVesselCrew.VesselCrewRoleFK.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(curVesselCrew.VesselCrewRoleFK.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1893855) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(myVesselCrew.DateStarted));
            sOldValue = Utils.valNull(Utils.ToDateString(curVesselCrew.DateStarted));
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1494610) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(myVesselCrew.DateStopped));
            sOldValue = Utils.valNull(Utils.ToDateString(curVesselCrew.DateStopped));
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1494709) + sNewValue;

            sNewValue = Utils.valNull(myVesselCrew.UpdatedBy.ToString(), true);
            sOldValue = Utils.valNull(curVesselCrew.UpdatedBy.ToString(), true);
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1492412) + sNewValue;

            sNewValue = Utils.valNull(Utils.ToDateString(myVesselCrew.UpdatedOn));
            sOldValue = Utils.valNull(Utils.ToDateString(curVesselCrew.UpdatedOn));
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1492464) + sNewValue;

            sNewValue = Utils.valNull(myVesselCrew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOldValue = Utils.valNull(curVesselCrew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sNewValue != sOldValue) sSetValues = sSetValues + OTWB.B(1492516) + sNewValue;

            // When nothing changed, the method returns null and never calls Utils.K, so callers
            // must expect null.
            if (sSetValues == "") return null;

            // Substring(2) is safe because the empty case returned above. The table fragment is
            // the same one VesselCrewCreateSafe uses.
            return DTO.VesselCrew(await Utils.K(OTWB.B(1893898), sSetValues.Substring(2),
                sWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        #endregion

        #region "POST"

        /// <summary>
        /// Looks up crew rows by the four fields VesselCrewCreateSafe matches on, with the same
        /// fragments between them. Each argument must parse as an int, or a DateTime for the date,
        /// unless it equals OTWB.B(1525) ignoring case. Nulls throw at ToLower, and
        /// DateTime.TryParse uses the current culture. For example, sVesselFK "4" with
        /// sNoncorporateFK "abc" throws the second exception and no query runs.
        /// </summary>
        public static async Task<List<VesselCrew>> VesselCrew(string sVesselFK, string sNoncorporateFK, string sVesselCrewRoleFK, string sDateStarted)
        {
            #region "Validation"

            // INT CHECKING
            if (sVesselFK.ToLower() != OTWB.B(1525) && !int.TryParse(sVesselFK, out var outInt))
                throw new Exception(OTWB.B(1891929));
            if (sNoncorporateFK.ToLower() != OTWB.B(1525) && !int.TryParse(sNoncorporateFK, out outInt))
                throw new Exception(OTWB.B(1617408));
            if (sVesselCrewRoleFK.ToLower() != OTWB.B(1525) && !int.TryParse(sVesselCrewRoleFK, out outInt))
                throw new Exception(OTWB.B(1894038));
            
            // DATE CHECKING
            if (sDateStarted.ToLower() != OTWB.B(1525) && !DateTime.TryParse(sDateStarted, out DateTime dateOut))
                throw new Exception(OTWB.B(1495405));
            
            #endregion
            // Once they pass the checks, the arguments are inserted exactly as given, not in their
            // parsed form.
            return DTO.VesselCrew(await Utils.V(OTWB.B(1894131) + 
                                                 sVesselFK + OTWB.B(1538540) + 
                                                 sNoncorporateFK + OTWB.B(1893769) + 
                                                 sVesselCrewRoleFK + OTWB.B(1494544) +  
                                                 sDateStarted));
        }

        /// <summary>
        /// sOrderBy is first resolved by VesselCrewOrderColumn, so only a VesselCrew property name
        /// reaches the text. iOrderDirection is appended as an invariant integer.
        /// </summary>
        public static async Task<List<VesselCrew>> VesselCrew(string sSearch, string sOrderBy, int iOrderDirection, int page, int pageSize)
        {
            return DTO.VesselCrew(await Utils.V(ErpWeb.Services.Models.VesselCrew.ALL(sSearch, page, pageSize) + 
                 OTWB.B(1493668) + 
                 VesselCrewOrderColumn(sOrderBy) + 
                 OTWB.B(1493675) + 
                 iOrderDirection.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Matches a public instance property of VesselCrew after trimming, ignoring case, and
        /// returns its declared name, so " datestarted " becomes "DateStarted". Blank or unknown
        /// names throw an ArgumentException whose message is the text "sOrderBy". With IgnoreCase,
        /// GetProperty would throw AmbiguousMatchException if two properties differed only in case.
        /// </summary>
        private static string VesselCrewOrderColumn(string sOrderBy)
        {
            var column = string.IsNullOrWhiteSpace(sOrderBy)
                ? null
                : typeof(ErpWeb.Services.Models.VesselCrew).GetProperty(sOrderBy.Trim(),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (column == null) throw new ArgumentException(nameof(sOrderBy));
            return column.Name;
        }

        #endregion

        #region "DELETE "

        /// <summary>
        /// Runs validation and then CheckConcurrency, whose stored row is discarded. Its exceptions
        /// stop the delete when the row is gone, has changed, or the editor is refused.
        /// </summary>
        public static async Task<int> DeleteThis(VesselCrew myVesselCrew)
        {
            #region "normal"

            await BusinessLogic.ValidateBeforePost(myVesselCrew, Utils.CrudAction.Delete);

            string sSQLQryString = "";
            string sEntryID = "";

            // verifying concurrency before delete
            await CheckConcurrency(myVesselCrew);

            sEntryID = myVesselCrew.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = OTWB.B(1525);

            sSQLQryString = sSQLQryString + OTWB.B(1492638) + sEntryID;
            // The match is the EntryID fragment with its first five characters cut and the OTWB.B
            // replacement applied. The int from Utils.M is returned unchanged.
            int itmp = await Utils.M(OTWB.B(1893898), sSQLQryString.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return itmp;
            #endregion
        }

        #endregion
    }
}
