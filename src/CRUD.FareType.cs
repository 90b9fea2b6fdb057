/*
 * Serves FareType reads by page, by filter column, by key or by search text, plus insert, update
 * and delete. Each method hands SQL text to a Utils helper and converts the reader with
 * DTO.FareType. POST, PUT and DELETE run BusinessLogic.ValidateBeforePost first. PUT and DELETE
 * then call GET_Obj, which reloads the stored row, compares SysRowVersion and checks whether the
 * updating user may change another user's record. PUT sends only the changed columns and returns
 * null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {
        /// <summary>
        /// Returns a page built by Models.FareType.ALL with no extra text appended.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<FareType>> FareType(string _String,int PageNo, int RowsPerPage)
        {
            SqlDataReader dd = await Utils.V(Models.FareType.ALL(_String,PageNo,RowsPerPage));

            return DTO.FareType(dd);
        }

        public static async System.Threading.Tasks.Task<List<FareType>> FareType(string _String, string _Column, int _Value, int PageNo, int RowsPerPage)
        {
            // Appends the @_Column and @_Value arguments to the ALL text. Single quotes in the
            // column name are doubled so the name stays inside its literal, and a null column
            // becomes an empty string; for example, O'Hara is written as 'O''Hara'.
            SqlDataReader dd = await Utils.V(Models.FareType.ALL(_String, PageNo, RowsPerPage) + ", @_Column='" + (_Column ?? "").Replace("'", "''") + "', @_Value=" + _Value.ToString(CultureInfo.InvariantCulture));

            return DTO.FareType(dd);
        }
		
		public static async System.Threading.Tasks.Task<List<FareType>> FareType(int _ID)
        {
            // Runs FareType__GET with the key as its only argument. GET_Obj requires exactly one
            // row back.
            SqlDataReader dd = await Utils.V("Exec FareType__GET " + _ID.ToString(CultureInfo.InvariantCulture));

            return DTO.FareType(dd);
        }


		/// <summary>
		/// Each field appends to parallel strings: S holds column names, l2 values, l3 column=value
		/// pairs, and l4 an " and " condition that only FareTypeName enters. Columns and values
		/// pair by position, so the append order must match across the strings.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<FareType>> POST(FareType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string S;
            string l2;
            string l3;
            string l4;

            string _val;

            S = "";
            l2 = "";
            l3 = "";
            l4 = "";
            _val = Utils.valNull(C.FareTypeName); l4 += " and FareTypeName=" + _val; l2 += ", " + _val; S += ", FareTypeName"; l3 += ", FareTypeName=" + _val;
			// UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0, whatever the caller
			// sent.
			_val = Utils.valNull(C.CreatedBy.ToString(),true); l2 += ", " + _val; S += ", CreatedBy"; l3 += ", CreatedBy=" + _val;
			_val = Utils.valNull(Utils.ToDateString(C.CreatedOn)); l2 += ", " + _val; S += ", CreatedOn"; l3 += ", CreatedOn=" + _val;
            _val = "NULL"; l2 += ", " + _val; S += ", UpdatedBy"; l3 += ", UpdatedBy=" + _val;
            _val = "NULL"; l2 += ", " + _val; S += ", UpdatedOn"; l3 += ", UpdatedOn=" + _val;
			_val = "0"; l2 += ", " + _val; S += ", IsDeleted"; l3 += ", IsDeleted=" + _val;

            // Substring(2) strips the leading ", " from the lists. Substring(5) strips the leading
            // " and ", so " and FareTypeName=x" becomes "FareTypeName=x". The Replace then
            // rewrites any "const', const" in that condition to "' + const + '".
            SqlDataReader dd = await Utils.I("FareType", S.Substring(2), l2.Substring(2), l3.Substring(2), l4.Substring(5).Replace("const', const", "' + const + '"));

            return DTO.FareType(dd);
        }

        public static async System.Threading.Tasks.Task<List<FareType>> PUT(FareType C)
        {

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string S;
            string l4;

            string _val;

            S = "";
            l4 = "";

            // GET_Obj throws on a missing row, a changed SysRowVersion or a refused permission, so
            // no update text is built in those cases. Its result is the baseline for the
            // comparisons below.
            FareType C1 = await GET_Obj(C);

            _val = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture),true); S += " and EntryID=" + _val;
            // A field joins l4 only when its formatted value differs from the stored one, and S
            // carries only the EntryID condition. CreatedBy and CreatedOn are never sent. Changing
            // only IsDeleted leaves a single ", IsDeleted=..." entry, which Substring(2) trims so
            // it starts at IsDeleted.
            _val = Utils.valNull(C.FareTypeName); if (Utils.valNull(C1.FareTypeName) != _val) l4 += ", FareTypeName=" + _val;
            _val = Utils.valNull(C.UpdatedBy.ToString(), true); if (Utils.valNull(C1.UpdatedBy.ToString(), true) != _val) l4 += ", UpdatedBy=" + _val;
            _val = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); if (Utils.valNull(Utils.ToDateString(C1.UpdatedOn)) != _val) l4 += ", UpdatedOn=" + _val;
            _val = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture),true); if (Utils.valNull(C1.IsDeleted.ToString(CultureInfo.InvariantCulture),true) != _val) l4 += ", IsDeleted=" + _val;

            if (l4 == "") return null; //Nothing to update

            SqlDataReader dd = await Utils.K("FareType", l4.Substring(2), S.Substring(5).Replace("const', const", "' + const + '"));

            return DTO.FareType(dd);
        }

        /// <summary>
        /// Loads the stored row through FareType(int) and throws unless exactly one row comes back
        /// and its SysRowVersion equals the caller's copy.
        /// </summary>
        public static async System.Threading.Tasks.Task<FareType> GET_Obj(FareType C)
        {
            List<FareType> FareType_List;
            FareType _FareType;
            List<Config> _configList;
            List<UserData> UserData_List;

            FareType_List = await CRUD.FareType(C.EntryID);
            if (FareType_List == null || FareType_List.Count != 1) throw new Exception("Record not found");
            _FareType = FareType_List[0];

            if (_FareType.SysRowVersion != C.SysRowVersion) throw new Exception("Record is outdated");

            // The cross-user checks apply only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (C.UpdatedBy.HasValue && _FareType.CreatedBy.HasValue && _FareType.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A user with an IsAdmin privilege row skips the remaining checks and gets the
                // stored row back.
                _configList = await DTO.Config("select Privilege from UserConfiguration where UserID = " + C.UpdatedBy.Value.ToString() + " and Privilege = 'IsAdmin'");
                if (_configList != null && _configList.Count > 0) return _FareType; //Admin user

                // The session user must be found active, not deleted, and with ManagerID equal to
                // the record's creator. Only then is UF_IsSubOrdinateOf queried.
                UserData_List = await DTO.UserData("select EntryID, TitleText, RealName, Username, MobileNo from UserData where IsActive = 1 and IsDeleted = 0 " +
                                            " and EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' and ManagerID = " + _FareType.CreatedBy.Value.ToString() + " and LevelNo <= " + 1.ToString() + " and Level2No <= " + 1.ToString());
                if (UserData_List != null && UserData_List.Count > 0 && UserData_List[0].IsActive && !UserData_List[0].IsDeleted)
                {
                    DataTable dtSubordinateUser = await Utils.GetDTAsync("select isnull(dbo.UF_IsSubOrdinateOf(" + C.UpdatedBy.Value.ToString() + ", " + _FareType.CreatedBy.Value.ToString() + ", 1), 0) as N", false, "", "");
                    // An empty result or a value of 0 from UF_IsSubOrdinateOf throws, because the
                    // isnull turns a missing answer into 0.
                    if (dtSubordinateUser == null || dtSubordinateUser.Rows.Count == 0 || dtSubordinateUser.Rows[0][0].ToString() == "0") throw new Exception("You are not authorized to this record");
                    dtSubordinateUser = null;
                }

                _configList = null;
                UserData_List = null;
            }

            return _FareType;
        }

        public static async System.Threading.Tasks.Task<int> DELETE(FareType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string S;
            string _val;

            // GET_Obj's result is not used here; the call matters only for the exceptions it
            // throws before anything is deleted.
            FareType C1 = await GET_Obj(C);


            S = "";
            _val = C.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(_val)) _val = "NULL";
            // " and EntryID=n" is trimmed by Substring(5) to "EntryID=n"; for EntryID 42 that is
            // "EntryID=42". Utils.M's integer result is returned unchanged.
            S += " and EntryID=" + _val;

            int i = await Utils.M("FareType", S.Substring(5).Replace("const', const", "' + const + '"));

            return i;
        }

        /// <summary>
        /// Returns the page chosen by Utils.PageNumberDefault and Utils.PageSizeDefault with an
        /// empty filter, as the drop-down source.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<FareType>> GetDropDownFareType()
        {
            SqlDataReader dd = await Utils.V(Models.FareType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.FareType(dd);
        }

        public static async System.Threading.Tasks.Task<List<FareType>> FareType(string _String)
        {
            // _String must not be a null reference, since ToLower is called on it. Text longer
            // than 150 characters throws before FareType__SEARCH runs.
            if ((_String.ToLower() != "") && _String.Length > 150)
                throw new Exception("Search string should not exceed 150 characters");

            SqlDataReader dd = await Utils.V("exec FareType__SEARCH " + Utils.SingleQuotesExceptNull(_String));

            return DTO.FareType(dd);
        }
    }

}
