/*
 * Reads InsuranceBrokerage rows and writes InsuranceBrokerManager rows by assembling SQL text from
 * strings. Every read builds its query text, awaits MyCode.Utils.V with it and hands the returned
 * SqlDataReader to DTO.InsuranceBrokerage. Create, Update and Delete each await
 * BusinessLogic.ValidateBeforePost first, so an exception there stops the write. Update and Delete
 * then load the stored row through InsuranceBrokerManagerCheck before building their text. Column
 * lists put a leading separator on every item, and Substring trims it once at the end.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //InsuranceBrokerage
        public async static Task<List<InsuranceBrokerage>> getInsuranceBrokerageList()
        {
            // With no filter, this asks for the first page at the default size, using the paging
            // constants from MyCode.Utils.
            SqlDataReader dr = await MyCode.Utils.V(Models.InsuranceBrokerage.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.InsuranceBrokerage(dr);
        }

        public async static Task<List<InsuranceBrokerage>> getInsuranceBrokerage(int ID)
        {
            // The ID is formatted with the invariant culture, so the text is plain digits with an
            // optional minus sign; for example, 42 gives WHERE ID = 42.
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM InsuranceBrokerage WHERE ID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceBrokerage(dr);
        }

        public async static Task<List<InsuranceBrokerage>>
            getInsuranceBrokerageList(string _Code, string _Description)
        {
            // Each argument must be the word null, in any letter case, or text that parses as an
            // int. Anything else throws before any query text is built.
            if (_Code.ToLower() != "null" && !int.TryParse(_Code, out int tmp)) throw new System.Exception("Invalid FK value Code.");
            if (_Description.ToLower() != "null" && !int.TryParse(_Description, out int tmp2)) throw new System.Exception("Invalid FK value Description.");
            // Only InsuranceBrokerage.ID is selected, so DTO.InsuranceBrokerage gets a reader with
            // that single column. The LEFT JOINs on BranchID can return one row per matching
            // Account, Employee and Contact, so the same ID may appear more than once in the list.
            SqlDataReader dr = await MyCode.Utils.V("SELECT InsuranceBrokerage.ID FROM InsuranceBrokerage INNER JOIN Branch AS Branch ON InsuranceBrokerage.BranchID = Branch.ID LEFT JOIN Account AS Account ON InsuranceBrokerage.BranchID = Account.CompanyID LEFT JOIN Employee AS Employee ON InsuranceBrokerage.BranchID = Employee.CompanyID LEFT JOIN Contact AS Contact ON InsuranceBrokerage.BranchID = Contact.CompanyID LEFT JOIN Customer AS Customer ON Contact.ID = Customer.ContactID WHERE Code = '" + _Code + "' AND Description = '" + _Description + "'");
            return DTO.InsuranceBrokerage(dr);
        }

        public async static Task<List<InsuranceBrokerage>> getInsuranceBrokerageList(string Filter, int StartPage, int PageSize)
        {
            SqlDataReader dr = await MyCode.Utils.V(Models.InsuranceBrokerage.ALL(Filter, StartPage, PageSize));
            return DTO.InsuranceBrokerage(dr);
        }

        public async static Task<List<InsuranceBrokerage>> getInsuranceBrokerageList(string Filter, string Sort, int Direction, int StartPage, int PageSize)
        {
            // Sort is cleaned by SafeSqlClause before it is joined, and Direction is appended as
            // its invariant-culture number after the cleaned sort text.
            SqlDataReader dr = await MyCode.Utils.V(Models.InsuranceBrokerage.ALL(Filter, StartPage, PageSize) + " ORDER BY " + SafeSqlClause(Sort) + " " + Direction.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceBrokerage(dr);
        }

        public async static Task<List<InsuranceBrokerage>> getInsuranceBrokerageList(string Filter, int PageSize, int PageCount, string Sort)
        {
            // PageSize and PageCount fill the second and third arguments of ALL. The cleaned Sort
            // text is appended directly, with no ORDER BY or space added, so Sort must carry its
            // own leading keyword.
            SqlDataReader dr = await MyCode.Utils.V(Models.InsuranceBrokerage.ALL(Filter, PageSize, PageCount) + SafeSqlClause(Sort));
            return DTO.InsuranceBrokerage(dr);
        }

        private static string SafeSqlClause(string _Clause)
        {
            // Removes every character that is not a word character, whitespace, period, comma or
            // square bracket, and passes null through as null. For example, "t.Name, Code (asc)"
            // becomes "t.Name, Code asc".
            return _Clause == null ? null : Regex.Replace(_Clause, @"[^\w\s\.,\[\]]", "");
        }


        //InsuranceBrokerManagers CRUD
        public async static Task<List<InsuranceBrokerManager>> Create(InsuranceBrokerManager _o)
        {
            await BusinessLogic.ValidateBeforePost(_o, MyCode.Utils.CrudAction.Create);
            // _Columns, _Values and _ParamedValues collect column names, values and name = value
            // pairs, each item led by ", ". _ParamedValueList collects " AND name = value"
            // conditions for the two foreign keys only.
            string _Columns = "", _Values = "", _ParamedValues = "", _ValueList, _ParamedValueList; _ValueList = _ParamedValueList = "";
            _ValueList = MyCode.Utils.valNull(_o.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            _Columns += ", InsuranceBrokerFK";
            _Values += ", " + _ValueList;
            _ParamedValueList = _ParamedValueList + " AND InsuranceBrokerFK = " + _ValueList;
            _ParamedValues = _ParamedValues + ", InsuranceBrokerFK = " + _ValueList;
            _ValueList = MyCode.Utils.valNull(_o.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            _Columns += ", NoncorporateFK";
            _Values += ", " + _ValueList;
            _ParamedValueList = _ParamedValueList + " AND NoncorporateFK = " + _ValueList;
            _ParamedValues = _ParamedValues + ", NoncorporateFK = " + _ValueList;
            _ValueList = MyCode.Utils.valNull(_o.CreatedBy.ToString(), true);
            _Columns += ", CreatedBy";
            _Values += ", " + _ValueList;
            _ParamedValues = _ParamedValues + ", CreatedBy = " + _ValueList;
            _ValueList = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_o.CreatedOn));
            _Columns += ", CreatedOn";
            _Values += ", " + _ValueList;
            _ParamedValues = _ParamedValues + ", CreatedOn = " + _ValueList;
            // UpdatedBy, UpdatedOn and IsDeleted ignore _o, so a new row always starts as never
            // updated and not deleted.
            _ValueList = "null";
            _Columns += ", UpdatedBy";
            _Values += ", " + _ValueList;
            _ParamedValues = _ParamedValues + ", UpdatedBy = " + _ValueList;
            _ValueList = "null";
            _Columns += ", UpdatedOn";
            _Values += ", " + _ValueList;
            _ParamedValues = _ParamedValues + ", UpdatedOn = " + _ValueList;
            _ValueList = "0";
            _Columns += ", IsDeleted";
            _Values += ", " + _ValueList;
            _ParamedValues = _ParamedValues + ", IsDeleted = " + _ValueList;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND InsuranceBrokerFK = 3 AND NoncorporateFK = 8" becomes
            // "InsuranceBrokerFK = 3 AND NoncorporateFK = 8", and any quoted 'null' in that key
            // text becomes bare null.
            SqlDataReader dr = await MyCode.Utils.I("InsuranceBrokerManager", _Columns.Substring(2), _Values.Substring(2), _ParamedValues.Substring(2), _ParamedValueList.Substring(5).Replace("'null'", "null"));
            return DTO.InsuranceBrokerManager(dr);
        }

        public async static Task<List<InsuranceBrokerManager>> Update(InsuranceBrokerManager _o)
        {
            await BusinessLogic.ValidateBeforePost(_o, MyCode.Utils.CrudAction.Edit);
            string _SET = "", _ChangedValueList = "", _ParamedValueList = "";
            // The stored row is the baseline: each column below is written only when its stored
            // text and its incoming text differ.
            var _InitialInsuranceBrokerManager = await CRUD.InsuranceBrokerManagerCheck(_o);
            InsuranceBrokerManager _DBV;
            _DBV = _InitialInsuranceBrokerManager; _InitialInsuranceBrokerManager = null;
            string _CurrentValue, _FK_ValueInDB, _FK_ValueInApplication;
            // EntryID is the only condition in the key text, so it alone picks the row to change.
            _ChangedValueList = MyCode.Utils.valNull(_o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _ParamedValueList = _ParamedValueList + " AND EntryID = " + _ChangedValueList;
            _ChangedValueList = MyCode.Utils.valNull(_o.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            _FK_ValueInDB = MyCode.Utils.valNull(_DBV.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            _FK_ValueInApplication = MyCode.Utils.valNull(_o.InsuranceBrokerFK.ToString(CultureInfo.InvariantCulture), true);
            // If the stored InsuranceBrokerFK is 4 and _o holds 5, ", InsuranceBrokerFK = 5" is
            // added to the SET text; equal values add nothing.
            if (_FK_ValueInDB != _FK_ValueInApplication) _SET = _SET + ", InsuranceBrokerFK = " + _ChangedValueList;
            _ChangedValueList = MyCode.Utils.valNull(_o.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            _FK_ValueInDB = MyCode.Utils.valNull(_DBV.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            _FK_ValueInApplication = MyCode.Utils.valNull(_o.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (_FK_ValueInDB != _FK_ValueInApplication) _SET = _SET + ", NoncorporateFK = " + _ChangedValueList;
            // In this block _CurrentValue holds the incoming value and _ChangedValueList the
            // stored one. CreatedBy and CreatedOn are never compared, so Update never rewrites
            // them.
            _CurrentValue = MyCode.Utils.valNull(_o.UpdatedBy.ToString(), true);
            _ChangedValueList = MyCode.Utils.valNull(_DBV.UpdatedBy.ToString(), true);
            if (_CurrentValue != _ChangedValueList) _SET = _SET + ", UpdatedBy = " + _CurrentValue;
            _CurrentValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_o.UpdatedOn));
            _ChangedValueList = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DBV.UpdatedOn));
            if (_CurrentValue != _ChangedValueList) _SET = _SET + ", UpdatedOn = " + _CurrentValue;
            _CurrentValue = MyCode.Utils.valNull(_o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _ChangedValueList = MyCode.Utils.valNull(_DBV.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _ChangedValueList) _SET = _SET + ", IsDeleted = " + _CurrentValue;
            // When nothing differs, no write is sent and null is returned instead of an empty
            // list, so callers must check for null.
            if (_SET == "") return null;
            SqlDataReader dr = await MyCode.Utils.K("InsuranceBrokerManager", _SET.Substring(2), _ParamedValueList.Substring(5).Replace("'null'", "null"));
            return DTO.InsuranceBrokerManager(dr);
        }

        public async static Task<int> Delete(InsuranceBrokerManager _o)
        {
            // The validation and the stored-row check both run before the key text is built, and
            // an exception from either stops the delete.
            await BusinessLogic.ValidateBeforePost(_o, MyCode.Utils.CrudAction.Delete);
            string _ParamedValueList = "";
            InsuranceBrokerManager _InitialInsuranceBrokerManager = await CRUD.InsuranceBrokerManagerCheck(_o);
            InsuranceBrokerManager _DBV;
            _DBV = _InitialInsuranceBrokerManager; _InitialInsuranceBrokerManager = null;
            string _ChangedValueList = _o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_ChangedValueList)) _ChangedValueList = "null";
            _ParamedValueList = _ParamedValueList + " AND EntryID = " + _ChangedValueList;
            // The int from MyCode.Utils.M is returned unchanged.
            var result = await MyCode.Utils.M("InsuranceBrokerManager", _ParamedValueList.Substring(5).Replace("'null'", "null"));
            return result;
        }
    }
}
