/*
 * Reads JobAdvancePayment rows, checks whether one may be edited, and inserts JobContractPayment
 * rows. The read overloads build query text for Utils.V and map the reader with
 * DTO.JobAdvancePayment. Edit performs no write: it confirms a single stored row, a matching
 * SysRowVersion and cross-user permission, then returns the stored row. Create builds four
 * parallel strings from the new payment and passes them, with a stored procedure name, to Utils.I.
 */
using System; 
using System.Collections.Generic; 
using System.Data.SqlClient; 
using System.Globalization; 
using System.Linq; 
using System.Web.Mvc; 
using System.Web.Routing; 
using static System.Convert; 
using System.Threading.Tasks; 
using System.Net.Http; 
using Newtonsoft.Json; 
using System.Web; 
using static ErpWeb.Services.MyCode.Utils; 
using ErpWeb.Services.MyCode; 
namespace ErpWeb.Services.Models 
{ 
    public partial class CRUD 
    { 
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment() 
        { 
            // Default page with an empty filter.
            return (DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobAdvancePayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))); 
        } 
 
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment(int EntryID) 
        { 
            // For EntryID 7 the query is "SELECT * FROM JobAdvancePayment WHERE EntryID = 7".
            return (DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V(("SELECT * FROM JobAdvancePayment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))))); 
        } 
 
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment(string JobFK, string JobHeadFK, string CreatedOn, string CreatedBy, string UpdatedBy) 
        { 
            // The same iValue and dateValue receive every parse result. They are only out targets,
            // and the parsed numbers are discarded.
            int iValue; 
            DateTime dateValue; 
            // Each argument must be the word "null" in any case, or parseable. An empty string is
            // not "null" and fails TryParse, so it throws, and a null argument throws at ToLower.
            if ((JobFK.ToLower() != "null") && !int.TryParse(JobFK, out iValue)) 
            { 
                throw new Exception("Invalid value for JobFK. Please check your Job Fields for more Guide"); 
            } 
            if ((JobHeadFK.ToLower() != "null") && !int.TryParse(JobHeadFK, out iValue)) 
            { 
                throw new Exception("Invalid value for JobHeadFK. Please check your Job Fields for more Guide"); 
            } 
            // DateTime.TryParse uses the current thread culture, so which CreatedOn texts are
            // accepted depends on that culture.
            if ((CreatedOn.ToLower() != "null") && !DateTime.TryParse(CreatedOn, out dateValue)) 
            { 
                throw new Exception("Invalid value for CreatedOn. Please check your Job Fields for more Guide"); 
            } 
            if ((CreatedBy.ToLower() != "null") && !int.TryParse(CreatedBy, out iValue)) 
            { 
                throw new Exception("Invalid value for CreatedBy. Please check your Job Fields for more Guide"); 
            } 
            if ((UpdatedBy.ToLower() != "null") && !int.TryParse(UpdatedBy, out iValue)) 
            { 
                throw new Exception("Invalid value for UpdatedBy. Please check your Job Fields for more Guide"); 
            } 
            // All five conditions are joined with AND, and "null" becomes IS NULL. For JobFK "3"
            // and JobHeadFK "null" the text starts "JobFK = 3 AND JobHeadFK IS NULL", and
            // CreatedOn passes through SingleQuotesExceptNull.
            return (DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V(("SELECT * FROM JobAdvancePayment WHERE JobFK" + (JobFK.ToLower() == "null" ? " IS NULL" : " = " + JobFK) + " AND JobHeadFK" + (JobHeadFK.ToLower() == "null" ? " IS NULL" : " = " + JobHeadFK) + " AND CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CreatedOn)) + " AND CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : " = " + CreatedBy) + " AND UpdatedBy" + (UpdatedBy.ToLower() == "null" ? " IS NULL" : " = " + UpdatedBy) + "")))); 
        } 
 
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment(string Filter, int Page = 1, int PageSize = 25) 
        { 
            // Page and PageSize default to 1 and 25 when omitted.
            return (DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.JobAdvancePayment.ALL(Filter, Page, PageSize)))); 
        } 
 
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment(string Filter, string OrderBy, int EntryID, int Page, int PageSize) 
        { 
            // OrderBy may contain only letters, digits, spaces, underscores, commas, periods and
            // square brackets. "Amount DESC, [EntryID]" passes, "a(b)" throws at the parenthesis,
            // and null skips the check.
            if ((OrderBy != null) && OrderBy.Any(ch => !char.IsLetterOrDigit(ch) && (" _,.[]".IndexOf(ch) < 0))) 
            { 
                throw new Exception("Invalid value for OrderBy. Please check your Job Fields for more Guide"); 
            } 
            // For OrderBy "Amount" and EntryID 5 the query ends " ORDER BY Amount 5".
            return (DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V((ErpWeb.Services.Models.JobAdvancePayment.ALL(Filter, Page, PageSize) + " ORDER BY " + OrderBy + " " + EntryID.ToString(CultureInfo.InvariantCulture))))); 
        } 
 
        public static async Task<List<JobAdvancePayment>> JobAdvancePayment(string Filter, int EntryID, int MaxResult, string OrderBy) 
        { 
            // Two checks apply in sequence: IsFilterCondition first, then the character whitelist.
            // A null OrderBy reaches the whitelist only if IsFilterCondition accepts it.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            if ((OrderBy != null) && OrderBy.Any(ch => !char.IsLetterOrDigit(ch) && (" _,.[]".IndexOf(ch) < 0))) 
            { 
                throw new Exception("Invalid value for OrderBy. Please check your Job Fields for more Guide"); 
            } 
            // EntryID and MaxResult go into the positions that ALL uses elsewhere for page number
            // and page size, and OrderBy is appended with no separator.
            return (DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V((ErpWeb.Services.Models.JobAdvancePayment.ALL(Filter, EntryID, MaxResult) + OrderBy)))); 
        } 
 
        public static async Task<JobAdvancePayment> Edit(JobAdvancePayment JobAdvancePayment) 
        { 
            // Exactly one stored row must exist for the EntryID; none or several throw the same
            // 501 message.
            var ExistingRecs = (await CRUD.JobAdvancePayment(JobAdvancePayment.EntryID)); 
            if ((ExistingRecs == null) || (ExistingRecs.Count != 1)) 
            { 
                throw new Exception("501: Requested JobAdvancePayment either existing in multiple copy or does not exist, Please contact your administrator for help"); 
            } 
            var existing = ExistingRecs[0]; 
            // A SysRowVersion mismatch means the row was saved after the caller's read, and the
            // edit is refused.
            if (existing.SysRowVersion != JobAdvancePayment.SysRowVersion) 
            { 
                throw new Exception("501: POST back data is missing/not equal existing for JobAdvancePayment table, Please refresh the page and try again"); 
            } 
            // The permission path runs only when an updater is set, the row has a creator, and
            // they differ.
            if ((JobAdvancePayment.UpdatedBy.HasValue && existing.CreatedBy.HasValue) && (existing.CreatedBy.Value != JobAdvancePayment.UpdatedBy.Value)) 
            { 
                // Any Employee row found for the updater returns the stored row immediately,
                // skipping the remaining checks.
                var listEmp = (await DTO.Config("SELECT TOP 1 NTLogin FROM Employee WHERE EntryID = " + JobAdvancePayment.UpdatedBy.Value.ToString() + "")); 
                if (listEmp != null && listEmp.Count > 0) 
                { 
                    return (existing); 
                } 
                // Session values default to the text "null", and the session ID is passed through
                // SingleQuotesExceptNull. The creator's ID and a page and page size of 1 are sent
                // as named parameters.
                var listUser = (await DTO.UserData(("EXEC sp_User_List " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @View = 'UserLogs', @EntryID = " + existing.CreatedBy.Value.ToString() + ", @Page = " + 1.ToString() + ", @PageSize = " + 1.ToString()))); 
                if (((listUser != null) && (listUser.Count > 0)) && listUser[0].IsActive && !listUser[0].IsDeleted) 
                { 
                    // Reads the USPR00385 preference for the (updater, creator) pair, but only
                    // when the creator's record is active and not deleted.
                    var TblPrefs = (await ErpWeb.Services.MyCode.Utils.GetDTAsync(("SELECT Preferences FROM UserPreferenceMaster WHERE Code = 'USPR00385' AND EmpFK = " + JobAdvancePayment.UpdatedBy.Value.ToString() + " AND UserFK = " + existing.CreatedBy.Value.ToString() + ""))); 
                    // Access is refused when there is no preference row or its first value is "0".
                    // Otherwise the stored row is returned.
                    if (((TblPrefs == null) || (TblPrefs.Rows.Count == 0)) || (TblPrefs.Rows[0][0].ToString() == "0")) 
                    { 
                        throw new Exception("501: Access denied because you do not have full access to process this record, check with your administrator for help"); 
                    } 
                } 
            } 
            return (existing); 
        } 
 
        public static async Task<List<JobContractPayment>> Create(JobContractPayment NewJobContractPayment) 
        { 
            // Validation runs before any string is built; a rejected payment never reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(NewJobContractPayment, ErpWeb.Services.MyCode.Utils.CrudAction.Create); 
            var sqlFlds = ""; 
            var sqlVals = ""; 
            var sqlParameters = ""; 
            var sqlParaValues = ""; 
            var Val = ""; 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.JobFK.ToString(CultureInfo.InvariantCulture), true); 
            // sqlFlds collects " AND col = value" conditions only for JobFK, CurrencyFK,
            // TransDate, CostAllocation and ItemCount. The other columns appear only in the three
            // list strings.
            sqlFlds = (sqlFlds + " AND JobFK = " + Val); 
            // sqlVals, sqlParameters and sqlParaValues are kept in step: the nth entry of each
            // describes the same column. Any added column must be appended to all three at the
            // same point.
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @JobFK"); 
            sqlParaValues = (sqlParaValues + "," + " @JobFK:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.ContractAwardMilestoneFK.ToString(CultureInfo.InvariantCulture), true); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @ContractAwardMilestoneFK"); 
            sqlParaValues = (sqlParaValues + "," + " @ContractAwardMilestoneFK:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.Amount.ToString(CultureInfo.InvariantCulture), true); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @Amount"); 
            sqlParaValues = (sqlParaValues + "," + " @Amount:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.CurrencyFK.ToString(), true); 
            sqlFlds = (sqlFlds + " AND CurrencyFK = " + Val); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @CurrencyFK"); 
            sqlParaValues = (sqlParaValues + "," + " @CurrencyFK:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NewJobContractPayment.TransDate)); 
            sqlFlds = (sqlFlds + " AND TransDate = " + Val); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @TransDate"); 
            sqlParaValues = (sqlParaValues + "," + " @TransDate:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.Reference); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @Reference"); 
            sqlParaValues = (sqlParaValues + "," + " @Reference:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.Notes); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @Notes"); 
            sqlParaValues = (sqlParaValues + "," + " @Notes:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.CreatedBy.ToString(), true); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @CreatedBy"); 
            sqlParaValues = (sqlParaValues + "," + " @CreatedBy:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NewJobContractPayment.CreatedOn)); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @CreatedOn"); 
            sqlParaValues = (sqlParaValues + "," + " @CreatedOn:" + Val); 
            // UpdatedBy, UpdatedOn and IsSys are fixed to null, null and 0 on insert, whatever the
            // payment object holds.
            Val = "null"; 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @UpdatedBy"); 
            sqlParaValues = (sqlParaValues + "," + " @UpdatedBy:" + Val); 
            Val = "null"; 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @UpdatedOn"); 
            sqlParaValues = (sqlParaValues + "," + " @UpdatedOn:" + Val); 
            Val = "0"; 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @IsSys"); 
            sqlParaValues = (sqlParaValues + "," + " @IsSys:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.CostAllocation.ToString(), true); 
            sqlFlds = (sqlFlds + " AND CostAllocation = " + Val); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @CostAllocation"); 
            sqlParaValues = (sqlParaValues + "," + " @CostAllocation:" + Val); 
            Val = ErpWeb.Services.MyCode.Utils.valNull(NewJobContractPayment.ItemCount.ToString(), true); 
            sqlFlds = (sqlFlds + " AND ItemCount = " + Val); 
            sqlVals = (sqlVals + ", " + Val); 
            sqlParameters = (sqlParameters + ", @ItemCount"); 
            sqlParaValues = (sqlParaValues + "," + " @ItemCount:" + Val); 
            // Substring(2) strips the leading ", " from each list, so ", @JobFK:3,
            // @ContractAwardMilestoneFK:…" becomes "@JobFK:3, @ContractAwardMilestoneFK:…".
            // Substring(5) strips " AND " from the conditions, and the inserted rows come back
            // mapped by DTO.JobContractPayment.
            return (DTO.JobContractPayment(await ErpWeb.Services.MyCode.Utils.I(("sp_JobContractPayment_Insert"), sqlParameters.Substring(2), sqlVals.Substring(2), sqlParaValues.Substring(2), sqlFlds.Substring(5).Replace(", @", ",@")))); 
        } 
    } 
} 
