/*
 * Inserts and updates ResourceType rows by building SQL fragments as text and passing them to
 * Utils.I and Utils.K. Both methods first validate through BusinessLogic.ValidateBeforePost. Each
 * column adds to comma-prefixed column, value and assignment strings, and each match condition
 * starts with and. The first two or five characters are cut before the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Ports;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ResourceType>> InsertResourceType(ResourceType _ResourceType)
        {
            string _Params = "", _Fields = "";
            string _FieldsValue = "", _FieldsUpdate = "";
            string _field;
            await BusinessLogic.ValidateBeforePost(_ResourceType, Utils.CrudAction.Create);

            _Fields = "";
            _Params = "";
            _field = "";
            _FieldsValue = "";
            _FieldsUpdate = "";
            // ResourceTypeName is the only match condition passed for the insert; its formatted
            // value goes to all four builders.
            _field = Utils.valNull(_ResourceType.ResourceTypeName); _Params = _Params + " and ResourceTypeName = " + _field; _FieldsValue = _FieldsValue + ", " + _field; _Fields += ", ResourceTypeName"; _FieldsUpdate = _FieldsUpdate + ", ResourceTypeName = " + _field;
            _field = Utils.valNull(_ResourceType.CreatedBy.ToString(), true); _FieldsValue = _FieldsValue + ", " + _field; _Fields += ", CreatedBy"; _FieldsUpdate = _FieldsUpdate + ", CreatedBy = " + _field;
            _field = Utils.valNull(Utils.ToDateString(_ResourceType.CreatedOn)); _FieldsValue = _FieldsValue + ", " + _field; _Fields += ", CreatedOn"; _FieldsUpdate = _FieldsUpdate + ", CreatedOn = " + _field;
            // A new row always starts with no updater, no update time and IsDeleted 0, whatever
            // the object holds.
            _field = "NULL"; _FieldsValue = _FieldsValue + ", " + _field; _Fields += ", UpdatedBy"; _FieldsUpdate = _FieldsUpdate + ", UpdatedBy = " + _field;
            _field = "NULL"; _FieldsValue = _FieldsValue + ", " + _field; _Fields += ", UpdatedOn"; _FieldsUpdate = _FieldsUpdate + ", UpdatedOn = " + _field;
            _field = "0"; _FieldsValue = _FieldsValue + ", " + _field; _Fields += ", IsDeleted"; _FieldsUpdate = _FieldsUpdate + ", IsDeleted = " + _field;

            // Replacing = NULL with IS NULL lets a null ResourceTypeName match in the condition,
            // because = NULL never matches in SQL.
            return DTO.ResourceType(await Utils.I(DBTables.ResourceType, _Fields.Substring(2), _FieldsValue.Substring(2), _FieldsUpdate.Substring(2), _Params.Substring(5).Replace(" = NULL", " IS NULL")));
        }

        public static async Task<List<ResourceType>> UpdateResourceType(ResourceType _ResourceType)
        {
            string _Params = "", _FieldsUpdate = "";
            string _field;
            await BusinessLogic.ValidateBeforePost(_ResourceType, Utils.CrudAction.Edit);

            _FieldsUpdate = "";
            _Params = "";
            _field = "";
            // PreDeleteCheck supplies the row as it stood before the edit, and that row is the
            // baseline for deciding which columns changed.
            var objBefEdit = await CRUD.PreDeleteCheck(_ResourceType);
            _field = Utils.valNull(_ResourceType.EntryID.ToString(CultureInfo.InvariantCulture), true); _Params = _Params + " and EntryID = " + _field;
            // A column is written only when its formatted value differs from the baseline.
            // CreatedBy and CreatedOn are never compared, so an edit leaves them as stored. If
            // only the name changes, the assignment list holds just ResourceTypeName.
            _field = Utils.valNull(_ResourceType.ResourceTypeName); if (_field != Utils.valNull(objBefEdit.ResourceTypeName)) _FieldsUpdate = _FieldsUpdate + ", ResourceTypeName = " + _field;
            _field = Utils.valNull(_ResourceType.UpdatedBy.ToString(), true); if (_field != Utils.valNull(objBefEdit.UpdatedBy.ToString(), true)) _FieldsUpdate = _FieldsUpdate + ", UpdatedBy = " + _field;
            _field = Utils.valNull(Utils.ToDateString(_ResourceType.UpdatedOn)); if (_field != Utils.valNull(Utils.ToDateString(objBefEdit.UpdatedOn))) _FieldsUpdate = _FieldsUpdate + ", UpdatedOn = " + _field;
            _field = Utils.valNull(_ResourceType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (_field != Utils.valNull(objBefEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) _FieldsUpdate = _FieldsUpdate + ", IsDeleted = " + _field;

            // When no column changed, no statement runs and the caller gets null instead of a
            // list.
            if (_FieldsUpdate == "") return null;
            // The match condition is EntryID alone, once the leading and is stripped.
            return DTO.ResourceType(await Utils.K(DBTables.ResourceType, _FieldsUpdate.Substring(2), _Params.Substring(5).Replace(" = NULL", " IS NULL")));
        }
        //----------------------------------------------------------ResourceType------------------------------------------------------

    }
}
