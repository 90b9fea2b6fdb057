/*
 * Reads WsTsaRcRequest records by building a string, either from WsTsaRcRequest.ALL or from
 * A.OTWB.B pieces plus caller arguments, awaiting Utils.V on it and mapping the result through
 * DTO.WsTsaRcRequest. DeleteWsTsaRcRequest reuses the integer overload to reload the stored record
 * and compares row versions. When the updater differs from the creator, it then runs Config,
 * UserData and DataTable checks, and returns the stored entity. CreateWsTsaRcAPI validates through
 * BusinessLogic, then grows several strings field by field in a fixed order and passes them to
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The first page only: ALL receives the A.OTWB.B(1525) value as its where argument, Skip 1
        /// and Take 25.
        /// </summary>
        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests()
        {
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(global::A.OTWB.B(1525), 1, 25)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(int IDs)
        {
            // The ID is formatted with the invariant culture, so the appended digits do not depend
            // on the server's culture.
            return DTO.WsTsaRcRequest(await Utils.V(global::A.OTWB.B(2229295) + IDs.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string IDs, string Notes)
        {
            int __ID;
            // Both arguments must be non-null because ToLower is called on them. IDs must equal
            // the A.OTWB.B(1525) value, ignoring case, or parse as an int, so "42" passes and "4x"
            // throws. The raw IDs string is appended, not __ID.
            if (IDs.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(IDs, out __ID))
                throw new Exception(global::A.OTWB.B(2229410));
            // Notes longer than 250 characters are rejected unless they equal the A.OTWB.B(1525)
            // value.
            if (Notes.ToLower() != global::A.OTWB.B(1525) && Notes.Length > 250)
                throw new Exception(global::A.OTWB.B(2229495));
            return DTO.WsTsaRcRequest(await Utils.V(global::A.OTWB.B(2229608) + IDs + global::A.OTWB.B(2229103) + Utils.SingleQuotesExceptNull(Notes)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string WhereClause, int Skip, int Take)
        {
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(WhereClause, Skip, Take)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string WhereClause, string OrderBy, int Top, int Skip, int Take)
        {
            // OrderBy must pass IsFilterCondition before it is appended after the ALL text,
            // followed by Top in invariant format.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(WhereClause, Skip, Take) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + Top.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string WhereClause, int Skip, int Take, string Columns)
        {
            // Columns is checked the same way and appended directly after the ALL text.
            if (!IsFilterCondition(Columns)) throw new Exception("Invalid filter");
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(WhereClause, Skip, Take) + Columns));
        }


        public static async Task<WsTsaRcRequest> DeleteWsTsaRcRequest(WsTsaRcRequest WsTsaRcRequests)
        {
            List<WsTsaRcRequest> lstEntity = null;
            WsTsaRcRequest oEntity = null;
            
            // Reloads by EntryID through the integer overload. Anything other than exactly one
            // row, including none, throws.
            lstEntity = await GetWsTsaRcRequests(WsTsaRcRequests.EntryID);
            if (lstEntity == null || lstEntity.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            oEntity = lstEntity[0];
            // The stored SysRowVersion must equal the caller's copy, so a record changed since the
            // caller read it is rejected.
            if (oEntity.SysRowVersion != WsTsaRcRequests.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            List<Config> lstConfig = null;
            // The extra checks run only when the caller's UpdatedBy and the stored CreatedBy both
            // have values and differ. If the same user or either value is missing, the method goes
            // straight to the return.
            if (WsTsaRcRequests.UpdatedBy.HasValue && oEntity.CreatedBy.HasValue && oEntity.CreatedBy.Value != WsTsaRcRequests.UpdatedBy.Value)
            {
                lstConfig = await DTO.Config(global::A.OTWB.B(14533) + WsTsaRcRequests.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // If any Config rows come back for the updater, the user checks below are skipped.
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    // The session user entry ID and session ID fall back to the A.OTWB.B(1525)
                    // value when absent.
                    List<UserData> __lstUserData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oEntity.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                    // The DataTable check runs only when the first UserData row is active and not
                    // deleted. Otherwise the entity is returned.
                    if (__lstUserData != null && __lstUserData.Count > 0 && __lstUserData[0].IsActive && !__lstUserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + WsTsaRcRequests.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oEntity.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // This throws when there is no table, the table has no rows, or the first
                        // cell's text equals the A.OTWB.B(1534) value.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            // Returns the reloaded stored copy, not the argument.
            return oEntity;
        }

 		public static async Task<List<WsTsaRcAPI>> CreateWsTsaRcAPI(WsTsaRcAPI WsTsaRcAPIs)
        {
			// Validation completes before any string building starts.
			await BusinessLogic.ValidateBeforePost(WsTsaRcAPIs, Utils.CrudAction.Create);
			
			// For each field, s gets a fixed piece, s3 gets the A.OTWB.B(2226) piece plus the
			// value, and s4 gets a piece plus the value. The fields must be appended in the same
			// order in all three strings.
			String s = global::A.OTWB.B(1493896);
            String s1 = global::A.OTWB.B(1493921);
            String s2 = global::A.OTWB.B(1493948);
            String s3 = global::A.OTWB.B(1493992);
            String s4 = global::A.OTWB.B(1522994);

            String ss = Utils.valNull(WsTsaRcAPIs.FunctionName);
            s1 += global::A.OTWB.B(1932021) + ss;
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1932062);
            s4 += global::A.OTWB.B(1932091) + ss;
            
            ss = Utils.valNull(WsTsaRcAPIs.HttpEndPoint);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1932190);
            s4 += global::A.OTWB.B(1932219) + ss;

            ss = Utils.valNull(WsTsaRcAPIs.HttpMethod);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1932254);
            s4 += global::A.OTWB.B(1932279) + ss;
            
            ss = Utils.valNull(WsTsaRcAPIs.XmlRoot);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1952689);
            s4 += global::A.OTWB.B(1952708) + ss;

            ss = Utils.valNull(WsTsaRcAPIs.XmlRootUser);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1961488);
            s4 += global::A.OTWB.B(1961515) + ss;

            ss = Utils.valNull(WsTsaRcAPIs.XmlRootTrans);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1961548);
            s4 += global::A.OTWB.B(1961577) + ss;

            ss = Utils.valNull(WsTsaRcAPIs.Notes);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1493949);
            s4 += global::A.OTWB.B(1493964) + ss;

            ss = Utils.valNull(WsTsaRcAPIs.HttpResponseEndPoint);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1932310);
            s4 += global::A.OTWB.B(1932355) + ss;

            // Only CreatedBy passes true as valNull's second argument.
            ss = Utils.valNull(WsTsaRcAPIs.CreatedBy.ToString(), true);
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1492285);
            s4 += global::A.OTWB.B(1492308) + ss;

            ss = Utils.valNull(Utils.ToDateString(WsTsaRcAPIs.CreatedOn));
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1492337);
            s4 += global::A.OTWB.B(1492360) + ss;

            // UpdatedBy, UpdatedOn and IsDeleted use fixed A.OTWB.B values, so the entity's own
            // values for these fields are ignored on create.
            ss = global::A.OTWB.B(1525); //UpdatedBy
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1492389);
            s4 += global::A.OTWB.B(1492412) + ss;
            ss = global::A.OTWB.B(1525); //UpdatedOn
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1492441);
            s4 += global::A.OTWB.B(1492464) + ss;
            ss = global::A.OTWB.B(1534); //IsDeleted
            s3 += global::A.OTWB.B(2226) + ss;
            s += global::A.OTWB.B(1492493);
            s4 += global::A.OTWB.B(1492516) + ss;

            // Substring(2) removes the first two characters of s, s3 and s4, and Substring(5)
            // removes the first five of s1 before the Replace. Each string must be at least that
            // long, or Substring throws ArgumentOutOfRangeException.
            return DTO.WsTsaRcAPI(await Utils.I(global::A.OTWB.B(2229733), s.Substring(2), s3.Substring(2), s4.Substring(2), s1.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
    }
}
