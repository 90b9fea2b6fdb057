/*
 * Loads, edits, deletes and queries WsUniversalRequestTrans rows with inline SQL text. Get is the
 * guard used by _Edit and _Delete: it reloads the row, requires an equal SysRowVersion and, when
 * the updater is not the creator, applies a Config bypass, a session user check and a NodePath
 * hierarchy check. _Edit then diffs every field against the stored row and sends only changed ones
 * through Utils.K, while _Delete issues Utils.M with an EntryID condition; both validate through
 * BusinessLogic first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Sqlx = System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each failure throws a text starting with its own number: 2 for a missing or duplicated
        /// row, 3 for a version mismatch, 4 for a refused permission.
        /// </summary>
        public async static Task<WsUniversalRequestTrans> Get(WsUniversalRequestTrans X)
        {
            List<WsUniversalRequestTrans> LST = await WsUniversalRequestTrans(X.EntryID);
            if (LST == null || LST.Count != 1) throw new Exception("2:Error: Selected WsUniversalRequestTrans row not found on the DB");
            WsUniversalRequestTrans _ServerRow = LST[0];
            if (_ServerRow.SysRowVersion != X.SysRowVersion) throw new Exception("3:Error: Synchronization Error; The selected WsUniversalRequestTrans row's sysRowVersion doesn't match that of the same row on the server Table");
            // The checks below run only when X.UpdatedBy and the stored CreatedBy both have values
            // and differ; a user editing their own row skips them.
            if (X.UpdatedBy != null && _ServerRow.CreatedBy != null)
                if (_ServerRow.CreatedBy.Value != X.UpdatedBy.Value)
                {
                    // A Config row of RowType 2 for the updater with Ref1
                    // 'AllowSeeOtherEmpRecords' and Ref2 1 returns the row at once. If DTO.Config
                    // returns null, ?.Count gives null and the lifted comparison with 0 is false,
                    // so there is no bypass.
                    if ((await DTO.Config("Select Top 1 * FROM ConfigTable WITH (NOLOCK) WHERE RowType=2 AND (IsDeleted = 0 or IsDeleted is null) AND EntryID = " + X.UpdatedBy.Value.ToString() + " AND Ref1 ='AllowSeeOtherEmpRecords' AND Ref2=1"))?.Count > 0)
                        return _ServerRow;
                    // The session user must have the session's SessionID, not be deleted, have
                    // Status 'Enabled' and StatusCode 1, belong to an organisation with StatusCode
                    // 1 and share OrgEntityFK with the row's creator.
                    List<UserData> _Lst = await DTO.UserData("Select Top 1 UT.EntryID,org.Ref4 [CompanyCode],UT.Name,UT.LoginName,UT.Password,ut.SessionID from UserTable UT WITH (NOLOCK) INNER JOIN UserTable org WITH (NOLOCK) ON ut.OrgEntityFK=org.EntryID WHERE UT.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND UT.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND (UT.IsDeleted = 0 or UT.IsDeleted is null) AND UT.SessionID is not null AND UT.[Status]='Enabled' AND EXISTS (Select 1 from UserTable cr WITH (NOLOCK) WHERE cr.OrgEntityFK=UT.OrgEntityFK AND cr.EntryID=" + _ServerRow.CreatedBy.Value.ToString() + ") AND UT.StatusCode=" + "1" + " AND org.StatusCode=" + "1");
                    // If that lookup finds nothing, or the user is inactive or deleted, the
                    // NodePath check is skipped and the row is returned.
                    if (_Lst != null && _Lst.Count > 0)
                        if (_Lst[0].IsActive && !_Lst[0].IsDeleted)
                        {
                            // Returns the updater's NodePath only when the creator's NodePath
                            // starts with it through LIKE with '%': an updater at 'A/' may edit a
                            // creator at 'A/B/', but not one at 'C/'.
                            DataTable _DT = await Utils.GetDTAsync("Select NodePath from UserTable WITH (NOLOCK) where EntryID = " + X.UpdatedBy.Value.ToString() + " AND EXISTS (Select 1 from UserTable cr WITH (NOLOCK) where cr.EntryID = " + _ServerRow.CreatedBy.Value.ToString() + " AND cr.NodePath LIKE UserTable.NodePath + '%')", false, "", "");
                            // No row and an empty NodePath both throw error 4.
                            if (_DT == null || _DT.Rows.Count == 0 || _DT.Rows[0][0].ToString() == "")
                                throw new Exception("4:Error: You don't have permissions to edit records of a user from another defined work flow group.");
                        }
                }
            return _ServerRow;
        }
        /// <summary>
        /// _OFV holds the caller's formatted value and _NFV the stored one; _Error collects the
        /// assignment list and _SQL the key condition.
        /// </summary>
        public static async Task<List<WsUniversalRequestTrans>> _Edit(WsUniversalRequestTrans X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Edit);

            string _Error = "", _SQL = "", _OFV = "", _NFV = "";
            // Get throws on a missing row, a version mismatch or a refused permission, so no
            // assignment is built in those cases.
            WsUniversalRequestTrans _ServerRow = await Get(X);

            _OFV = Utils.valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true); _SQL += " AND " + "[EntryID]=" + _OFV;

            #region UPDATE tables  

            // Each field adds ', [Column]=value' only when the two formatted values differ;
            // Substring(2) later drops the leading ', '.
            _OFV = Utils.valNull(X.WsUniversalRequestPinFK.ToString(CultureInfo.InvariantCulture), true); _NFV = Utils.valNull(_ServerRow.WsUniversalRequestPinFK.ToString(CultureInfo.InvariantCulture), true);
            if (_OFV != _NFV) _Error += ", " + "[WsUniversalRequestPinFK]=" + _OFV;
            _OFV = Utils.valNull(X.CustomerFK.ToString(CultureInfo.InvariantCulture), true); _NFV = Utils.valNull(_ServerRow.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (_OFV != _NFV) _Error += ", " + "[CustomerFK]=" + _OFV;
            _OFV = Utils.valNull(X.VehicleFK.ToString(CultureInfo.InvariantCulture), true); _NFV = Utils.valNull(_ServerRow.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (_OFV != _NFV) _Error += ", " + "[VehicleFK]=" + _OFV;
            _OFV = Utils.valNull(X.Status); _NFV = Utils.valNull(_ServerRow.Status);
            if (_OFV != _NFV) _Error += ", " + "[Status]=" + _OFV;
            _OFV = Utils.valNull(X.StatusCode); _NFV = Utils.valNull(_ServerRow.StatusCode);
            if (_OFV != _NFV) _Error += ", " + "[StatusCode]=" + _OFV;
            _OFV = Utils.valNull(X.Ref1); _NFV = Utils.valNull(_ServerRow.Ref1);
            if (_OFV != _NFV) _Error += ", " + "[Ref1]=" + _OFV;
            _OFV = Utils.valNull(X.Ref2); _NFV = Utils.valNull(_ServerRow.Ref2);
            if (_OFV != _NFV) _Error += ", " + "[Ref2]=" + _OFV;
            _OFV = Utils.valNull(X.Message); _NFV = Utils.valNull(_ServerRow.Message);
            if (_OFV != _NFV) _Error += ", " + "[Message]=" + _OFV;
            _OFV = Utils.valNull(X.LastName); _NFV = Utils.valNull(_ServerRow.LastName);
            if (_OFV != _NFV) _Error += ", " + "[LastName]=" + _OFV;
            _OFV = Utils.valNull(X.FirstName); _NFV = Utils.valNull(_ServerRow.FirstName);
            if (_OFV != _NFV) _Error += ", " + "[FirstName]=" + _OFV;
            _OFV = Utils.valNull(X.OtherNames); _NFV = Utils.valNull(_ServerRow.OtherNames);
            if (_OFV != _NFV) _Error += ", " + "[OtherNames]=" + _OFV;
            _OFV = Utils.valNull(X.VehicleEngineNumber); _NFV = Utils.valNull(_ServerRow.VehicleEngineNumber);
            if (_OFV != _NFV) _Error += ", " + "[VehicleEngineNumber]=" + _OFV;
            _OFV = Utils.valNull(X.OwnerAddress); _NFV = Utils.valNull(_ServerRow.OwnerAddress);
            if (_OFV != _NFV) _Error += ", " + "[OwnerAddress]=" + _OFV;
            _OFV = Utils.valNull(X.RegistrationState); _NFV = Utils.valNull(_ServerRow.RegistrationState);
            if (_OFV != _NFV) _Error += ", " + "[RegistrationState]=" + _OFV;
            _OFV = Utils.valNull(X.OwnerPhone); _NFV = Utils.valNull(_ServerRow.OwnerPhone);
            if (_OFV != _NFV) _Error += ", " + "[OwnerPhone]=" + _OFV;
            _OFV = Utils.valNull(X.VehicleMake); _NFV = Utils.valNull(_ServerRow.VehicleMake);
            if (_OFV != _NFV) _Error += ", " + "[VehicleMake]=" + _OFV;
            _OFV = Utils.valNull(X.EngineCapacity); _NFV = Utils.valNull(_ServerRow.EngineCapacity);
            if (_OFV != _NFV) _Error += ", " + "[EngineCapacity]=" + _OFV;
            _OFV = Utils.valNull(X.EmailAddress); _NFV = Utils.valNull(_ServerRow.EmailAddress);
            if (_OFV != _NFV) _Error += ", " + "[EmailAddress]=" + _OFV;
            _OFV = Utils.valNull(X.OwnerOccupation); _NFV = Utils.valNull(_ServerRow.OwnerOccupation);
            if (_OFV != _NFV) _Error += ", " + "[OwnerOccupation]=" + _OFV;
            _OFV = Utils.valNull(X.VehicleRegistrationNumber); _NFV = Utils.valNull(_ServerRow.VehicleRegistrationNumber);
            if (_OFV != _NFV) _Error += ", " + "[VehicleRegistrationNumber]=" + _OFV;
            _OFV = Utils.valNull(X.VehicleColor); _NFV = Utils.valNull(_ServerRow.VehicleColor);
            if (_OFV != _NFV) _Error += ", " + "[VehicleColor]=" + _OFV;
            _OFV = Utils.valNull(Utils.ToDateString(X.InsuranceStartDate)); _NFV = Utils.valNull(Utils.ToDateString(_ServerRow.InsuranceStartDate));
            if (_OFV != _NFV) _Error += ", " + "[InsuranceStartDate]=" + _OFV;
            _OFV = Utils.valNull(Utils.ToDateString(X.InsuranceEndDate)); _NFV = Utils.valNull(Utils.ToDateString(_ServerRow.InsuranceEndDate));
            if (_OFV != _NFV) _Error += ", " + "[InsuranceEndDate]=" + _OFV;
            // UpdatedBy, UpdatedOn and IsDeleted are compared and may be written; CreatedBy and
            // CreatedOn are never part of an edit.
            _OFV = Utils.valNull(X.UpdatedBy.ToString(), true); _NFV = Utils.valNull(_ServerRow.UpdatedBy.ToString(), true);
            if (_OFV != _NFV) _Error += ", " + "[UpdatedBy]=" + _OFV;
            _OFV = Utils.valNull(Utils.ToDateString(X.UpdatedOn)); _NFV = Utils.valNull(Utils.ToDateString(_ServerRow.UpdatedOn));
            if (_OFV != _NFV) _Error += ", " + "[UpdatedOn]=" + _OFV;
            _OFV = Utils.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true); _NFV = Utils.valNull(_ServerRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_OFV != _NFV) _Error += ", " + "[IsDeleted]=" + _OFV;
            #endregion UPDATE tables  

            // With no differences the method returns null and makes no database call.
            if (_Error == "") return null;
            // _SQL turns from ' AND [EntryID]=…' into 'WHERE EntryID=…' by dropping five
            // characters and replacing the column prefix.
            Sqlx.SqlDataReader _Reader = await Utils.K("[$Prefix$_WebServices].dbo.[WsUniversalRequestTrans]", _Error.Substring(2), _SQL.Substring(5).Replace("[EntryID]=", "WHERE EntryID="));
            return DTO.WsUniversalRequestTrans(_Reader);
        }
        public async static Task<int> _Delete(WsUniversalRequestTrans X)
        {
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);
            string _Error = "", _SQL = "";
            // The stored row itself is not used; the call matters because Get throws before
            // Utils.M runs if the row is missing, stale or off limits.
            WsUniversalRequestTrans _ServerRow = await Get(X);

            _SQL = X.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_SQL)) _SQL = "0";
            // For EntryID 42 the text is ' AND [EntryID]=42'; Substring(5) gives '[EntryID]=42'
            // and the Replace gives 'WHERE EntryID=42'.
            _Error += " AND " + "[EntryID]=" + _SQL;

            return await Utils.M("[$Prefix$_WebServices].dbo.[WsUniversalRequestTrans]", _Error.Substring(5).Replace("[EntryID]=", "WHERE EntryID="));
        }
        /// <summary>
        /// Returns the first page of rows with no filter, using the default page number and size
        /// from Utils.
        /// </summary>
        public async static Task<List<WsUniversalRequestTrans>> WsUniversalRequestTrans()
        { return DTO.WsUniversalRequestTrans(await Utils.V(ErpWeb.Services.Models.WsUniversalRequestTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        /// <summary>
        /// Selects a single row by EntryID; Get requires this to return exactly one row.
        /// </summary>
        public async static Task<List<WsUniversalRequestTrans>> WsUniversalRequestTrans(int EntryID)
        { return DTO.WsUniversalRequestTrans(await Utils.V("SELECT * FROM [$Prefix$_WebServices].[dbo].[WsUniversalRequestTrans] WITH (NOLOCK) WHERE Entryid = " + EntryID.ToString(CultureInfo.InvariantCulture))); }
        public static async Task<List<WsUniversalRequestTrans>> WsUniversalRequestTrans(string Customer, string Vehicle, string StartDate)
        {
            // Customer and Vehicle must each be "0" or an integer, and StartDate "0" or a
            // parseable date; a null argument fails at ToLower.
            if (Customer.ToLower() != "0") if (!int.TryParse(Customer, out int x)) throw new Exception("Error: Invalid 'Customer ' value passed");
            if (Vehicle.ToLower() != "0") if (!int.TryParse(Vehicle, out int x)) throw new Exception("Error: Invalid 'Vehicle ' value passed");
            if (StartDate.ToLower() != "0") if (!DateTime.TryParse(StartDate, out DateTime y)) throw new Exception("Error: Invalid 'StartDate' value passed");
            // All three values are always placed in the query, so "0" matches rows whose
            // CustomerFK, VehicleFK or InsuranceStartDate compare equal to 0; StartDate is quoted
            // only when it is not "0". Only rows with StatusCode above 0 and IsDeleted 0 are
            // returned.
            return DTO.WsUniversalRequestTrans(await Utils.V("SELECT * FROM [$Prefix$_WebServices].[dbo].[WsUniversalRequestTrans] WITH (NOLOCK) WHERE StatusCode >0 AND IsDeleted = 0 AND CustomerFK=" + Customer +
                " AND VehicleFK=" + Vehicle +
                " AND InsuranceStartDate=" + (StartDate.ToLower() == "0" ? "0" : "'" + StartDate + "'")));
        }
        public static async Task<List<WsUniversalRequestTrans>> WsUniversalRequestTrans(String Data, int WsUniversalRequestPinFK, int StatusCode)
        {
            // Data must be "blankfilter" in any letter case or an integer; anything else throws
            // before the query is built.
            if (Data.ToLower() != "blankfilter") if (!int.TryParse(Data, out int x)) throw new Exception("Error: Invalid 'Data' value passed. Integer was expected");
            // The result is the union of two selects over the same Data-derived fragment: rows
            // with the given WsUniversalRequestPinFK above 0, and rows with Statuscode above 2,
            // ordered by EntryID descending.
            return DTO.WsUniversalRequestTrans(await Utils.V("SELECT * FROM " + ErpWeb.Services.MyCode.Utils.ERPDB1() + ".[dbo].[WsUniversalRequestTrans] WITH (NOLOCK) WHERE StatusCode >0 AND IsDeleted = 0 AND " +
                (",'" + Data + "',").Replace(",blankFilter,", ",'',").Replace(",'',", ",5=5,").Substring(1) + "AND " +
                "WsUniversalRequestPinFK=" + WsUniversalRequestPinFK.ToString() + " AND WsUniversalRequestPinFK>0 AND Statuscode>0" +
                " UNION " +
                "SELECT * FROM " + ErpWeb.Services.MyCode.Utils.ERPDB1() + ".[dbo].[WsUniversalRequestTrans] WITH (NOLOCK) WHERE StatusCode >0 AND IsDeleted = 0 AND " +
                (",'" + Data + "',").Replace(",blankFilter,", ",'',").Replace(",'',", ",5=5,").Substring(1) + "AND " +
                " Statuscode>2" +
                "ORDER BY EntryID Desc"));
        }
    }
}
