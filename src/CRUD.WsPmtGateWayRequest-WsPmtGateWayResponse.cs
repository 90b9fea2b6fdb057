/*
 * Deletes and reads WsPmtGateWayRequest rows and inserts WsPmtGateWayResponse rows. DELETE
 * validates, then calls CheckWsPmtGateWayRequestAccess, which throws on a missing row, a stale
 * SysRowVersion or missing rights. Only after that does it pass a WHERE clause to M. The read
 * overloads build SQL text for V and map the result with DTO.WsPmtGateWayRequest. INSERT builds
 * keys, values, update pairs and a WHERE clause in step and passes them all to I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region WsPmtGateWayRequest CRUD

        /// <summary>
        /// Delete a WsPmtGateWayRequest entry from the Database
        /// </summary>
        /// <param name="_WsPmtGateWayRequest">WsPmtGateWayRequest Object</param>
        /// <returns>Int with Results. 0=Failure</returns>
        public static async Task<int> DELETE(WsPmtGateWayRequest _WsPmtGateWayRequest)
        {
            await BusinessLogic.ValidateBeforePost(_WsPmtGateWayRequest, Utils.CrudAction.Delete);

            string _Where = "";
            string _EntryID = "";
            // The returned record is discarded; the call is there for its exceptions, which stop
            // the delete.
            await CheckWsPmtGateWayRequestAccess(_WsPmtGateWayRequest);

            _EntryID = _WsPmtGateWayRequest.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID))
                _EntryID = "null";
            // The clause starts with " and ", five characters that are removed before the call.
            // For id 42 the text sent is "[WsPmtGateWayRequestPK]=42".
            _Where = _Where + " and [WsPmtGateWayRequestPK]=" + _EntryID;

            return await M("WsPmtGateWayRequest", _Where.Substring(5).Replace("=null", " is null"));
        }
        /// <summary>
        /// Load the stored WsPmtGateWayRequest and check that the current user may change it
        /// </summary>
        /// <param name="_WsPmtGateWayRequest">WsPmtGateWayRequest Object</param>
        /// <returns>The WsPmtGateWayRequest as stored in the Database</returns>
        private static async Task<WsPmtGateWayRequest> CheckWsPmtGateWayRequestAccess(WsPmtGateWayRequest _WsPmtGateWayRequest)
        {
            // The by-id read has no IsDeleted filter, so any row with this primary key counts.
            List<WsPmtGateWayRequest> objWsPmtGateWayRequest = await WsPmtGateWayRequest(_WsPmtGateWayRequest.EntryID);
                if (objWsPmtGateWayRequest == null || objWsPmtGateWayRequest.Count != 1)
                    throw new System.Exception("You have attempted to update a record, but it was not found in the database.");
                WsPmtGateWayRequest _WsPmtGateWayRequestRecord = objWsPmtGateWayRequest[0];


                // This is an optimistic concurrency check against the version the caller last
                // read.
                if (_WsPmtGateWayRequestRecord.SysRowVersion != _WsPmtGateWayRequest.SysRowVersion)
                    throw new System.Exception("You have attempted to update a WsPmtGateWayRequest record which has been updated by another user since you last viewed it.");

                // Rights are checked only when an updater and a creator are both present and
                // differ.
                if (_WsPmtGateWayRequest.UpdatedBy.HasValue && _WsPmtGateWayRequestRecord.CreatedBy.HasValue && _WsPmtGateWayRequestRecord.CreatedBy != _WsPmtGateWayRequest.UpdatedBy)
                {
                    // A config row for the updater with configid 1 returns the record at once,
                    // skipping the checks below.
                    List <Config> objConfig = await DTO.Config("and userconfigfk= " + _WsPmtGateWayRequest.UpdatedBy.Value.ToString() + " and cast(configid as varchar(100))= 1");
                    if (objConfig != null && objConfig.Count > 0)
                        return _WsPmtGateWayRequestRecord;

                    // Missing session values go in as the text "null". The filter also requires
                    // the creator's user data and an active role group with read rights for the
                    // user.
                    List<UserData> objUserData = await DTO.UserData("and UserPK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and ca_userDataCreatedByFK.UserPK = " + _WsPmtGateWayRequestRecord.CreatedBy.Value.ToString() + " and EXISTS(SELECT     a.RoleGroupPK, 1 as [Read], 1 as [Write] , 0 as [Delete]   FROM   ca_RoleGroup AS a  INNER JOIN    ca_RGRole AS b ON a.RoleGroupPK = b.RoleGroupFK  INNER JOIN    ca_RoleGroupMember AS c ON a.RoleGroupPK = c.RoleGroupFK  INNER JOIN    ca_RGRoleText AS d ON a.RoleGroupPK = d.RoleGroupFK  WHERE   a.IsActive = 1 AND a.IsDeleted = 0  AND b.[Read] = " + 1.ToString() + "  AND d.Language = 'EN' AND c.UserFK = ca_userData.UserPK) and ca_userData.IsActive = " + 1.ToString());
                    // The subordinate check runs only when the first user row is active and not
                    // deleted; otherwise the record is returned.
                    if (objUserData != null && objUserData.Count > 0 && objUserData[0].IsActive && objUserData[0].IsDeleted == false)
                    {

                        // Each row returned carries the constant 0. A null or empty result throws:
                        // the updater's relationship row must name the creator directly or as one
                        // of four supervisors.
                        DataTable dtWriteSubordinates = await GetDTAsync("select 0 [WriteSubordinates] from wsPmtGatewayrequest X inner join ca_UserData U ON X.CreatedBy = U.UserPK and U.IsActive=1 and U.IsDeleted=0 WHERE(isnull((select top 1 1 from Ca_DEFParticipantRelationship where DEFParticipantRelationshipPK = " + _WsPmtGateWayRequest.UpdatedBy.Value.ToString() + " and (ParticipantBOPK = X.CreatedBy or ParticipantBOFKSupervisor1 = X.CreatedBy or ParticipantBOFKSupervisor2 = X.CreatedBy or ParticipantBOFKSupervisor3 = X.CreatedBy or ParticipantBOFKSupervisor4 = X.CreatedBy)),0) = 1) and WsPmtGateWayRequestPK = " + _WsPmtGateWayRequest.EntryID.ToString(CultureInfo.InvariantCulture) + "", false, "", "");
                        if (dtWriteSubordinates == null || dtWriteSubordinates.Rows.Count == 0 || dtWriteSubordinates.Rows[0][0].ToString() == "1")
                            throw new System.Exception("You have attempted to update a record that was not created by you and you do not have permission see the record.");
                        dtWriteSubordinates = null;
                    }
                    objConfig = null;
                    objUserData = null;
                }

               return _WsPmtGateWayRequestRecord;
        }
        /// <summary>
        /// Get all WsPmtGateWayRequest entries from Database
        /// </summary>
        /// <returns>A List with WsPmtGateWayRequest</returns>
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequest()
        {
            // Always reads page 1 of 25 rows with an empty filter.
            var dr = await V(Models.WsPmtGateWayRequest.ALL("",1, 25));
            return DTO.WsPmtGateWayRequest(dr);
        }
        /// <summary>
        /// Get a WsPmtGateWayRequest entry from Database by its ID
        /// </summary>
        /// <returns>A List with WsPmtGateWayRequest</returns>
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequest(int EntryID)
        {
            // EntryID is appended as an invariant-culture integer.
            var dr = await V("SELECT * FROM dbo.tbWsPmtGateWayRequest where [WsPmtGateWayRequestPK] =" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsPmtGateWayRequest(dr);
        }
        /// <summary>
        /// Get the WsPmtGateWayRequest entries with the given parent and pending value from Database
        /// </summary>
        /// <returns>A List with WsPmtGateWayRequest</returns>
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequest(string WsPmtGateWayRequestFK, string Pending)
        {
            int _ParentID;
            // The text "null" in any case becomes IS NULL; any other parent id must parse as an
            // int. For example, ("7", "null") yields "[WsPmtGateWayRequestFK]=7 and [Pending] IS
            // NULL".
            if (WsPmtGateWayRequestFK.ToLower() != "null" && !int.TryParse(WsPmtGateWayRequestFK, out _ParentID))
                throw new System.Exception("WsPmtGateWayRequestFK must be a number.");
            // Pending is limited to 150 characters unless it is "null". Both parameters are
            // lowercased, so neither may be null.
            if (Pending.ToLower() != "null" && Pending.Length > 150)
                throw new System.Exception("Pending cannot be longer than 150 characters.");

            var dr = await V("SELECT * FROM dbo.tbWsPmtGateWayRequest where [WsPmtGateWayRequestFK]" + (WsPmtGateWayRequestFK.ToLower() == "null" ? " IS NULL" : "=" + WsPmtGateWayRequestFK) + " and [Pending]" + (Pending.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(Pending)));
            return DTO.WsPmtGateWayRequest(dr);
        }
        /// <summary>
        /// Get a page of WsPmtGateWayRequest entries from Database
        /// </summary>
        /// <returns>A List with WsPmtGateWayRequest</returns>
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequest(string Filter, int PageNumber, int PageSize)
        {
            var dr = await V(Models.WsPmtGateWayRequest.ALL(Filter, PageNumber, PageSize));
            return DTO.WsPmtGateWayRequest(dr);
        }
        /// <summary>
        /// Get a page of WsPmtGateWayRequest entries with the given field value from Database
        /// </summary>
        /// <returns>A List with WsPmtGateWayRequest</returns>
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequest(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            // Doubling "]" keeps FieldName inside a single bracketed identifier; for example,
            // "a]b" becomes "[a]]b]".
            var dr = await V(Models.WsPmtGateWayRequest.ALL(Filter, PageNumber, PageSize) + " and [" + FieldName.Replace("]", "]]") + "]=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsPmtGateWayRequest(dr);
        }
        /// <summary>
        /// Get a page of WsPmtGateWayRequest entries with an additional clause from Database
        /// </summary>
        /// <returns>A List with WsPmtGateWayRequest</returns>
        public static async Task<List<WsPmtGateWayRequest>> WsPmtGateWayRequest(string Filter, int PageNumber, int PageSize, string AdditionalClause)
        {
            // AdditionalClause is appended as raw SQL, so it has to pass IsFilterCondition first.
            if (!IsFilterCondition(AdditionalClause)) throw new Exception("Invalid filter");
            var dr = await V(Models.WsPmtGateWayRequest.ALL(Filter, PageNumber, PageSize) + AdditionalClause);
            return DTO.WsPmtGateWayRequest(dr);
        }

        #endregion

        #region WsPmtGateWayResponse CRUD

        /// <summary>
        /// Create or update a WsPmtGateWayResponse entry in the Database
        /// </summary>
        /// <param name="_WsPmtGateWayResponse">WsPmtGateWayResponse Object</param>
        /// <returns>A List with the stored WsPmtGateWayResponse</returns>
        public static async Task<List<WsPmtGateWayResponse>> INSERT(WsPmtGateWayResponse _WsPmtGateWayResponse)
        {
            // Only WsPmtGateWayRequestFK and PgPaymentFK go into the WHERE text; every property
            // adds to keys, values and update pairs.
            await BusinessLogic.ValidateBeforePost(_WsPmtGateWayResponse, Utils.CrudAction.Create);

            string _Keys = "";
            string _Where = "";
            string _Value = "";
            string _Values = "";
            string _Updates = "";
            #region Properties
            _Value = valNull(_WsPmtGateWayResponse.WsPmtGateWayRequestFK.ToString(CultureInfo.InvariantCulture), true);
            // With FK 3 and no payment, _Where ends up as " and [WsPmtGateWayRequestFK]=3 and
            // [PgPaymentFK]=null", which the call turns into "[WsPmtGateWayRequestFK]=3 and
            // [PgPaymentFK] is null".
            _Where = _Where + " and [WsPmtGateWayRequestFK]=" + _Value;
            _Values = _Values + ", " + _Value;
            _Keys += ", [WsPmtGateWayRequestFK]";
            _Updates = _Updates + ", [WsPmtGateWayRequestFK]=" + _Value;
            _Value = valNull(_WsPmtGateWayResponse.PgPaymentFK.ToString(CultureInfo.InvariantCulture), true);
            _Where = _Where + " and [PgPaymentFK]=" + _Value;
            _Values = _Values + ", " + _Value;
            _Keys += ", [PgPaymentFK]";
            _Updates = _Updates + ", [PgPaymentFK]=" + _Value;
            _Value = valNull(_WsPmtGateWayResponse.Pending);
            _Values = _Values + ", " + _Value;
            _Keys += ", [Pending]";
            _Updates = _Updates + ", [Pending]=" + _Value;
            _Value = valNull(_WsPmtGateWayResponse.IsPending.ToString(CultureInfo.InvariantCulture), true);
            _Values = _Values + ", " + _Value;
            _Keys += ", [IsPending]";
            _Updates = _Updates + ", [IsPending]=" + _Value;
            _Value = valNull(_WsPmtGateWayResponse.CreatedBy.ToString(), true);
            _Values = _Values + ", " + _Value;
            _Keys += ", [CreatedBy]";
            _Updates = _Updates + ", [CreatedBy]=" + _Value;
            _Value = valNull(ToDateString(_WsPmtGateWayResponse.CreatedOn));
            _Values = _Values + ", " + _Value;
            _Keys += ", [CreatedOn]";
            _Updates = _Updates + ", [CreatedOn]=" + _Value;
            // UpdatedBy and UpdatedOn are always written as null and IsActive as 1, whatever the
            // object holds.
            _Value = "null";
            _Values = _Values + ", " + _Value;
            _Keys += ", [UpdatedBy]";
            _Updates = _Updates + ", [UpdatedBy]=" + _Value;
            _Value = "null";
            _Values = _Values + ", " + _Value;
            _Keys += ", [UpdatedOn]";
            _Updates = _Updates + ", [UpdatedOn]=" + _Value;
            _Value = "1";
            _Values = _Values + ", " + _Value;
            _Keys += ", [IsActive]";
            _Updates = _Updates + ", [IsActive]=" + _Value;
            #endregion

            // Keys, values and updates lose their leading ", "; the WHERE text loses " and " and
            // has "=null" rewritten for SQL.
            var dr = await I("tbWsPmtGateWayResponse", _Keys.Substring(2), _Values.Substring(2), _Updates.Substring(2), _Where.Substring(5).Replace("=null", " is null"));
            return DTO.WsPmtGateWayResponse(dr);
        }

        #endregion
    }
}
