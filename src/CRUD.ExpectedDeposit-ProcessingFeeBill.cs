/*
 * Provides ExpectedDeposit reads, a pre-update check for ExpectedDeposit, and creation of
 * ProcessingFeeBill rows, all within the partial CRUD class. Reads splice their arguments into SQL
 * text, run it with Utils.V and map the reader with DTO.ExpectedDeposit. Several reads check their
 * string arguments first through IsColumnName, IsFilterCondition or parse tests. The check
 * overload loads the stored row and compares SysRowVersion, then consults SysParam, user data and
 * SysUsers when updater and creator differ. Create validates the bill, builds parallel field,
 * value, assignment and uniqueness fragments, and passes them to Utils.I.
 */
#pragma warning disable format

using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<ExpectedDeposit> ExpectedDeposit(ExpectedDeposit _Item)
        {
            // The EntryID overload selects top 1, so it returns at most one row, and Count != 1
            // here means the record was not found.
            List<ExpectedDeposit> _ExpectedDeposit = await ExpectedDeposit(_Item.EntryID);
            if (_ExpectedDeposit == null || _ExpectedDeposit.Count != 1)
                throw new Exception("Record not found");

            ExpectedDeposit item = _ExpectedDeposit[0];


            // A version mismatch throws before any permission lookup runs.
            if (item.SysRowVersion != _Item.SysRowVersion)
                throw new Exception("RowVersion mismatch, Record has been updated by another user");

            // The checks apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ. Otherwise the stored row is returned.
            if (_Item.UpdatedBy.HasValue == true && item.CreatedBy.HasValue == true && item.CreatedBy.Value != _Item.UpdatedBy.Value)
            {
                // A SysParam row for the updater with ActiveStateCode 1 skips every remaining
                // check.
                List<Config> _config = await DTO.Config("select * from SysParam where EntryID = " + _Item.UpdatedBy.Value.ToString() + " and ActiveStateCode IN (1)");
                if (_config == null || _config.Count == 0)
                {
                    // Calls sp_UserData with session values that default to "0", the creator id
                    // and fixed trailing arguments.
                    List<UserData> _UserData = await DTO.UserData("sp_UserData " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + item.CreatedBy.Value + ", -1, 0, 0, " + 1.ToString() + ", " + 1.ToString());
                    // The SysUsers check runs only for an active, not-deleted user.
                    if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive == true && _UserData[0].IsDeleted == false)
                    {
                        // Counts non-deleted SysUsers rows linking the updater and the creator. A
                        // count of "0", no rows or no table denies access.
                        DataTable dt = await Utils.GetDTAsync("select count (*) from SysUsers where eventuser = " + _Item.UpdatedBy.Value.ToString() + " and SysUsers.SysUserEntryID = " + item.CreatedBy.Value.ToString() + " and SysUsers.RowIsDeleted = 0");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("data access denied");
                        }
                    }
                }
            }

            // Returns the stored row rather than _Item.
            return item;
        }

        public static async Task<List<ExpectedDeposit>> ExpectedDeposit()
        {
            // Default listing: empty filter with the default page number and page size.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.ExpectedDeposit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ExpectedDeposit(r);
        }

        public static async Task<List<ExpectedDeposit>> ExpectedDeposit(int _EntryID)
        {
            SqlDataReader r = await Utils.V("select top 1 * from ExpectedDeposit where EntryID=" + _EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ExpectedDeposit(r);
        }

        public static async Task<List<ExpectedDeposit>> ExpectedDeposit(string _ExtraFilter, int _GroupByEntityForeignKey, int _GetDataLimit)
        {
            // The two ints go to ALL in the positions that the parameterless overload fills with
            // the default page number and page size.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.ExpectedDeposit.ALL(_ExtraFilter, _GroupByEntityForeignKey, _GetDataLimit));
            return DTO.ExpectedDeposit(r);
        }

        public static async Task<List<ExpectedDeposit>> ExpectedDeposit(string _ExtraFilter, string _ColumnName, int _Value, int _GroupByEntityForeignKey, int _GetDataLimit)
        {
            // _ColumnName must pass IsColumnName because it is spliced after the alias F. For
            // example, "Col" with _Value 3 appends " AND F.Col = 3".
            if (!IsColumnName(_ColumnName)) throw new ArgumentException("Invalid column name.", nameof(_ColumnName));
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.ExpectedDeposit.ALL(_ExtraFilter, _GroupByEntityForeignKey, _GetDataLimit) + " AND F." + _ColumnName + " = " + _Value.ToString(CultureInfo.InvariantCulture));
            return DTO.ExpectedDeposit(r);
        }

        public static async Task<List<ExpectedDeposit>> GetUnitForDesktop(string _PageNumber, string _PageSize, string _DateFrom, string _DateTo, string _ColumnFilterCode, string _ColumnFilterText, string _IsToExcel)
        {

            // Each argument is either the text "null" (in any case) or a value in its expected
            // format: ints for page, size, filter code and export flag, DateTime for the dates,
            // and at most 150 characters for the filter text. A null argument throws
            // NullReferenceException from ToLower.
            if (_PageNumber.ToLower() != "null" && !Int32.TryParse(_PageNumber, out _))
                throw new Exception("invalid value for _PageNumber in GetUnitForDesktop");

            if (_PageSize.ToLower() != "null" && !Int32.TryParse(_PageSize, out _))
                throw new Exception("invalid value for _PageSize in GetUnitForDesktop");

            if (_DateFrom.ToLower() != "null" && !DateTime.TryParse(_DateFrom, out _))
                throw new Exception("invalid value for _DateFrom in GetUnitForDesktop");

            if (_DateTo.ToLower() != "null" && !DateTime.TryParse(_DateTo, out _))
                throw new Exception("invalid value for _DateTo in GetUnitForDesktop");

            if (_ColumnFilterCode.ToLower() != "null" && !Int32.TryParse(_ColumnFilterCode, out _))
                throw new Exception("invalid value for _ColumnFilterCode in GetUnitForDesktop");

            if (_ColumnFilterText.ToLower() != "null" && _ColumnFilterText.Length > 150)
                throw new Exception("invalid value for _ColumnFilterText in GetUnitForDesktop");

            if (_IsToExcel.ToLower() != "null" && !Int32.TryParse(_IsToExcel, out _))
                throw new Exception("invalid value for _IsToExcel in GetUnitForDesktop");

            // Numeric arguments are spliced bare, so "null" becomes a SQL NULL. Dates and text go
            // through SingleQuotesExceptNull.
            SqlDataReader r = await Utils.V("exec sp_GetExpectedDeposit " + _PageNumber + ", " + _PageSize + ", " + Utils.SingleQuotesExceptNull(_DateFrom) + ", " + Utils.SingleQuotesExceptNull(_DateTo) + ", " + _ColumnFilterCode + ", " + Utils.SingleQuotesExceptNull(_ColumnFilterText) + ", " + _IsToExcel + ";");
            return DTO.ExpectedDeposit(r);
        }

        public static async Task<List<ExpectedDeposit>> GetUnitOfMeasure(string _ExtraFilter, int _MinEntryID, int _MaxEntryID, string _ExtraSql)
        {
            // _ExtraSql is appended directly after the ALL query, so it must pass
            // IsFilterCondition. The two ints fill ALL's page positions.
            if (!IsFilterCondition(_ExtraSql)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.ExpectedDeposit.ALL(_ExtraFilter, _MinEntryID, _MaxEntryID) + _ExtraSql);
            return DTO.ExpectedDeposit(r);
        }

        public static async Task<List<ProcessingFeeBill>> Create(ProcessingFeeBill item)
        {
            // Validation completes before any text is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // field holds the column list, val the values, fieldval the assignments and
            // _EntityLogRow the uniqueness filter. Each piece carries a leading separator that is
            // stripped at the end.
            string field = "";
            string val = "";
            string fieldval = "";
            string _EntityLogRow = "";
            string x;

            // BillPaymentInstructionFK, MinTransAmount, MaxTransAmount and IsAggregatorCharge are
            // the only columns added to the uniqueness filter.
            x = Utils.valNull(item.BillPaymentInstructionFK.ToString(), true);
            _EntityLogRow = _EntityLogRow + " AND BillPaymentInstructionFK = " + x;
            val = val + ", " + x;
            field += ", BillPaymentInstructionFK";
            fieldval = fieldval + ", BillPaymentInstructionFK = " + x;

            field += ", ProcessingFeePercent";
            // For nullable amounts, ?. and ?? "" turn a missing value into an empty string before
            // valNull, while present values use the invariant culture.
            x = Utils.valNull(item.ProcessingFeePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            fieldval = fieldval + ", ProcessingFeePercent = " + x;
            val = val + ", " + x;

            field += ", ProcessingFeeMinAmount";
            x = Utils.valNull(item.ProcessingFeeMinAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            fieldval = fieldval + ", ProcessingFeeMinAmount = " + x;
            val = val + ", " + x;

            field += ", ProcessingFeeFixedAmount";
            x = Utils.valNull(item.ProcessingFeeFixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            fieldval = fieldval + ", ProcessingFeeFixedAmount = " + x;
            val = val + ", " + x;

            field += ", ProcessingFeeMaxAmount";
            x = Utils.valNull(item.ProcessingFeeMaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            fieldval = fieldval + ", ProcessingFeeMaxAmount = " + x;
            val = val + ", " + x;

            x = Utils.valNull(item.MinTransAmount.ToString(CultureInfo.InvariantCulture), true);
            _EntityLogRow = _EntityLogRow + " AND MinTransAmount = " + x;
            field += ", MinTransAmount";
            fieldval = fieldval + ", MinTransAmount = " + x;
            val = val + ", " + x;

            x = Utils.valNull(item.MaxTransAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            _EntityLogRow = _EntityLogRow + " AND MaxTransAmount = " + x;
            field += ", MaxTransAmount";
            fieldval = fieldval + ", MaxTransAmount = " + x;
            val = val + ", " + x;

            x = Utils.valNull(item.CreatedBy.ToString(), true);
            val = val + ", " + x;
            field += ", CreatedBy";
            fieldval = fieldval + ", CreatedBy = " + x;

            x = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            val = val + ", " + x;
            field += ", CreatedOn";
            fieldval = fieldval + ", CreatedOn = " + x;

            // IsActive, IsDeleted and ActiveStateCode are always written as 0 on create.
            x = "0";
            field += ", IsActive";
            fieldval = fieldval + ", IsActive = " + x;
            val = val + ", " + x;

            x = "0";
            val = val + ", " + x;
            field += ", IsDeleted";
            fieldval = fieldval + ", IsDeleted = " + x;

            x = "0";
            val = val + ", " + x;
            field += ", ActiveStateCode";
            fieldval = fieldval + ", ActiveStateCode = " + x;

            x = Utils.valNull(item.CustomerBankAccountFK.ToString(), true);
            val = val + ", " + x;
            field += ", CustomerBankAccountFK";
            fieldval = fieldval + ", CustomerBankAccountFK = " + x;

            x = Utils.valNull(item.IsAggregatorCharge.ToString(CultureInfo.InvariantCulture), true);
            _EntityLogRow = _EntityLogRow + " AND IsAggregatorCharge = " + x;
            val = val + ", " + x;
            field += ", IsAggregatorCharge";
            fieldval = fieldval + ", IsAggregatorCharge = " + x;

            // Substring(2) and Substring(5) strip the leading ", " and " AND ". The filter then
            // has every "')" replaced by ")" before Utils.I receives it.
            SqlDataReader r = await Utils.I("ProcessingFeeBill", field.Substring(2), val.Substring(2), fieldval.Substring(2), _EntityLogRow.Substring(5).Replace("')", ")"));
            return DTO.ProcessingFeeBill(r);
        }
    }
}
