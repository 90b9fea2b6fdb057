/*
 * Covers EmployeeCvAttachmentType reads, its pre-delete check and delete, and the
 * EmployeeGuarantor insert. CheckEmployeeCvAttachmentType reloads the stored row by EntryID and
 * throws unless exactly one exists and its SysRowVersion matches. For an updater other than the
 * creator, the staff, division and udf lookups must also pass. DeleteEmployeeCvAttachmentType
 * calls it after validation and only then sends the key to Utils.M. The read overloads build ALL,
 * select or exec text for Utils.V and map the rows with DTO.EmployeeCvAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for x.EntryID. It throws when the row count is not exactly 1,
        /// when SysRowVersion differs, or when the division checks below reject an updater who is
        /// not the creator.
        /// </summary>
        private static async Task<EmployeeCvAttachmentType> CheckEmployeeCvAttachmentType(EmployeeCvAttachmentType x)
        {
            var _existingQ = await EmployeeCvAttachmentType(x.EntryID);
            if (_existingQ == null || (_existingQ.Count != 1)) throw new Exception("Please refresh and try again");
            EmployeeCvAttachmentType _existing = _existingQ[0];

            if (_existing.SysRowVersion != x.SysRowVersion) throw new Exception("Record has been modified, please refresh and try again");
            if (x.UpdatedBy.HasValue && (_existing.CreatedBy.HasValue) && (_existing.CreatedBy.Value != x.UpdatedBy.Value))
            {
                // A staff row for the updater that is active and not deleted ends the permission
                // checks; only its absence leads on to the division lookup.
                var _config = await DTO.Config("select ID from Employee where IsStaff = 1 and IsActive = 1 and IsDeleted = 0 and EmployeeEntryID = " + x.UpdatedBy.Value.ToString());
                if (_config == null || _config.Count == 0)
                {
                    // The session id is quoted with SingleQuotesExceptNull, while the numeric ids
                    // are inserted bare; RespectUserDivision and StaffCanUpdateAllStaffItems are
                    // both passed as 1.
                    var _user = await DTO.UserData("exec spSecurity_SelectUserDivision @UserEntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @SelectedUserEntryID =" + _existing.CreatedBy.Value.ToString() + ", @RespectUserDivision = " + 1.ToString() + ", @StaffCanUpdateAllStaffItems = " + 1.ToString());
                    if (_user != null && _user.Count > 0 && _user[0].IsActive && !(_user[0].IsDeleted))
                    {
                        DataTable _DtStaffCanUpdateAllStaffItems = await Utils.GetDTAsync("select dbo.udfSecurity_StaffCanUpdateAllStaffItems(" + x.UpdatedBy.Value.ToString() + ", " + _existing.CreatedBy.Value.ToString() + ") StaffCanUpdateAllStaffItems", false, "", "");
                        // Only a result of exactly "1" passes here; null, no rows or any other
                        // value throws. This differs from the similar checks for the other
                        // entities, which reject only "0".
                        if (_DtStaffCanUpdateAllStaffItems == null || _DtStaffCanUpdateAllStaffItems.Rows.Count == 0 || (_DtStaffCanUpdateAllStaffItems.Rows[0][0].ToString() != "1")) { throw new Exception("Record does not belong to user division, please refresh and try again"); }
                    }
                }
            }

            return _existing;
        }

        /// <summary>
        /// For EntryID 5 the method builds " and EntryID = 5", and Substring(5) drops " and ",
        /// leaving "EntryID = 5" as the condition passed to Utils.M with the table name. The
        /// integer Utils.M yields is returned.
        /// </summary>
        public static async Task<int> DeleteEmployeeCvAttachmentType(EmployeeCvAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Delete);
            string _col = "", _val = "";
            // Awaited so that a missing, stale or unauthorized record throws before the condition
            // is built.
            var _existing = await CheckEmployeeCvAttachmentType(x);
            _val = x.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_val)) _val = "null";
            _col = _col + " and EntryID = " + _val;
            return await Utils.M("EmployeeCvAttachmentType", _col.Substring(5));
        }

        public static async Task<List<EmployeeCvAttachmentType>> UiEmployeeCvAttachmentType() { return DTO.EmployeeCvAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeeCvAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        public static async Task<List<EmployeeCvAttachmentType>> EmployeeCvAttachmentType(int EntryID) { return DTO.EmployeeCvAttachmentType(await Utils.V("select * from EmployeeCvAttachmentType where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// The 150-character limit applies unless the text is "null" in any letter case; a null
        /// argument throws at ToLower. The value is quoted by SingleQuotesExceptNull and passed to
        /// spGlobalSearchEmployeeCvAttachmentType.
        /// </summary>
        public static async Task<List<EmployeeCvAttachmentType>> GlobalSearchEmployeeCvAttachmentType(string value)
        {
            if (value.ToLower() != "null")
            {
                if (value.Length > 150) throw new Exception("Global search criteria is too long; please enter less and try again");
            }
            return DTO.EmployeeCvAttachmentType(await Utils.V("exec spGlobalSearchEmployeeCvAttachmentType " + Utils.SingleQuotesExceptNull(value)));
        }
        /// <summary>
        /// PerPage and CurPage arrive size first and are passed to ALL page first.
        /// </summary>
        public static async Task<List<EmployeeCvAttachmentType>> EmployeeCvAttachmentType(string FilterWhereClause, int PerPage, int CurPage) { return DTO.EmployeeCvAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeeCvAttachmentType.ALL(FilterWhereClause, CurPage, PerPage))); }
        /// <summary>
        /// The throw expression fires after ALL has built its text but before Utils.V is called, so
        /// an order clause that IsFilterCondition rejects never reaches the query.
        /// </summary>
        public static async Task<List<EmployeeCvAttachmentType>> EmployeeCvAttachmentType(string FilterWhereClause, int PerPage, int CurPage, string OrderByClause) { return DTO.EmployeeCvAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeeCvAttachmentType.ALL(FilterWhereClause, CurPage, PerPage) + (IsFilterCondition(OrderByClause) ? OrderByClause : throw new Exception("Invalid filter")))); }
        /// <summary>
        /// After IsColumnName accepts the context column, " and column = id" is appended to the
        /// paged ALL text, with the id formatted in the invariant culture.
        /// </summary>
        public static async Task<List<EmployeeCvAttachmentType>> EmployeeCvAttachmentType(string FilterWhereClause, string FilterContextColumn, int FilterContextEntryID, int PerPage, int CurPage) { if (!IsColumnName(FilterContextColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterContextColumn)); return DTO.EmployeeCvAttachmentType(await Utils.V(ErpWeb.Services.Models.EmployeeCvAttachmentType.ALL(FilterWhereClause, CurPage, PerPage) + " and " + FilterContextColumn + " = " + FilterContextEntryID.ToString(CultureInfo.InvariantCulture))); }


        /// <summary>
        /// Inserts a guarantor row, building columns, values, name=value pairs and a key of
        /// EmployeeFK and Guarantor together. IsActive and IsDeleted are sent as null and
        /// SysRowVersion as 1, regardless of the object. The ", " prefixes are cut with
        /// Substring(2) and the key's leading " and " with Substring(5); double quotes in the key
        /// become single quotes.
        /// </summary>
        public static async Task<List<EmployeeGuarantor>> InsertEmployeeGuarantor(EmployeeGuarantor x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);
            string _cols = "", _key = "", _val = "", _vals = "", _pairs = "";
            _val = Utils.valNull(x.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            // With both key fields, _key reads " and EmployeeFK = … and Guarantor = …"; the later
            // fields add to the column, value and pair lists only.
            _key = _key + " and EmployeeFK = " + _val;
            _vals = _vals + ", " + _val; _cols += ", EmployeeFK"; _pairs = _pairs + ", EmployeeFK=" + _val;
            _val = Utils.valNull(x.Guarantor.ToString(CultureInfo.InvariantCulture), true);
            _key = _key + " and Guarantor = " + _val;
            _vals = _vals + ", " + _val; _cols += ", Guarantor"; _pairs = _pairs + ", Guarantor=" + _val;
            _val = Utils.valNull(x.VerifiedBy.ToString(), true); _vals = _vals + ", " + _val; _cols += ", VerifiedBy"; _pairs = _pairs + ", VerifiedBy=" + _val;
            _val = Utils.valNull(Utils.ToDateString(x.VerifiedOn)); _vals = _vals + ", " + _val; _cols += ", VerifiedOn"; _pairs = _pairs + ", VerifiedOn=" + _val;
            _val = Utils.valNull(x.CreatedBy.ToString(), true); _vals = _vals + ", " + _val; _cols += ", CreatedBy"; _pairs = _pairs + ", CreatedBy=" + _val;
            _val = Utils.valNull(Utils.ToDateString(x.CreatedOn)); _vals = _vals + ", " + _val; _cols += ", CreatedOn"; _pairs = _pairs + ", CreatedOn=" + _val;
            _val = "null"; _vals = _vals + ", " + _val; _cols += ", IsActive"; _pairs = _pairs + ", IsActive=" + _val;
            _val = "null"; _vals = _vals + ", " + _val; _cols += ", IsDeleted"; _pairs = _pairs + ", IsDeleted=" + _val;
            _val = "1"; _vals = _vals + ", " + _val; _cols += ", SysRowVersion"; _pairs = _pairs + ", SysRowVersion=" + _val;
            return DTO.EmployeeGuarantor(await Utils.I("EmployeeGuarantor", _cols.Substring(2), _vals.Substring(2), _pairs.Substring(2), _key.Substring(5).Replace("\"", "'")));
        }
    }
}
