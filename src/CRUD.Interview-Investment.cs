/*
 * Builds SQL text for Interview queries and Investment inserts and hands it to the Utils helpers,
 * with DTO turning each result into a list. Unlike the other CRUD partials, these methods are
 * instance methods, so callers need a CRUD object. Each read method either adds conditions to the
 * model's ALL query or runs a stored procedure. Text arguments are checked by parsing before they
 * are put into SQL. Investment_Create collects column names, values, assignments and key
 * conditions in one pass, so all four lists stay in the same column order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page at the default page size with an empty first argument to ALL.
        /// </summary>
        public async Task<List<Interview>> Interview_List()
        {
            return DTO.Interview(await Utils.V(Interview.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async Task<List<Interview>> Interview_GetQueuedForInterview(int intervieweeClassFK)
        {
            // The class id is an int formatted with the invariant culture, so only digits follow
            // the procedure name.
            return DTO.Interview(await Utils.V(
                "EXEC spInterview.proc_ListAllQueuedForInterview " + intervieweeClassFK.ToString(CultureInfo.InvariantCulture)));
        }

        public async Task<List<Interview>> Interview_RerunAgain(string intervieweeClassFK, string interviewTypeFK, string fromDate)
        {
            // Each argument is either the word "null" (in any letter case), which passes through
            // as SQL null, or text that parses. Anything else throws before the procedure call is
            // built.
            if (intervieweeClassFK.ToLower() != "null" && !int.TryParse(intervieweeClassFK, out int number))
                throw new Exception("Invalid interviewee class.");

            if (interviewTypeFK.ToLower() != "null" && !int.TryParse(interviewTypeFK, out number))
                throw new Exception("Invalid interview type.");

            if (fromDate.ToLower() != "null" && !DateTime.TryParse(fromDate, out DateTime date))
                throw new Exception("Invalid date.");

            // The two ids are placed unquoted. The date is given to SingleQuotesExceptNull so it
            // can be quoted.
            return DTO.Interview(await Utils.V(
                "EXEC spInterview.proc_RerunAgain " + intervieweeClassFK + ", " + interviewTypeFK + ", " + Utils.SingleQuotesExceptNull(fromDate)));
        }

        public async Task<List<Interview>> Interview_GetBy(string parameter, int pageNumber, int rows)
        {
            return DTO.Interview(await Utils.V(Interview.ALL(parameter, pageNumber, rows)));
        }

        public async Task<List<Interview>> Interview_Advanced(string interviewee, 
                                                                string interviewType,
                                                                int interviewerFK,
                                                                int startRow, 
                                                                int pageSize)
        {
            // The parsed int, not the raw text, is placed in the SQL, so text that does not parse
            // as an integer under the invariant culture is rejected here.
            if (!int.TryParse(interviewType, NumberStyles.Integer, CultureInfo.InvariantCulture, out int interviewTypeFK))
                throw new Exception("Invalid interview type.");

            // Both conditions begin with " AND " and use the E alias, so they depend on the ALL
            // text ending inside a WHERE clause that uses that alias.
            return DTO.Interview(await Utils.V(Interview.ALL(interviewee, startRow, pageSize) + " AND E.InterviewTypeFK = " + interviewTypeFK.ToString(CultureInfo.InvariantCulture)
                + " AND E.InterviewerFK = " + interviewerFK.ToString(CultureInfo.InvariantCulture)));
        }

        public async Task<List<Interview>> Interview_GetByCriteria(string parameter, int pageNumber, int rows, string criteria)
        {
            // The criteria text is appended unchanged, so it throws unless IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            return DTO.Interview(await Utils.V(Interview.ALL(parameter, pageNumber, rows) + criteria));
        }

        public async Task<List<Investment>> Investment_Create(Investment investment)
        {
            await BusinessLogic.ValidateBeforePost(investment, Utils.CrudAction.Create);

            string columns = "", conditions = "", values = "", assignments = "";

            // Adds a column to the column, value and assignment lists together. Key columns also
            // go into the condition list as " AND column = value".
            void Add(string column, string value, bool isKey = false)
            {
                if (isKey)
                    conditions += $" AND {column} = {value}";
                values += ", " + value;
                columns += ", " + column;
                assignments += $", {column} = {value}";
            }

            // BankFK, DebtorFK, StartDate, InvestmentTypeFK and InvestorFK are the key columns
            // that make up the conditions passed to Utils.I.
            Add("BankFK", Utils.valNull(investment.BankFK.ToString(), true), true);
            Add("DebtorFK", Utils.valNull(investment.DebtorFK.ToString(), true), true);
            Add("DaysTenor", Utils.valNull(investment.DaysTenor.ToString(), true));
            Add("InvestmentAmount", Utils.valNull(investment.InvestmentAmount.ToString(CultureInfo.InvariantCulture), true));
            Add("StartDate", Utils.valNull(Utils.ToDateString(investment.StartDate)), true);
            Add("MaturityDate", Utils.valNull(Utils.ToDateString(investment.MaturityDate)));
            Add("InterestRate", Utils.valNull(investment.InterestRate?.ToString(CultureInfo.InvariantCulture), true));
            Add("IsUpfrontInterest", Utils.valNull(investment.IsUpfrontInterest.ToString(CultureInfo.InvariantCulture), true));
            Add("ReturnsFrequencyFK", Utils.valNull(investment.ReturnsFrequencyFK.ToString(), true));
            Add("InvestmentTypeFK", Utils.valNull(investment.InvestmentTypeFK.ToString(CultureInfo.InvariantCulture), true), true);
            Add("InvestmentPrincipalPostingFK", Utils.valNull(investment.InvestmentPrincipalPostingFK.ToString(), true));
            Add("InvestmentRepaymentPostingFK", Utils.valNull(investment.InvestmentRepaymentPostingFK.ToString(), true));
            Add("InvestmentReturnsPostingFK", Utils.valNull(investment.InvestmentReturnsPostingFK.ToString(), true));
            Add("Notes", Utils.valNull(investment.Notes));
            Add("InvestorFK", Utils.valNull(investment.InvestorFK.ToString(CultureInfo.InvariantCulture), true), true);
            Add("CreatedBy", Utils.valNull(investment.CreatedBy.ToString(), true));
            Add("CreatedOn", Utils.valNull(Utils.ToDateString(investment.CreatedOn)));
            // The last three columns get fixed text rather than values from the investment: null
            // for both Modified columns and 'Active' for Status.
            Add("ModifiedBy", "null");
            Add("ModifiedOn", "null");
            Add("Status", "'Active'");

            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND ". "= NULL" becomes "IS NULL" because an SQL equality with NULL never
            // matches. For example, " AND BankFK = 4 AND DebtorFK = NULL" becomes "BankFK = 4 AND
            // DebtorFK IS NULL".
            return DTO.Investment(await Utils.I("Investment",
                                                columns.Substring(2),
                                                values.Substring(2),
                                                assignments.Substring(2),
                                                conditions.Substring(5).Replace("= NULL", "IS NULL")));
        }
    }
}
