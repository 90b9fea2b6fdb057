/*
 * Reads, pages and filters legal-fee job rows and inserts software-development-fee rows, building
 * SQL text by hand, passing it to Utils helpers and turning each reader into a list through DTO.
 * The JobLegalFees overload that takes a record loads the stored row through the EntryID overload
 * at the end of the class. It then checks SysRowVersion and, when the updater is not the creator,
 * runs a permission check, returning the stored row rather than the one passed in. The ALL and
 * QUERY overloads differ in how they bound the rows: a fixed first page, an open-ended RowNum
 * start, the model's own paged query, or that query with an extra condition appended. The insert
 * runs BusinessLogic.ValidateBeforePost first, then builds four parallel text lists field by field
 * and hands them to Utils.I with the table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Net.Mail;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data.OleDb;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the row re-read from the database, not the passed-in one, so the caller gets
        /// current values; each failed check ends the call with an exception instead of a result.
        /// </summary>
        public static async Task<JobLegalFees> JobLegalFees(JobLegalFees Record)
        {
            // Uses the int overload below, which matches EntryID in tbJobLegalFees through a
            // SqlParameter.
            List<JobLegalFees> Rec = await JobLegalFees(Record.EntryID);

            // A null list, zero rows and more than one row all count as not found.
            if (!(Rec != null && Rec.Count == 1))
            {
                throw new Exception("No Records Found");
            }

            JobLegalFees RecordRead = Rec[0];

            // Optimistic concurrency: once anyone has saved the row since the caller read it, the
            // SysRowVersion values differ and the update is refused.
            if (RecordRead.SysRowVersion != Record.SysRowVersion)
            {
                throw new Exception("Data has been modified by another user");
            }

            // The permission check runs only when both updater and creator are known and differ; a
            // creator updating their own record passes straight through.
            if (Record.UpdatedBy.HasValue && RecordRead.CreatedBy.HasValue)
            {
                if (RecordRead.CreatedBy.Value != Record.UpdatedBy.Value)
                {
                    List<Config> drConfig;

                    // Any Config row with the BypassRestrictionsOnUsers property for the updater
                    // skips the whole permission check.
                    drConfig = await DTO.Config("SELECT * from Config Where UserFK = " + Record.UpdatedBy.Value.ToString() + " and PropertyName = 'BypassRestrictionsOnUsers'");

                    if (drConfig == null || drConfig.Count == 0)
                    {
                        // Looks for active, non-deleted salesmen in the session user's region
                        // whose manager is the creator's employee; the session values fall back to
                        // the text null when missing. A null or empty result lets the update
                        // through.
                        List<UserData> drSales = await DTO.UserData("select * from viw_SalesmenData where Region_RegionID in (select RegionFK from employees where entryid in(select EmployeeFK from [User] where entryid = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and sessionid=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ")) and Manager_SalesmanID in(select EmployeeFK from [User] where entryid = " + RecordRead.CreatedBy.Value.ToString() + ") and SalesmanID IN(Select EmployeeFK from [User] where IsDeleted = 0 and IsActive = " + 1 + ") and IsDeleted = 0 and IsActive = " + 1);

                        if (drSales != null && drSales.Count > 0 && drSales[0].IsActive && !drSales[0].IsDeleted)
                        {
                            // Lists the updater's non-null managers in SalesmenMapping, leaving
                            // out the creator's own employee.
                            DataTable dtManagers = await Utils.GetDTAsync(@"Select EmployeeFK from SalesmenMapping
                                                     where Salesman = " + Record.UpdatedBy.Value.ToString() + @"
                                                     AND Manager is not null
                                                     AND Manager not in (Select EmployeeFK from [User] where EntryID = " + RecordRead.CreatedBy.Value.ToString() + ")", false, "", "");

                            // No manager row at all, or a first row whose value reads "1", means
                            // the updater may not change a record the creator entered.
                            if (dtManagers == null || dtManagers.Rows.Count == 0 || dtManagers.Rows[0][0].ToString() == "1")
                            {
                                throw new Exception("OVERRIDE: No Permission to Update Record entered by User");
                            }

                            dtManagers = null;
                        }

                        drSales = null;

                    }

                    drConfig = null;
                }
            }

            return RecordRead;
        }

        /// <summary>
        /// Fixed first page: empty SalesmenCanView, starting row 1, 25 rows.
        /// </summary>
        public static async Task<List<JobLegalFees>> JobLegalFeesALL()
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.JobLegalFees.ALL("",  1, 25));
            return DTO.JobLegalFees(sqlDataReader);
        }

        /// <summary>
        /// Only a lower bound on RowNum is applied, so every row from FirstRowNumber to the end of
        /// the view comes back; for example, 26 returns row 26 onward.
        /// </summary>
        public static async Task<List<JobLegalFees>> JobLegalFeesALL(Int32 FirstRowNumber)
        {
            SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM  [viw_JobLegalFees] WHERE RowNum >= " + FirstRowNumber.ToString(CultureInfo.InvariantCulture));
            return DTO.JobLegalFees(sqlDataReader);
        }

        public static async Task<List<JobLegalFees>> JobLegalFeesALL(string SalesmenCanView, Int32 FirstRowNumber, Int32 LastRowNumber)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.JobLegalFees.ALL(SalesmenCanView, FirstRowNumber, LastRowNumber));
            return DTO.JobLegalFees(sqlDataReader);
        }

        /// <summary>
        /// The closing-bracket doubling keeps a name such as a]b as the single identifier [a]]b],
        /// and the invariant format makes the value a plain integer. For example, "JobFK" and 12
        /// append " and JobLegalFees.[JobFK] = 12" to the ALL text.
        /// </summary>
        public static async Task<List<JobLegalFees>> JobLegalFeesALL(string SalesmenCanView, string ColumnName, int ColumnValue, int FirstRowNumber, int LastRowNumber)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.JobLegalFees.ALL(SalesmenCanView, FirstRowNumber, LastRowNumber) + " and JobLegalFees.[" + (ColumnName ?? "").Replace("]", "]]") + "] = " + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.JobLegalFees(sqlDataReader);
        }

        /// <summary>
        /// WhereClause is added verbatim to the end of the ALL text only after IsFilterCondition
        /// accepts it; a rejected clause throws before any query is built.
        /// </summary>
        public static async Task<List<JobLegalFees>> JobLegalFeesQUERY(string SalesmenCanView, int FirstRowNumber, int LastRowNumber, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.JobLegalFees.ALL(SalesmenCanView, FirstRowNumber, LastRowNumber) + WhereClause);
            return DTO.JobLegalFees(sqlDataReader);
        }

        /// <summary>
        /// Each argument must be the word null in any letter case or parse as an Int32;
        /// DateCriteria must instead parse as a date in the current culture. Anything else throws.
        /// Only parse success matters: n and dt are discarded and the original strings go into the
        /// query. A null argument fails at ToLower with a NullReferenceException.
        /// </summary>
        public static async Task<List<JobLegalFees>> JobLegalFeesQUERY(string FirstRowNumber, string LastRowNumber, string FilterClause, string SortCriteria, string DateCriteria, string WhereClause, string UserCriteria)
        {
            int n;
            DateTime dt;

            if (FirstRowNumber.ToLower() != "null" && !Int32.TryParse(FirstRowNumber, out n)) { throw new Exception("Invalid FirstRowNumber Specified"); }
            if (LastRowNumber.ToLower() != "null" && !Int32.TryParse(LastRowNumber, out n)) { throw new Exception("Invalid LastRowNumber Specified"); }
            if (FilterClause.ToLower() != "null" && !Int32.TryParse(FilterClause, out n)) { throw new Exception("Invalid FilterClause Specified"); }
            if (SortCriteria.ToLower() != "null" && !Int32.TryParse(SortCriteria, out n)) { throw new Exception("Invalid Sort Criteria Specified"); }
            if (DateCriteria.ToLower() != "null" && !DateTime.TryParse(DateCriteria, out dt)) { throw new Exception("Invalid DateCriteria Specified"); }
            if (WhereClause.ToLower() != "null" && !Int32.TryParse(WhereClause, out n)) { throw new Exception("Invalid WhereClause Specified"); }
            if (UserCriteria.ToLower() != "null" && !Int32.TryParse(UserCriteria, out n)) { throw new Exception("Invalid UserCriteria Specified"); }

            // The checked strings follow the RowNum range in argument order, each joined with and,
            // and the rows come back ordered by RowNum.
            SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM  [viw_JobLegalFees] WHERE RowNum >= " + FirstRowNumber + " AND RowNum <= " + LastRowNumber + " and " + FilterClause + " and " + SortCriteria + " and " + DateCriteria + " and " + WhereClause + " and " + UserCriteria + " ORDER BY RowNum");
            return DTO.JobLegalFees(sqlDataReader);
        }

        public static async Task<List<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesINSERT(JobSoftwareDevelopmentFees Record)
        {
            // Validation runs before any text is built, so a rejected record throws without
            // reaching Utils.I.
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);

            // ColumnList and ValuesList hold names and values in matching order, ColumnListAudit
            // pairs each as [Column] = value, and ValuesListAudit joins only selected fields with
            // and.
            string ColumnList = "";
            string ValuesList = "";
            string Value = "";

            string ColumnListAudit = "";
            string ValuesListAudit = "";

            // Every list gains a leading separator before each entry; the separator before the
            // first entry is cut off by Substring at the end.
            Value = Utils.valNull(Record.JobFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnList = ColumnList + ",[JobFK]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[JobFK] = " + Value;
            // JobFK is one of six fields also added to ValuesListAudit, together with Developer,
            // CurrencyFK, TransDate, CostAllocation and ItemCount.
            ValuesListAudit = ValuesListAudit + " and [JobFK] = " + Value;

            Value = Utils.valNull(Record.Developer.ToString(CultureInfo.InvariantCulture), true);
            ColumnList = ColumnList + ",[Developer]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[Developer] = " + Value;
            ValuesListAudit = ValuesListAudit + " and [Developer] = " + Value;

            // TeamSize, BillingRate, BillingFrequencyFK, Amount, Reference, Notes and the audit
            // columns stay out of ValuesListAudit.
            Value = Utils.valNull(Record.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            ColumnList = ColumnList + ",[TeamSize]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[TeamSize] = " + Value;

            // A missing BillingRate hands an empty string to valNull instead of calling ToString
            // on null.
            Value = Utils.valNull(Record.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ColumnList = ColumnList + ",[BillingRate]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[BillingRate] = " + Value;

            Value = Utils.valNull(Record.BillingFrequencyFK.ToString(), true);
            ColumnList = ColumnList + ",[BillingFrequencyFK]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[BillingFrequencyFK] = " + Value;

            Value = Utils.valNull(Record.Amount.ToString(CultureInfo.InvariantCulture), true);
            ColumnList = ColumnList + ",[Amount]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[Amount] = " + Value;

            Value = Utils.valNull(Record.CurrencyFK.ToString(), true);
            ColumnList = ColumnList + ",[CurrencyFK]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[CurrencyFK] = " + Value;
            ValuesListAudit = ValuesListAudit + " and [CurrencyFK] = " + Value;

            // Dates go through Utils.ToDateString first, and like Reference and Notes they call
            // valNull without the second argument.
            Value = Utils.valNull(Utils.ToDateString(Record.TransDate));
            ColumnList = ColumnList + ",[TransDate]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[TransDate] = " + Value;
            ValuesListAudit = ValuesListAudit + " and [TransDate] = " + Value;

            Value = Utils.valNull(Record.Reference);
            ColumnList = ColumnList + ",[Reference]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[Reference] = " + Value;

            Value = Utils.valNull(Record.Notes);
            ColumnList = ColumnList + ",[Notes]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[Notes] = " + Value;

            Value = Utils.valNull(Record.CreatedBy.ToString(), true);
            ColumnList = ColumnList + ",[CreatedBy]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[CreatedBy] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
            ColumnList = ColumnList + ",[CreatedOn]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[CreatedOn] = " + Value;

            // New rows always get NULL for UpdatedBy and UpdatedOn and 1 for IsActive, whatever
            // the record holds.
            Value = "NULL";
            ColumnList = ColumnList + ",[UpdatedBy]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[UpdatedBy] = " + Value;

            Value = "NULL";
            ColumnList = ColumnList + ",[UpdatedOn]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[UpdatedOn] = " + Value;

            Value = "1";
            ColumnList = ColumnList + ",[IsActive]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[IsActive] = " + Value;

            Value = Utils.valNull(Record.CostAllocation.ToString(), true);
            ColumnList = ColumnList + ",[CostAllocation]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[CostAllocation] = " + Value;
            ValuesListAudit = ValuesListAudit + " and [CostAllocation] = " + Value;

            Value = Utils.valNull(Record.ItemCount.ToString(), true);
            ColumnList = ColumnList + ",[ItemCount]";
            ValuesList = ValuesList + "," + Value;
            ColumnListAudit = ColumnListAudit + "," + "[ItemCount] = " + Value;
            ValuesListAudit = ValuesListAudit + " and [ItemCount] = " + Value;

            // Substring(1) drops the leading comma and Substring(5) drops the leading " and ". For
            // example, if JobFK gives 7 and Developer 3, ValuesListAudit begins " and [JobFK] = 7
            // and [Developer] = 3" and becomes "[JobFK] = 7 and [Developer] = 3". The Replace
            // lowercases NULL in that list only.
            SqlDataReader dr = await Utils.I("JobSoftwareDevelopmentFees", ColumnList.Substring(1), ValuesList.Substring(1), ColumnListAudit.Substring(1), ValuesListAudit.Substring(5).Replace("NULL", "null"));

            return DTO.JobSoftwareDevelopmentFees(dr);
        }

        /// <summary>
        /// The list may hold zero, one or more rows; callers such as the record overload decide
        /// what the count means.
        /// </summary>
        public static async Task<List<JobLegalFees>> JobLegalFees(int EntryID)
        {
            return DTO.JobLegalFees(await Utils.V("SELECT * FROM [dbo].[tbJobLegalFees] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
