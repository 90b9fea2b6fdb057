#region using

using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

#endregion

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        public static async Task<List<ContractParty>> Put(ContractParty parameters)
        {
            await BusinessLogic.ValidateBeforePost(parameters, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string _columns = "";

            string _paraValue = "";
            string _orgValue = "";

            string _condition = "";

            ContractParty _original;

            _original = await CRUD.GetByID(parameters);

            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _condition += Environment.NewLine + "AND EntryID = " + _paraValue;

            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.ContractFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(_original.ContractFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_paraValue != _orgValue) _columns = _columns + ", ContractFK = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.Party.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(_original.Party.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_paraValue != _orgValue) _columns = _columns + ", Party = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.Signatory.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(_original.Signatory.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_paraValue != _orgValue) _columns = _columns + ", Signatory = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.Witness.ToString(), true);
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(_original.Witness.ToString(), true);
            if (_paraValue != _orgValue) _columns = _columns + ", Witness = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.UpdatedBy.ToString(), true);
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(_original.UpdatedBy.ToString(), true);
            if (_paraValue != _orgValue) _columns = _columns + ", UpdatedBy = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(parameters.UpdatedOn));
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(_original.UpdatedOn));
            if (_paraValue != _orgValue) _columns = _columns + ", UpdatedOn = " + _paraValue;

            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _orgValue = ErpWeb.Services.MyCode.Utils.valNull(_original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_paraValue != _orgValue) _columns = _columns + ", IsDeleted = " + _paraValue;
            if (_columns == "") return null;
            return DTO.ContractParty(await ErpWeb.Services.MyCode.Utils.K("ContractParty", _columns.Substring(2), _condition.Substring(5).Replace("AND", "AND")));
        }

        public static async Task<List<ContractParty>> Post(ContractParty parameters)
        {
            await BusinessLogic.ValidateBeforePost(parameters, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string _columns = "";
            string _values = "";
            string _paraValue = "";
            string _condition = "";
            string _assignments = "";

            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.ContractFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _condition = _condition + Environment.NewLine + "AND ContractFK = " + _paraValue;
            _columns = _columns + ", ContractFK"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", ContractFK = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.Party.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _columns = _columns + ", Party"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", Party = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.Signatory.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _columns = _columns + ", Signatory"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", Signatory = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.Witness.ToString(), true);
            _columns = _columns + ", Witness"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", Witness = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(parameters.CreatedBy.ToString(), true);
            _columns = _columns + ", CreatedBy"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", CreatedBy = " + _paraValue;
            _paraValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(parameters.CreatedOn));
            _columns = _columns + ", CreatedOn"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", CreatedOn = " + _paraValue;
            _paraValue = "NULL";
            _columns = _columns + ", UpdatedBy"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", UpdatedBy = " + _paraValue;
            _paraValue = "NULL";
            _columns = _columns + ", UpdatedOn"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", UpdatedOn = " + _paraValue;
            _paraValue = "0";
            _columns = _columns + ", IsDeleted"; _values = _values + ", " + _paraValue; _assignments = _assignments + ", IsDeleted = " + _paraValue;
            return DTO.ContractParty(await ErpWeb.Services.MyCode.Utils.I("ContractParty", _columns.Substring(2), _values.Substring(2), _assignments.Substring(2), _condition.Substring(5).Replace("AND", "AND")));
        }

        public static async Task<int> Delete(ContractParty parameters)
        {
            await BusinessLogic.ValidateBeforePost(parameters, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string _condition = "";

            ContractParty _original;

            _original = await CRUD.GetByID(parameters);
            string _EntryID = parameters.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) _EntryID = "NULL";
            _condition = _condition + Environment.NewLine + "AND EntryID = " + _EntryID;

            return await ErpWeb.Services.MyCode.Utils.M("ContractParty", _condition.Substring(5).Replace("AND", "AND"));
        }

        private static async Task<ContractParty> GetByID(ContractParty parameters)
        {
            List<ContractParty> _records = await CRUD.ContractParty(parameters.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (_records == null || _records.Count != 1) throw new Exception("The record could not be found.");

            ContractParty _original = _records[0];
            if (_original.SysRowVersion != parameters.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (parameters.UpdatedBy.HasValue && _original.CreatedBy.HasValue && _original.CreatedBy.Value != parameters.UpdatedBy.Value)
            {
                List<Config> _config = await DTO.Config("EXEC [Config_Select] 'UserFK = " + parameters.UpdatedBy.Value.ToString() + "'");
                if (_config != null && _config.Count > 0) return _original;

                List<UserData> _users = await DTO.UserData("EXEC [UserData_Select] @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Filter = 'EntryID = " + _original.CreatedBy.Value.ToString() + "', @Limit = " + 1.ToString() + ", @Offset = " + 1.ToString());
                if (_users != null && _users.Count > 0 && _users[0].IsActive && !_users[0].IsDeleted)
                {
                    DataTable _result = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fnCanEditRecord(" + parameters.UpdatedBy.Value.ToString() + ", " + _original.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (_result == null || _result.Rows.Count == 0 || _result.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record.");
                }
            }

            return _original;
        }

        #if REPEAT // built in CRUD.ContractType-ContractParty.cs
        public static async Task<List<ContractParty>> ContractParty(string _nomrec, int _limit, int _offset)
        {
            return DTO.ContractParty(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ContractParty.ALL(_nomrec, _limit, _offset)));
        }
        #endif

        public static async Task<List<ContractParty>> ContractParty(string id)
        {
            if (id.ToLower() != "null" && int.TryParse(id, out var _value) == false) throw new Exception(Utils.MsgUpdateCheckError);
            return DTO.ContractParty(await ErpWeb.Services.MyCode.Utils.V("EXEC [ContractParty_Select] @EntryID = " + id));
        }

        public static async Task<List<ContractParty>> ContractParty()
        {
            return DTO.ContractParty(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ContractParty.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ContractParty>> ContractParty(int _ContractFK)
        {
            return DTO.ContractParty(await ErpWeb.Services.MyCode.Utils.V("EXEC [ContractParty_Select] @ContractFK = " + _ContractFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
		
	}
}
