/*
 * Reads BillHeader rows and looks up BillItem rows, each method building SQL text that Utils.V
 * runs and a DTO method maps into a list. GetBillHeader accepts a single id for BillHeader__READ,
 * fifteen validated strings passed in order to Sj.rptFnBillHeader, or a page id with skip and take
 * for BillHeader.ALL. The page-id form can also take a field test or a where string checked by
 * IsFilterCondition. GetBillItem validates the record as for a create, renders each field through
 * valNull, and calls BillItem__READ2 with the values in a fixed order. These are instance methods,
 * unlike the static members found in other parts of CRUD.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BillHeader
        public async Task<List<BillHeader>> GetBillHeader(int id)
        {
            // The id becomes a named parameter, so id 5 gives "BillHeader__READ ID=5".
            string paraStr = "ID=" + id.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("BillHeader__READ " + paraStr);
            return DTO.BillHeader(dr);
        }
        /// <summary>
        /// Each argument must be the word null in any letter case or a string that int.TryParse
        /// accepts. Any other value, such as "1.5" or "abc", throws an exception naming the
        /// parameter. The dates and createdOn face the same integer test, and a null argument
        /// throws at ToLower.
        /// </summary>
        public async Task<List<BillHeader>> GetBillHeader(string skip, string take, string billId, string createdByFK, string branchFK, string state, string customerFK, string financialYearFK, string outsideReferenceNumber, string createdOn, string billNumber, string isDeleted, string departmentFK, string dateFrom, string dateTo)
        {
            #region  Validation            
            // x only receives the TryParse result, and the parsed numbers are not passed on.
            int x;
            if ((skip.ToLower() != "null") && (!int.TryParse(skip, out x)))
            {
                throw (new Exception("invalid skip value or parameter missing"));
            }
            if ((take.ToLower() != "null") && (!int.TryParse(take, out x)))
            {
                throw (new Exception("invalid take value or parameter missing"));
            }
            if ((billId.ToLower() != "null") && (!int.TryParse(billId, out x)))
            {
                throw (new Exception("invalid billId value or parameter missing"));
            }
            if ((createdByFK.ToLower() != "null") && (!int.TryParse(createdByFK, out x)))
            {
                throw (new Exception("invalid createdByFK value or parameter missing"));
            }
            if ((branchFK.ToLower() != "null") && (!int.TryParse(branchFK, out x)))
            {
                throw (new Exception("invalid branchFK value or parameter missing"));
            }
            if ((state.ToLower() != "null") && (!int.TryParse(state, out x)))
            {
                throw (new Exception("invalid state value or parameter missing"));
            }
            if ((customerFK.ToLower() != "null") && (!int.TryParse(customerFK, out x)))
            {
                throw (new Exception("invalid customerFK value or parameter missing"));
            }
            if ((financialYearFK.ToLower() != "null") && (!int.TryParse(financialYearFK, out x)))
            {
                throw (new Exception("invalid financialYearFK value or parameter missing"));
            }
            if ((outsideReferenceNumber.ToLower() != "null") && (!int.TryParse(outsideReferenceNumber, out x)))
            {
                throw (new Exception("invalid outsideReferenceNumber value or parameter missing"));
            }
            if ((createdOn.ToLower() != "null") && (!int.TryParse(createdOn, out x)))
            {
                throw (new Exception("invalid createdOn value or parameter missing"));
            }
            if ((billNumber.ToLower() != "null") && (!int.TryParse(billNumber, out x)))
            {
                throw (new Exception("invalid billNumber value or parameter missing"));
            }
            if ((isDeleted.ToLower() != "null") && (!int.TryParse(isDeleted, out x)))
            {
                throw (new Exception("invalid isDeleted value or parameter missing"));
            }
            if ((departmentFK.ToLower() != "null") && (!int.TryParse(departmentFK, out x)))
            {
                throw (new Exception("invalid departmentFK value or parameter missing"));
            }
            if ((dateFrom.ToLower() != "null") && (!int.TryParse(dateFrom, out x)))
            {
                throw (new Exception("invalid dateFrom value or parameter missing"));
            }
            if ((dateTo.ToLower() != "null") && (!int.TryParse(dateTo, out x)))
            {
                throw (new Exception("invalid dateTo value or parameter missing"));
            }
            #endregion
            // The strings are joined in declared order, so this order must match the function's
            // parameter order. A "null" argument passes through as SQL null. For example, skip
            // "0", take "10" and all others "null" give "Sj.rptFnBillHeader(0, 10, null, ...,
            // null)".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("Sj.rptFnBillHeader(" + skip + ", " + take + ", " + billId + ", " + createdByFK + ", " + branchFK + ", " + state + ", " + customerFK + ", " + financialYearFK + ", " + outsideReferenceNumber + ", " + createdOn + ", " + billNumber + ", " + isDeleted + ", " + departmentFK + ", " + dateFrom + ", "+ dateTo +")");
            return DTO.BillHeader(dr);
        }
        public async Task<List<BillHeader>> GetBillHeader(string pageId, int skip, int take)
        {
            // pageId, skip and take go straight to ALL, so paging follows ALL's rules.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(BillHeader.ALL(pageId, skip, take));
            return DTO.BillHeader(dr);
        }
        public async Task<List<BillHeader>> GetBillHeader(string pageId, string fieldName, int fieldValue, int skip, int take)
        {
            // The appended text opens "(1=1 ", then adds fieldName and closes the parenthesis
            // before fieldValue is written. fieldName and fieldValue must together form valid SQL
            // in that position.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(BillHeader.ALL(pageId, skip, take) + " And (1=1 " + fieldName + ")" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BillHeader(dr);
        }
        public async Task<List<BillHeader>> GetBillHeader(string pageId, int skip, int take, string whereStr)
        {
            // whereStr must pass IsFilterCondition and is then appended verbatim, so it needs its
            // own leading space and keyword.
            if (!IsFilterCondition(whereStr)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(BillHeader.ALL(pageId, skip, take) + whereStr);
            return DTO.BillHeader(dr);
        }
        #endregion
        #region BillItem
        public async Task<List<BillItem>> GetBillItem(BillItem rec)
        {
            // paraStr carries the values sent to the procedure. fieldsWhere collects the matching
            // "@Name=" labels in the same order, and fieldsPara repeats the values.
            string fields, fieldsWhere, fieldsPara, paraStr, fieldValue;
            fields = ""; fieldsWhere = ""; fieldsPara = ""; paraStr = "";
            // The record is checked as a Create action before any text is built, and an exception
            // stops the lookup.
            await BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // The value goes in under the @Name label. BillItemName, BelongsTo and ParentFK are
            // the only fields also recorded in fields, each as "~" + field name + value.
            fieldValue = valNull(rec.BillItemName); fieldsWhere = fieldsWhere + ", @Name="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue; fields = fields + "~" + nameof(rec.BillItemName) + fieldValue;
            // A null rate becomes an empty string before valNull, and invariant culture keeps
            // decimal points as "." in the SQL text.
            fieldValue = valNull(rec.EarlyPaymentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); fieldsWhere = fieldsWhere + ", @EarlyPaymentDiscountRate="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.LatePaymentInterestRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); fieldsWhere = fieldsWhere + ", @LatePaymentInterestRate="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // Nullable ints use ToString, which yields an empty string for null, so they reach
            // valNull the same way as the null rates.
            fieldValue = valNull(rec.EarlyPaymentDaysForDiscount.ToString(), true); fieldsWhere = fieldsWhere + ", @EarlyPaymentDaysForDiscount="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.LatePaymentDaysForInterest.ToString(), true); fieldsWhere = fieldsWhere + ", @LatePaymentDaysForInterest="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.DueDays.ToString(), true); fieldsWhere = fieldsWhere + ", @DueDays="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // Booleans are rendered through ToString with invariant culture and then passed to
            // valNull with its second flag set.
            fieldValue = valNull(rec.IsRecurring.ToString(CultureInfo.InvariantCulture), true); fieldsWhere = fieldsWhere + ", @IsRecurring="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.RevenueFK.ToString(), true); fieldsWhere = fieldsWhere + ", @RevenueFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.PostingChartFK.ToString(), true); fieldsWhere = fieldsWhere + ", @PostingChartFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.PostingChartDiscountFK.ToString(), true); fieldsWhere = fieldsWhere + ", @PostingChartDiscountFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.PostingChartPenaltyFK.ToString(), true); fieldsWhere = fieldsWhere + ", @PostingChartPenaltyFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.CreatedBy.ToString(), true); fieldsWhere = fieldsWhere + ", @CreatedBy="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(rec.CreatedOn)); fieldsWhere = fieldsWhere + ", @CreatedOn="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // DeletedBy and DeletedOn are always the literal null, whatever the record holds.
            fieldValue = "null"; fieldsWhere = fieldsWhere + ", @DeletedBy="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = "null"; fieldsWhere = fieldsWhere + ", @DeletedOn="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // DeletedStatus is always sent as 0.
            fieldValue = "0"; fieldsWhere = fieldsWhere + ", @DeletedStatus="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.DepartmentFK.ToString(), true); fieldsWhere = fieldsWhere + ", @DepartmentFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.IsDeduction.ToString(CultureInfo.InvariantCulture), true); fieldsWhere = fieldsWhere + ", @IsDeduction="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // Both BelongsTo and ParentFK are also written into fields as "~BelongsTo<value>" and
            // "~ParentFK<value>".
            fieldValue = valNull(rec.BelongsTo.ToString(), true); fieldsWhere = fieldsWhere + ", @BelongsTo="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue; fields = fields + "~" + nameof(rec.BelongsTo) + fieldValue;
            fieldValue = valNull(rec.ParentFK.ToString(), true); fieldsWhere = fieldsWhere + ", @ParentFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue; fields = fields + "~" + nameof(rec.ParentFK) + fieldValue;
            fieldValue = valNull(rec.ParentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); fieldsWhere = fieldsWhere + ", @ParentDiscountRate="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.MinDiscountAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); fieldsWhere = fieldsWhere + ", @MinDiscountAmount="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.MinDiscountQuantity.ToString(), true); fieldsWhere = fieldsWhere + ", @MinDiscountQuantity="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // SysController is a string, so it goes through valNull without the numeric flag.
            fieldValue = valNull(rec.SysController); fieldsWhere = fieldsWhere + ", @SysController="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.FrequencyFK.ToString(), true); fieldsWhere = fieldsWhere + ", @FrequencyFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); fieldsWhere = fieldsWhere + ", @FixedAmount="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // RateTable and CurrencyFK are the last two positions, so a new field added here
            // shifts nothing earlier in the list.
            fieldValue = valNull(rec.RateTable.ToString(), true); fieldsWhere = fieldsWhere + ", @RateTable="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            fieldValue = valNull(rec.CurrencyFK.ToString(), true); fieldsWhere = fieldsWhere + ", @CurrencyFK="; fieldsPara = fieldsPara + ", " + fieldValue; paraStr = paraStr + ", " + fieldValue;
            // Substring(2) drops the first ", ". The values are positional, so the line order
            // above must match the procedure's parameter order. For example, the first two values
            // x and y begin the call as "BillItem__READ2 x, y, ...".
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("BillItem__READ2 " + paraStr.Substring(2));
            return DTO.BillItem(dr);
        }
        #endregion
    }
}
