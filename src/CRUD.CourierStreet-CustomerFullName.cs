/*
 * Reads courier street rows and writes customer full-name rows through static CRUD methods that
 * build query text as strings and pass it to Utils helpers. Each CourierStreet overload builds one
 * query string, runs it through Utils.V and converts the result with DTO.CourierStreet. The
 * narrower overloads check their string inputs first and throw a plain Exception when a check
 * fails. CREATE, EDIT and REMOVE each begin with BusinessLogic.ValidateBeforePost for their
 * action. EDIT and REMOVE then load the stored record, and EDIT sends only the columns whose
 * formatted value differs from it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty street-name filter with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<CourierStreet>> CourierStreet()
        {
            return DTO.CourierStreet(await Utils.V(Models.CourierStreet.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<CourierStreet>> CourierStreet(int StreetID)
        {
            // StreetID is formatted with the invariant culture, so the appended text does not
            // depend on the current culture; for example, -5 keeps an ASCII minus sign.
            return DTO.CourierStreet(await Utils.V(Constants.SELECT_TOP_25 + StreetID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CourierStreet>> CourierStreet(string CompanyID, string StreetName)
        {
            // CompanyID must equal Constants.N after ToLower, or parse as an int: "42" passes and
            // "4a" throws. A null CompanyID or StreetName throws NullReferenceException from
            // ToLower before any query runs.
            if (CompanyID.ToLower() != Constants.N && !int.TryParse(CompanyID, out var i)) throw new Exception("Invalid Company ID");
            // Street names longer than 850 characters are refused, except for the value that
            // equals Constants.N.
            if (StreetName.ToLower() != Constants.N && StreetName.Length > 850) throw new Exception("Street name too long");
            // CompanyID is appended as checked above, and StreetName passes through
            // Utils.SingleQuotesExceptNull before it follows Constants.C_CA.
            return DTO.CourierStreet(await Utils.V(Constants.SELECT_TOP_100 + CompanyID + Constants.C_CA + Utils.SingleQuotesExceptNull(StreetName)));
        }
        public static async Task<List<CourierStreet>> CourierStreet(string StreetName, int PageIndex, int PageLength)
        {
            // StreetName, PageIndex and PageLength go straight to CourierStreet.ALL with no checks
            // here.
            return DTO.CourierStreet(await Utils.V(Models.CourierStreet.ALL(StreetName, PageIndex, PageLength)));
        }
        public static async Task<List<CourierStreet>> CourierStreet(string StreetName, string FieldName, int FieldValue, int PageIndex, int PageLength)
        {
            // A non-empty FieldName must be a letter or underscore followed by letters, digits or
            // underscores. "StreetID" and "_x1" pass, while "1st", "Street ID" and "a;b" throw. A
            // null or empty FieldName skips the check.
            if (!string.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, "^[A-Za-z_][A-Za-z0-9_]*$")) throw new Exception("Invalid field name");
            // The condition appended after the ALL query is Constants.AND, the field name,
            // Constants.EQUALS and the invariant-formatted FieldValue.
            return DTO.CourierStreet(await Utils.V(Models.CourierStreet.ALL(StreetName, PageIndex, PageLength) + Constants.AND + FieldName + Constants.EQUALS + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CourierStreet>> CourierStreet(string StreetName, int PageIndex, int PageLength, string Filter)
        {
            // Filter is appended verbatim after the ALL query, so it is rejected with an exception
            // unless IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.CourierStreet(await Utils.V(Models.CourierStreet.ALL(StreetName, PageIndex, PageLength) + Filter));
        }
        public static async Task<List<CustomerFullName>> CREATE(CustomerFullName OBJ)
        {
            // Validation runs before any string is built, so a failing business rule stops the
            // insert early.
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Create);
            var Fields = "";
            var Values = "";
            var tmpObjectStr = "";
            var ObjectStr = "";
            // For every column, Fields gains the bracketed name, ObjectStr a "|"-prefixed value
            // and tmpObjectStr a name-value pair.
            var _FullName = Utils.valNull(OBJ.FullName); Values += Constants.C_CA + _FullName; ObjectStr += "|" + _FullName; Fields += ", [FullName]"; tmpObjectStr += ", [FullName]" + Constants.C_CA + _FullName;
            var _Gender = Utils.valNull(OBJ.Gender); ObjectStr += "|" + _Gender; Fields += ", [Gender]"; tmpObjectStr += ", [Gender]" + Constants.C_CA + _Gender;
            var _Birthdate = Utils.valNull(Utils.ToDateString(OBJ.Birthdate)); ObjectStr += "|" + _Birthdate; Fields += ", [Birthdate]"; tmpObjectStr += ", [Birthdate]" + Constants.C_CA + _Birthdate;
            var _CreatedBy = Utils.valNull(OBJ.CreatedBy.ToString(), true); ObjectStr += "|" + _CreatedBy; Fields += ", [CreatedBy]"; tmpObjectStr += ", [CreatedBy]" + Constants.C_CA + _CreatedBy;
            var _CreatedOn = Utils.valNull(Utils.ToDateString(OBJ.CreatedOn)); ObjectStr += "|" + _CreatedOn; Fields += ", [CreatedOn]"; tmpObjectStr += ", [CreatedOn]" + Constants.C_CA + _CreatedOn;
            // UpdatedBy, UpdatedOn and IsDeleted are not read from OBJ. A new row gets Constants.N
            // for both update columns and Constants.F for IsDeleted, whatever the caller sent.
            var _UpdatedBy = Constants.N; ObjectStr += "|" + _UpdatedBy; Fields += ", [UpdatedBy]"; tmpObjectStr += ", [UpdatedBy]" + Constants.C_CA + _UpdatedBy;
            var _UpdatedOn = Constants.N; ObjectStr += "|" + _UpdatedOn; Fields += ", [UpdatedOn]"; tmpObjectStr += ", [UpdatedOn]" + Constants.C_CA + _UpdatedOn;
            var _IsDeleted = Constants.F; ObjectStr += "|" + _IsDeleted; Fields += ", [IsDeleted]"; tmpObjectStr += ", [IsDeleted]" + Constants.C_CA + _IsDeleted;

            // Substring(2) drops the leading ", " from Fields and tmpObjectStr, and Substring(1)
            // drops the leading "|" from ObjectStr. The fixed column sequence above guarantees
            // each string is non-empty.
            var reader = await Utils.I(Constants.Customer, Fields.Substring(2), ObjectStr.Substring(1), tmpObjectStr.Substring(2), Values.Substring(5).Replace(Constants.PLs, Constants.RPLs));
            return DTO.CustomerFullName(reader);
        }
        public static async Task<List<CustomerFullName>> EDIT(CustomerFullName OBJ)
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Edit);
            string Fields = "";
            string ObjectStr = "";
            string _FIELD = "";
            string _VALUE = "";
            // The stored record is loaded so that each field can be compared with its current
            // value.
            CustomerFullName orgOBJ = await CustomerFullName(OBJ);
            CustomerFullName tmpOBJ = orgOBJ;
            orgOBJ = null;
            // EntryID identifies the row to change and is never itself written.
            var _EntryID = Utils.valNull(OBJ.EntryID.ToString(CultureInfo.InvariantCulture), true); ObjectStr += "|" + ("[EntryID]" + Constants.C_CA + _EntryID);
            // A column is added only when its formatted new value differs from the stored one.
            // CreatedBy and CreatedOn are not compared, so EDIT never changes them. If only Gender
            // changed, Fields ends up as ", [Gender]" followed by Constants.C_CA and the new
            // value.
            _FIELD = Utils.valNull(OBJ.FullName); _VALUE = Utils.valNull(tmpOBJ.FullName); if (_FIELD != _VALUE) Fields += ", [FullName]" + Constants.C_CA + _FIELD;
            _FIELD = Utils.valNull(OBJ.Gender); _VALUE = Utils.valNull(tmpOBJ.Gender); if (_FIELD != _VALUE) Fields += ", [Gender]" + Constants.C_CA + _FIELD;
            _FIELD = Utils.valNull(Utils.ToDateString(OBJ.Birthdate)); _VALUE = Utils.valNull(Utils.ToDateString(tmpOBJ.Birthdate)); if (_FIELD != _VALUE) Fields += ", [Birthdate]" + Constants.C_CA + _FIELD;
            _FIELD = Utils.valNull(OBJ.UpdatedBy.ToString(), true); _VALUE = Utils.valNull(tmpOBJ.UpdatedBy.ToString(), true); if (_FIELD != _VALUE) Fields += ", [UpdatedBy]" + Constants.C_CA + _FIELD;
            _FIELD = Utils.valNull(Utils.ToDateString(OBJ.UpdatedOn)); _VALUE = Utils.valNull(Utils.ToDateString(tmpOBJ.UpdatedOn)); if (_FIELD != _VALUE) Fields += ", [UpdatedOn]" + Constants.C_CA + _FIELD;
            _FIELD = Utils.valNull(OBJ.IsDeleted.ToString(CultureInfo.InvariantCulture), true); _VALUE = Utils.valNull(tmpOBJ.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (_FIELD != _VALUE) Fields += ", [IsDeleted]" + Constants.C_CA + _FIELD;
            // When nothing differs, EDIT sends no update and returns null rather than an empty
            // list.
            if (Fields == "") return null;

            // Substring(2) strips the leading ", " of the first changed column before the list
            // reaches Utils.K.
            var reader = await Utils.K(Constants.Customer, Fields.Substring(2), ObjectStr.Substring(5).Replace(Constants.PLs, Constants.RPLs));
            return DTO.CustomerFullName(reader);
        }
        public static async Task<int> REMOVE(CustomerFullName OBJ)
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Delete);
            string tmpObjectStr = "";
            string _EntryID = "";
            var orgOBJ = await CustomerFullName(OBJ);
            CustomerFullName tmpOBJ = orgOBJ;
            orgOBJ = null;
            // The invariant-formatted EntryID becomes the key condition for the row to remove.
            _EntryID = OBJ.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID)) _EntryID = Constants.N;
            tmpObjectStr += "|" + ("[EntryID]" + Constants.C_CA + _EntryID);

            // The int from Utils.M is returned to the caller unchanged.
            var affectedRows = await Utils.M(Constants.Customer, tmpObjectStr.Substring(5).Replace(Constants.PLs, Constants.RPLs));
            return affectedRows;
        }
    }
}
