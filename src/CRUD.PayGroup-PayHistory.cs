/*
 * Holds the PayGroup lookups and the PayHistory insert for the CRUD class. CheckPayGroupUpdate
 * guards the PayGroup updates and deletes: it reloads the row, enforces SysRowVersion, and applies
 * extra checks when the editor is not the creator. The PayGroup overloads vary only in how they
 * build the query text passed to Utils.V, and each one maps rows through DTO.PayGroup.
 * InsertPayHistory validates the entity, assembles column, value, pair and condition lists field
 * by field, and hands them to Utils.I for the PayHistory table.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row or throws. The edit is accepted when the editor is the creator,
        /// when the editor has a matching config entry, or when the creator is not an active,
        /// undeleted user. Otherwise a database check on both user IDs must return a non-null
        /// value.
        /// </summary>
        public async static Task<PayGroup> CheckPayGroupUpdate(PayGroup payGroup)
        {
            var result = await CRUD.PayGroup(payGroup.EntryID);

            // Zero rows and duplicate rows both count as not found, so the method only proceeds
            // with exactly one match.
            if (result == null || result.Count != 1) throw new System.Exception("record not found");
            var current = result[0];

            // Check for Versioning
            if (current.SysRowVersion != payGroup.SysRowVersion) throw new System.Exception("Record is out of date, so please fetch data again!");

            // This branch runs only when both UpdatedBy and CreatedBy are set and they differ. For
            // example, creator 4 and editor 4 skip it, while creator 4 and editor 9 enter it.
            if (payGroup.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != payGroup.UpdatedBy.Value)
            {
                // Any row returned by this config lookup for the editor accepts the change at
                // once, skipping the user and pairing checks.
                var config = await DTO.Config(global::A.OTWB.B(14533) + payGroup.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0) return current;

                // Loads the creator's user data. The current session's user ID and session ID are
                // passed with "null" as the second argument to GetSessionValue, followed by two
                // fixed values of 1.
                var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // If the creator is missing, inactive or deleted, no further check is made and the
                // row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The query receives both IDs as a comma-separated pair, editor first and then
                    // creator.
                    var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + payGroup.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, no rows, a DB-null first cell or the text "null" all count as
                    // refusal and throw.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0].IsNull(0) || dt.Rows[0][0].ToString() == "null")
                        throw new System.Exception(global::A.OTWB.B(1492988));
                }
            }

            return current;
        }


        /// <summary>
        /// Runs the ALL query with an empty filter and the default page number and size.
        /// </summary>
        public async static Task<List<PayGroup>> PayGroup()
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.PayGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayGroup(rdr);
        }


        /// <summary>
        /// Looks up a single PayGroup by ID. CheckPayGroupUpdate relies on this and requires
        /// exactly one row back.
        /// </summary>
        public async static Task<List<PayGroup>> PayGroup(int id)
        {
            var rdr = await Utils.V(global::A.OTWB.B(2785533) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.PayGroup(rdr);
        }


        /// <summary>
        /// Each key must be the literal "null" in any case, or parse as an integer. name may be
        /// "null" or at most 150 characters. Example: id "12" passes, "NULL" passes and is inserted
        /// as written, and "abc" throws.
        /// </summary>
        public async static Task<List<PayGroup>> PayGroup(string id, string name, string firstKey, string secondKey)
        {
            int number;
            if (id.ToLower() != "null" && !int.TryParse(id, out number)) throw new System.Exception(global::A.OTWB.B(1516294));
            if (name.ToLower() != "null" && name.Length > 150) throw new System.Exception(global::A.OTWB.B(2785636));
            if (firstKey.ToLower() != "null" && !int.TryParse(firstKey, out number)) throw new System.Exception(global::A.OTWB.B(1712443));
            if (secondKey.ToLower() != "null" && !int.TryParse(secondKey, out number)) throw new System.Exception(global::A.OTWB.B(1832391));

            // Only name is quoted, through SingleQuotesExceptNull. The numeric keys are appended
            // as raw text, which the checks above limit to integers or "null".
            var rdr = await Utils.V(global::A.OTWB.B(2785755) + id + global::A.OTWB.B(2785897) + Utils.SingleQuotesExceptNull(name)
                + global::A.OTWB.B(1712639) + firstKey + global::A.OTWB.B(1832693) + secondKey + global::A.OTWB.B(1508159));
            return DTO.PayGroup(rdr);
        }


        /// <summary>
        /// Passes the caller's filter and paging directly to ALL.
        /// </summary>
        public async static Task<List<PayGroup>> PayGroup(string where, int page, int size)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.PayGroup.ALL(where, page, size));
            return DTO.PayGroup(rdr);
        }


        /// <summary>
        /// Appends the column name and an integer value after the paged ALL query, with the value
        /// formatted in the invariant culture.
        /// </summary>
        public async static Task<List<PayGroup>> PayGroup(string where, string column, int value, int page, int size)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.PayGroup.ALL(where, page, size) + global::A.OTWB.B(1493668) + column
                + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.PayGroup(rdr);
        }


        /// <summary>
        /// suffix is concatenated unchanged, so IsFilterCondition must accept it first.
        /// </summary>
        public async static Task<List<PayGroup>> PayGroup(string where, int page, int size, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new System.Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.PayGroup.ALL(where, page, size) + suffix);
            return DTO.PayGroup(rdr);
        }


        /// <summary>
        /// Validates the entity, then builds four strings field by field. fields holds column
        /// names, values holds SQL values, parameters holds Name=value pairs, and condition holds "
        /// AND [X] = value" terms.
        /// </summary>
        public async static Task<List<PayHistory>> InsertPayHistory(PayHistory payHistory)
        {
            await BusinessLogic.ValidateBeforePost(payHistory, Utils.CrudAction.Create);

            // To insert valid format here into database
            string fields = "";
            string condition = "";
            string value = "";
            string values = "";
            string parameters = "";
            
            // Field Name: PayItemFK
            value = payHistory.PayItemFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Only PayItemFK, EmployeeFK, PayRollProcessFK, CustomerBankAccountFK and
            // DeductionBeneficiaryFK add a condition term, so only these five form the condition
            // given to Utils.I.
            condition = condition + " AND [PayItemFK] = " + value;
            values = values + ", " + value;
            fields = fields + ", [PayItemFK]";
            parameters = parameters + ", PayItemFK=" + value;
            
            // Field Name: Amount
            value = payHistory.Amount.ToString(CultureInfo.InvariantCulture).valNull(true);
            // The invariant culture keeps a decimal point in the SQL text. Example: 1234.5 becomes
            // "1234.5", never "1234,5".
            values = values + ", " + value;
            fields = fields + ", [Amount]";
            parameters = parameters + ", Amount=" + value;
            
            // Field Name: CurrencyFK
            value = payHistory.CurrencyFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [CurrencyFK]";
            parameters = parameters + ", CurrencyFK=" + value;
            
            // Field Name: EmployeeFK
            value = payHistory.EmployeeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            condition = condition + " AND [EmployeeFK] = " + value;
            values = values + ", " + value;
            fields = fields + ", [EmployeeFK]";
            parameters = parameters + ", EmployeeFK=" + value;
            
            // Field Name: PayGradeFK
            value = payHistory.PayGradeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            values = values + ", " + value;
            fields = fields + ", [PayGradeFK]";
            parameters = parameters + ", PayGradeFK=" + value;
            
            // Field Name: PayRollProcessFK
            value = payHistory.PayRollProcessFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            condition = condition + " AND [PayRollProcessFK] = " + value;
            values = values + ", " + value;
            fields = fields + ", [PayRollProcessFK]";
            parameters = parameters + ", PayRollProcessFK=" + value;
            
            // Field Name: BankTransferDate
            value = payHistory.BankTransferDate.ToDateString().valNull();
            // Dates go through ToDateString and then valNull without the true flag, the same way
            // the text field TransRef is handled.
            values = values + ", " + value;
            fields = fields + ", [BankTransferDate]";
            parameters = parameters + ", BankTransferDate=" + value;
            
            // Field Name: CustomerBankAccountFK
            value = payHistory.CustomerBankAccountFK.ToString().valNull(true);
            condition = condition + " AND [CustomerBankAccountFK] = " + value;
            values = values + ", " + value;
            fields = fields + ", [CustomerBankAccountFK]";
            parameters = parameters + ", CustomerBankAccountFK=" + value;
            
            // Field Name: PostingChartFK
            value = payHistory.PostingChartFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [PostingChartFK]";
            parameters = parameters + ", PostingChartFK=" + value;
            
            // Field Name: CreatedBy
            value = payHistory.CreatedBy.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [CreatedBy]";
            parameters = parameters + ", CreatedBy=" + value;
            
            // Field Name: CreatedOn
            value = payHistory.CreatedOn.ToDateString().valNull();
            values = values + ", " + value;
            fields = fields + ", [CreatedOn]";
            parameters = parameters + ", CreatedOn=" + value;
            
            // Field Name: CreatedFromIP
            value = "null";
            // These three origin columns are always written as the SQL keyword null.
            values = values + ", " + value;
            fields = fields + ", [CreatedFromIP]";
            parameters = parameters + ", CreatedFromIP=" + value;
            
            // Field Name: CreatedFromLocation
            value = "null";
            values = values + ", " + value;
            fields = fields + ", [CreatedFromLocation]";
            parameters = parameters + ", CreatedFromLocation=" + value;
            
            // Field Name: CreatedTerminal
            value = "null";
            values = values + ", " + value;
            fields = fields + ", [CreatedTerminal]";
            parameters = parameters + ", CreatedTerminal=" + value;
            
            // Field Name: DeductionBeneficiaryFK
            value = payHistory.DeductionBeneficiaryFK.ToString().valNull(true);
            condition = condition + " AND [DeductionBeneficiaryFK] = " + value;
            values = values + ", " + value;
            fields = fields + ", [DeductionBeneficiaryFK]";
            parameters = parameters + ", DeductionBeneficiaryFK=" + value;
            
            // Field Name: TransRef
            value = payHistory.TransRef.valNull();
            values = values + ", " + value;
            fields = fields + ", [TransRef]";
            parameters = parameters + ", TransRef=" + value;
            
            // Field Name: BankTransactionFK
            value = payHistory.BankTransactionFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [BankTransactionFK]";
            parameters = parameters + ", BankTransactionFK=" + value;
            
            // Field Name: BankTransactionObjectFK
            value = payHistory.BankTransactionObjectFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [BankTransactionObjectFK]";
            parameters = parameters + ", BankTransactionObjectFK=" + value;
            
            // Field Name: DeductionBeneficiaryAccountFK
            value = payHistory.DeductionBeneficiaryAccountFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [DeductionBeneficiaryAccountFK]";
            parameters = parameters + ", DeductionBeneficiaryAccountFK=" + value;
            
            // Field Name: PayGradeAmountFK
            value = payHistory.PayGradeAmountFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [PayGradeAmountFK]";
            parameters = parameters + ", PayGradeAmountFK=" + value;
            
            // Field Name: PayItemDeductionBeneficiaryFK
            value = payHistory.PayItemDeductionBeneficiaryFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [PayItemDeductionBeneficiaryFK]";
            parameters = parameters + ", PayItemDeductionBeneficiaryFK=" + value;
            
            // Field Name: PayItemScheduleFK
            value = payHistory.PayItemScheduleFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [PayItemScheduleFK]";
            parameters = parameters + ", PayItemScheduleFK=" + value;
            
            // Field Name: PayGradeEmployeeFK
            value = payHistory.PayGradeEmployeeFK.ToString().valNull(true);
            values = values + ", " + value;
            fields = fields + ", [PayGradeEmployeeFK]";
            parameters = parameters + ", PayGradeEmployeeFK=" + value;
            
            // Substring(2) drops the leading ", " from each list, so ", [PayItemFK], [Amount]"
            // becomes "[PayItemFK], [Amount]". Substring(5) drops the first " AND " from the
            // condition, and the Replace changes "Null" to "NULL" in the condition.
            var rdr = await Utils.I("PayHistory", fields.Substring(2), values.Substring(2), parameters.Substring(2), condition.Substring(5).Replace("Null", "NULL"));
            // The rows returned by Utils.I are mapped through DTO.PayHistory.
            return DTO.PayHistory(rdr);
        }
    }
}
