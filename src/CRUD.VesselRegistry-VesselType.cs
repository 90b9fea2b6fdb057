/*
 * Reads vessel registry rows by id, name or caller-built clauses, guards a registry delete, and
 * inserts vessel types. Each reader builds SQL text, runs it through Utils.V and maps the reader
 * with DTO.VesselRegistry. Delete runs BusinessLogic.ValidateBeforePost and then Validate, and
 * either one can throw before Utils.M is reached. Validate loads the stored row through
 * VesselRegistry(int) and compares row versions. When the updater differs from the creator, it
 * then runs the config, user-data and permission queries in that order. Insert builds column,
 * value and match lists in step and hands them all to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ErpWeb.Services.Models 
{ 
    public partial class CRUD
    {

		public static async Task<int> Delete(VesselRegistry o)
        {
			// Runs first, so a delete rejected by business rules never reaches Validate or the
			// database.
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
			
            string strTemp = "";
            string _sTemp = "";
            // Awaited for its exceptions: a missing row, a row-version mismatch or a failed
            // permission check stops the delete here.
            var _validate = await Validate(o);
            _sTemp = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_sTemp)) { _sTemp = "null"; }
            // For EntryID 42 this builds " WHERE EntryID=42".
            strTemp = strTemp + " WHERE EntryID=" + _sTemp;

			// Substring(7) drops the seven-character " WHERE ", so for EntryID 42 Utils.M receives
			// "EntryID=42". Any dot in the condition becomes an underscore.
			var _r = await Utils.M("UPDATE", strTemp.Substring(7).Replace(".","_"));

            return _r;
        }
		/// <summary>
		/// Returns the stored copy when the posted record may be changed, and throws otherwise. The
		/// lookup must return exactly one row; zero rows and several rows both count as a missing
		/// record.
		/// </summary>
		public static async Task<VesselRegistry> Validate(VesselRegistry o)
        {
var _l = await VesselRegistry(o.EntryID);
if (_l == null || _l.Count != 1) throw new Exception("Record does not Exist");
			var _validate = _l[0];
			// The posted SysRowVersion must equal the stored one, so a change made from a stale
			// copy is refused.
			if (_validate.SysRowVersion != o.SysRowVersion) throw new Exception("Record has been Modified. Refresh it!");
			
			// Ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
			// differ. A user changing their own record, or a record with either id unset, skips
			// all further queries.
			if(o.UpdatedBy.HasValue && _validate.CreatedBy.HasValue && _validate.CreatedBy.Value != o.UpdatedBy.Value)
			{
				var vUpdater = await DTO.Config("Select EmpId from [Security].[Vw_UserLogin] Where LoginId=" + o.UpdatedBy.Value.ToString() + ";");
				// Any row returned for the updater ends the check early and allows the change.
				if (vUpdater != null && vUpdater.Count > 0) return _validate;

				var vCreator = await DTO.UserData("EXEC [Security].[spLoginValidity] @LoginEmailId='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "',@SessionId='" +  Utils.GetSessionValue(Sessions.SessionID, "null")  + "', @_loginId=" + _validate.CreatedBy.Value.ToString() + ", @_checkcreated=" + 1.ToString() +", @_checkNull=" + 1.ToString());

				// The permission query runs only for a creator who is active and not deleted. An
				// empty or inactive creator lookup falls through and allows the change.
				if(vCreator != null && vCreator.Count > 0 && vCreator[0].IsActive && !vCreator[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("EXEC Security.spModifyRow _loginId=" + o.UpdatedBy.Value.ToString() + "," + _validate.CreatedBy.Value.ToString() + ", @keyFieldId='EntryId', @keyFieldValue='', @schemaName='Production', @tableName='VesselRegistries',@purpose='SM';", false, "", "");
                    // A null table, no rows, or a first cell of "0" all refuse the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("User have not permission to modify this record.");
				}
			}

            return _validate;
        }
		public static async Task<List<VesselRegistry>> GetVesselRegistries()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegistry.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.VesselRegistry(dr);
        }
        public static async Task<List<VesselRegistry>> GetVesselRegistryByEntryID(int entryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM Production.VesselRegistries WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegistry(dr);
        }
        public static async Task<List<VesselRegistry>> GetVesselRegistriesByName(string VesselRegistryName)
        {
            // The text "null", in any case, selects rows whose name IS NULL. Any other name over
            // 250 characters is rejected before a query is built. "NULL" gives "VesselRegistryName
            // IS NULL"; "Sea" gives "VesselRegistryName=" followed by the
            // Utils.SingleQuotesExceptNull output.
            if (VesselRegistryName.ToLower()!="null" && VesselRegistryName.Length > 250) throw new Exception("Input is incorrect");
			SqlDataReader dr = await Utils.V("SELECT * from Production.VesselRegistries WHERE VesselRegistryName" + (VesselRegistryName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(VesselRegistryName)));
            return DTO.VesselRegistry(dr);
        }
        public static async Task<List<VesselRegistry>> GetVesselRegistries(string whereClause, int rowNum, int rows)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegistry.ALL(whereClause, rowNum, rows));
            return DTO.VesselRegistry(dr);
        }
        public static async Task<List<VesselRegistry>> GetVesselRegistries(string whereClause, string keyField, int keyValue, int rowNum, int rows)
        {
            // keyField and keyValue are joined with no separator, so keyField must carry its own
            // connective and operator. " AND EntryID=" with 7 appends " AND EntryID=7".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegistry.ALL(whereClause, rowNum, rows) + "" + keyField + "" + keyValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegistry(dr);
        }
        public static async Task<List<VesselRegistry>> GetVesselRegistries(string whereClause, int rowNum, int rows, string orderBy)
        {
            // orderBy is appended verbatim after the ALL query, so it must pass IsFilterCondition;
            // otherwise the call throws before querying.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VesselRegistry.ALL(whereClause, rowNum, rows) + orderBy);
            return DTO.VesselRegistry(dr);
        }

        /// <summary>
        /// _tableId collects " AND Column=value" match pairs, _paramArray the column names,
        /// _valArray the values in the same order, and _paramValArray "Column=value" pairs. Each
        /// piece begins with a separator that is stripped before the call.
        /// </summary>
        public static async Task<List<VesselType>> Insert(VesselType o)
        {
			await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
			
            string _paramArray = "";
            string _valArray = "";
            string _paramValArray = "";
            string strTemp = "";
			string _tableId = "";
            strTemp = Utils.valNull(o.VesselTypeName);
            _tableId = _tableId + " AND VesselTypeName=" + strTemp;
            _paramArray = _paramArray + ",VesselTypeName";
            _valArray = _valArray + "," + strTemp;
            _paramValArray = _paramValArray + ",VesselTypeName=" + strTemp;
            _paramArray = _paramArray + ",CreatedBy";
            _valArray = _valArray + "," + Utils.valNull(o.CreatedBy.ToString(),true);
            _paramValArray = _paramValArray + ",CreatedBy=" + Utils.valNull(o.CreatedBy.ToString(),true);
            _paramArray = _paramArray + ",CreatedOn";
            _valArray = _valArray + "," + Utils.valNull(Utils.ToDateString(o.CreatedOn));
            _paramValArray = _paramValArray + ",CreatedOn=" + Utils.valNull(Utils.ToDateString(o.CreatedOn));
            // A new record always starts with no updater, no update time and IsDeleted 0, whatever
            // the posted object holds.
            _paramArray = _paramArray + ",UpdatedBy";
            _valArray = _valArray + "," + "null";
            _paramValArray = _paramValArray + ",UpdatedBy=" + "null";
            _paramArray = _paramArray + ",UpdatedOn";
            _valArray = _valArray + "," + "null";
            _paramValArray = _paramValArray + ",UpdatedOn=" + "null";
            _paramArray = _paramArray + ",IsDeleted";
            _valArray = _valArray + "," + "0";
            _paramValArray = _paramValArray + ",IsDeleted=" + "0";

            // Substring(1) strips each list's leading comma and Substring(5) the leading " AND ",
            // so the match condition starts "VesselTypeName=". Only VesselTypeName is part of that
            // condition.
            var dr = await Utils.I("Production.VesselTypes", _paramArray.Substring(1), _valArray.Substring(1), _paramValArray.Substring(1), _tableId.Substring(5).Replace(".","_"));
            return DTO.VesselType(dr);
        }

		/// <summary>
		/// Parameterised lookup by EntryID; Validate uses it for the stored copy it compares
		/// against.
		/// </summary>
		public static async Task<List<VesselRegistry>> VesselRegistry(int EntryID)
		{
			return DTO.VesselRegistry(await Utils.V("SELECT * FROM [dbo].[tbVesselRegistry] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
    }
}
