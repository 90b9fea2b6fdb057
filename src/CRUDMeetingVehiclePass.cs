/*
 * Loads MeetingVehiclePass rows by building SQL text, running it through Utils.V and mapping the
 * result into a list with DTO.MeetingVehiclePass. The edit check fetches the stored row by EntryID
 * and requires exactly one match with an equal SysRowVersion. When the updater differs from the
 * creator, it may also consult configuration, the session user record and a permission function
 * before returning the stored row. The lookup overloads differ only in how the query text is
 * built: by key, by WORD and ResourceTypeName, or from ALL with a where statement, paging values
 * and an optional trailing clause or suffix.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy rather than the caller's object. Throws not_found when zero or
        /// several rows match, and recent_updates when the row versions differ.
        /// </summary>
        public static async Task<MeetingVehiclePass> MeetingVehiclePassForEdit(MeetingVehiclePass _MeetingVehiclePass)
        {
            var _MeetingVehiclePassFromDB = await CRUD.MeetingVehiclePass(_MeetingVehiclePass.EntryID);
            if (_MeetingVehiclePassFromDB == null || _MeetingVehiclePassFromDB.Count != 1) throw new Exception(Utils.Result.MeetingVehiclePass + Utils.ResultMessage.not_found);

            var _ExistingMeetingVehiclePass = _MeetingVehiclePassFromDB[0];
            if (!(_ExistingMeetingVehiclePass.SysRowVersion == _MeetingVehiclePass.SysRowVersion)) throw new Exception(Utils.ResultMessage.recent_updates);
            // The extra checks run only when both UpdatedBy and CreatedBy are set and differ;
            // otherwise the stored row is returned directly.
            if (_MeetingVehiclePass.UpdatedBy.HasValue && _ExistingMeetingVehiclePass.CreatedBy.HasValue && (_ExistingMeetingVehiclePass.CreatedBy.Value != _MeetingVehiclePass.UpdatedBy.Value))
            {
                var _Config = await DTO.Config("Authorize and IsChecker is active when EntryID = " + Convert.ToString(_MeetingVehiclePass.UpdatedBy.Value) + "");
                // The session-user lookup runs only when the config query returns no rows; any
                // returned config row skips all further checks.
                if (_Config == null || _Config.Count == 0)
                {
                    var _UserData = await DTO.UserData("select * from UserData(nolock) Where EntryID in (" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ") And LoggedInToken = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " And CreatedBy in (" + _ExistingMeetingVehiclePass.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + ") And IsChecker =" + 1.ToString(CultureInfo.InvariantCulture) + " And Authorize =" + 1.ToString(CultureInfo.InvariantCulture) + "");
                    // Permission is checked only for an active, non-deleted matching user, so
                    // finding no such user raises no exception.
                    if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                    {
                        var _dt = await Utils.GetDTAsync("Select DiffDays from UserCreatedRemPermission(" + _MeetingVehiclePass.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + ", " + _ExistingMeetingVehiclePass.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + ")", false, "", "");
                        // A null table, no rows, or a first DiffDays value equal to Utils.Zero
                        // denies the edit.
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == Utils.Zero) throw new Exception(Utils.ResultMessage.not_authorized);
                    }
                }
            }
            return _ExistingMeetingVehiclePass;
        }

        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass()
        {
            return DTO.MeetingVehiclePass(await Utils.V(ErpWeb.Services.Models.MeetingVehiclePass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass(int EntryID)
        {
            return DTO.MeetingVehiclePass(await Utils.V("Select * from MeetingVehiclePass(nolock) Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass(string WORD, string ResourceTypeName)
        {
            // The literal "null" in any case selects IS NULL; any other WORD must parse as an
            // integer, so "12" yields "WORD = 12" while "abc" throws.
            if (WORD.ToLower() != "null" && !int.TryParse(WORD, out _)) throw new Exception("WORD should be integer.");
            // ResourceTypeName values longer than 20 characters are rejected unless they are
            // "null", which becomes IS NULL.
            if (ResourceTypeName.ToLower() != "null" && ResourceTypeName.Length > 20) throw new Exception("ResourceTypeName length should not be more than 20 char");
            return DTO.MeetingVehiclePass(await Utils.V("Select * from MeetingVehiclePass(nolock) Where WORD" + (WORD.ToLower() == "null" ? " IS NULL" : " = " + WORD) + " And ResourceTypeName" + (ResourceTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(ResourceTypeName))));
        }

        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass(string _WhereStatement, int _NoOfRows, int _PageSize)
        {
            return DTO.MeetingVehiclePass(await Utils.V(ErpWeb.Services.Models.MeetingVehiclePass.ALL(_WhereStatement, _NoOfRows, _PageSize)));
        }

        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass(string _WhereStatement, string _Clause, int _Value, int _NoOfRows, int _PageSize)
        {
            // _Clause and _Value are appended after the ALL query with single spaces, so clause
            // "X" and value 5 add " X 5".
            return DTO.MeetingVehiclePass(await Utils.V(ErpWeb.Services.Models.MeetingVehiclePass.ALL(_WhereStatement, _NoOfRows, _PageSize) + " " + _Clause + " " + _Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass(string _WhereStatement, int _NoOfRows, int _PageSize, string _Suffix)
        {
            // The suffix must pass IsFilterCondition and is then appended with no separator, so it
            // must supply its own leading space.
            if (!IsFilterCondition(_Suffix)) throw new Exception("Invalid filter");
            return DTO.MeetingVehiclePass(await Utils.V(ErpWeb.Services.Models.MeetingVehiclePass.ALL(_WhereStatement, _NoOfRows, _PageSize) + _Suffix));
        }
        //----------------------------------------------------------MeetingVehiclePass------------------------------------------------------

    }
}
