/*
 * Reads, filters and deletes InvoicePaymentInstruction records for the partial CRUD class. Each
 * method builds SQL text, hands it to Utils.V and converts the result with
 * DTO.InvoicePaymentInstruction. The list overloads start from the text returned by
 * InvoicePaymentInstruction.ALL and append paging, a checked filter or a checked column condition,
 * while the EntryID overload writes its own single-record select. Delete runs
 * BusinessLogic.ValidateBeforePost first, then InvoicePaymentInstructionCheck, and only then
 * Utils.M. That check reloads the record through the EntryID overload, compares row versions and,
 * for an updater who is not the creator, checks config and reporting relationships.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Same as the paged overload with an empty CR and the default page number and size from
        /// Utils.
        /// </summary>
        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction()
        {
            return DTO.InvoicePaymentInstruction(await Utils.V(ErpWeb.Services.Models.InvoicePaymentInstruction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(int EntryID)
        {
            // ID and code columns come back as text via format(...,'g','en_gb'), dates as fixed
            // patterns such as 'dd-MMM-yyyy HH:mm'. XRow counts rows whose EntryID is not greater
            // than this one and TRow counts all rows, both without the ISDeleted condition. HasLC
            // is 1 when LCEntryID is set. Deleted rows are excluded, so
            // InvoicePaymentInstructionCheck treats them as not found; EntryID 42 ends the text
            // with 'EntryID=42'.
            return DTO.InvoicePaymentInstruction(await Utils.V(@"select
(select count(*) from InvoicePaymentInstruction x where x.EntryID <= InvoicePaymentInstruction.EntryID) as XRow,
(select count(*) from InvoicePaymentInstruction) as TRow,
format(InvoicePaymentInstruction.EntryID,'g','en_gb')EntryID,
--isnull(CONVERT(nvarchar(19), InvoicePaymentInstruction.AdvicedDate, 121),'')as zAdvicedDate,
--format(InvoicePaymentInstruction.AdvicedDate,'dd-MMM-yyyy hh:mm','en_gb')as AdvicedDate,
--CONVERT(nvarchar(19), InvoicePaymentInstruction.AdvicedDate, 121)as zAdvicedDate,
format(InvoicePaymentInstruction.AdvicedDate, 'dd-MMM-yyyy HH:mm', 'en_US') as AdvicedDate,
InvoicePaymentInstruction.DocFileLoc,
InvoicePaymentInstruction.AdvicedAmount,
InvoicePaymentInstruction.[Description],
format(InvoicePaymentInstruction.IPPaymentMethodCode,'g','en_gb')IPPaymentMethodCode,
InvoicePaymentInstruction.IPPaymentMethodName,
format(InvoicePaymentInstruction.CompanyEntryID,'g','en_gb')CompanyEntryID,
InvoicePaymentInstruction.CompanyName,
InvoicePaymentInstruction.CompanyCode,
format(InvoicePaymentInstruction.ProjectEntryID,'g','en_gb')ProjectEntryID,
InvoicePaymentInstruction.ProjectName,
InvoicePaymentInstruction.ProjectCode,
format(InvoicePaymentInstruction.ExpenseEntryID,'g','en_gb')ExpenseEntryID,
InvoicePaymentInstruction.ExpenseName,
InvoicePaymentInstruction.ExpenseCode,
format(InvoicePaymentInstruction.BankEntryID,'g','en_gb')BankEntryID,
InvoicePaymentInstruction.BankID,
InvoicePaymentInstruction.BankName,
InvoicePaymentInstruction.BankCode,
InvoicePaymentInstruction.BranchCode,
InvoicePaymentInstruction.BankAddress,
format(InvoicePaymentInstruction.BankAccountEntryID,'g','en_gb')BankAccountEntryID,
InvoicePaymentInstruction.BankAccountNo,
InvoicePaymentInstruction.BankAccountName,
InvoicePaymentInstruction.BankBranchAddress,
format(InvoicePaymentInstruction.CurrencyCode,'g','en_gb')CurrencyCode,
InvoicePaymentInstruction.CurrencyName,
format(InvoicePaymentInstruction.VATWithHoldingCatCode,'g','en_gb')VATWithHoldingCatCode,
InvoicePaymentInstruction.VATWithHoldingCatName,
InvoicePaymentInstruction.VATWithHoldingPerc,
format(InvoicePaymentInstruction.TaxWithHoldingCatCode,'g','en_gb')TaxWithHoldingCatCode,
InvoicePaymentInstruction.TaxWithHoldingCatName,
InvoicePaymentInstruction.TaxWithHoldingPerc,
format(InvoicePaymentInstruction.LCEntryID,'g','en_gb')LCEntryID,
InvoicePaymentInstruction.LCNumber,
(case when InvoicePaymentInstruction.LCEntryID is null then 0 else 1 end) as HasLC,
format(InvoicePaymentInstruction.CreatedBy,'g','en_gb')CreatedBy,
format(InvoicePaymentInstruction.CreatedAt,'dd-MMM-yyyy HH:mm:ss','en_US') as CreatedAt,
format(InvoicePaymentInstruction.UpdatedBy,'g','en_gb')UpdatedBy,
format(InvoicePaymentInstruction.UpdatedAt,'dd-MMM-yyyy HH:mm:ss','en_US') as UpdatedAt,
format(InvoicePaymentInstruction.SysRowVersion,'g','en_gb')SysRowVersion
FROM InvoicePaymentInstruction
where InvoicePaymentInstruction.ISDeleted = 0 and 
InvoicePaymentInstruction.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(string CR = "", int PageN = 1, int Size = 25)
        {
            return DTO.InvoicePaymentInstruction(await Utils.V(ErpWeb.Services.Models.InvoicePaymentInstruction.ALL(CR, PageN, Size)));
        }
        
        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(string CompanyEntryID, string ProjectEntryID, string ExpenseEntryID, string CurrencyCode, string AdvicedDate)
        {
            // Each ID must be the word null in any letter case or parse as an int, else a named
            // exception is thrown; a null string throws NullReferenceException at ToLower. The
            // original string, not the parsed number, goes into the command.
            if (CompanyEntryID.ToLower() != "null" && !int.TryParse(CompanyEntryID, out int pInt))
                throw new Exception("InvalidCompanyEntryID");
            if (ProjectEntryID.ToLower() != "null" && !int.TryParse(ProjectEntryID, out pInt))
                throw new Exception("InvalidProjectEntryID");
            if (ExpenseEntryID.ToLower() != "null" && !int.TryParse(ExpenseEntryID, out pInt))
                throw new Exception("InvalidExpenseEntryID");
            if (CurrencyCode.ToLower() != "null" && !int.TryParse(CurrencyCode, out pInt))
                throw new Exception("InvalidCurrencyCode");
            // The date is checked with DateTime.TryParse, which follows the current culture, and
            // is then wrapped by Utils.SingleQuotesExceptNull instead of being concatenated bare
            // like the IDs.
            if (AdvicedDate.ToLower() != "null" && !DateTime.TryParse(AdvicedDate, out DateTime pDate))
                throw new Exception("InvalidAdvicedDate");
            // Arguments go in positional order: company, project, expense, currency, date. For
            // "5", "null", "7", "1" the text starts 'exec InvoicePaymentInstructionFilter 5, null,
            // 7, 1, ', so the word null reaches SQL as a NULL argument.
            return DTO.InvoicePaymentInstruction(await Utils.V("exec InvoicePaymentInstructionFilter " + CompanyEntryID + ", " + ProjectEntryID + ", " + ExpenseEntryID + ", " + CurrencyCode + ", " + Utils.SingleQuotesExceptNull(AdvicedDate)));
        }

        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(string CR = "", int PageN = 1, int Size = 25,string xSQL="")
        {
            // xSQL is appended directly after the ALL text, so anything IsFilterCondition rejects
            // is refused with 'Invalid filter'.
            if (!IsFilterCondition(xSQL)) throw new Exception("Invalid filter");
            return DTO.InvoicePaymentInstruction(await Utils.V(ErpWeb.Services.Models.InvoicePaymentInstruction.ALL(CR, PageN, Size)+xSQL));
        }
        
        public async static Task<List<InvoicePaymentInstruction>> InvoicePaymentInstruction(string CR, string FieldName, int FieldValue, int PageN, int Size)
        {
            // FieldName is written unquoted, so only names IsColumnName accepts are used.
            // CompanyEntryID and 3 append ' and CompanyEntryID=3'.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.InvoicePaymentInstruction(await Utils.V(ErpWeb.Services.Models.InvoicePaymentInstruction.ALL(CR, PageN, Size) + " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        private async static Task<InvoicePaymentInstruction> InvoicePaymentInstructionCheck(InvoicePaymentInstruction IPI)
        {
            // Anything but exactly one non-deleted stored row ends with ErrorSvrRecNotFound.
            var pRec = await InvoicePaymentInstruction(IPI.EntryID);
            if (pRec == null || pRec.Count != 1)
                throw new Exception("ErrorSvrRecNotFound");
            InvoicePaymentInstruction pValue = pRec[0];
            // A SysRowVersion different from the caller's copy means the row changed since it was
            // read.
            if (pValue.SysRowVersion != IPI.SysRowVersion)
                throw new Exception("ErrorSvrRowVerMis");
            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (IPI.UpdatedBy.HasValue && pValue.CreatedBy.HasValue && pValue.CreatedBy.Value != IPI.UpdatedBy.Value)
            {
                // Any Config row for the updater's ID allows the change at once.
                var configL = await DTO.Config("UserEntryID=" + IPI.UpdatedBy.Value.ToString());
                if (configL != null && configL.Count > 0)
                    return pValue;
                // Passes the session user ID, the quoted session ID, the creator's ID and two
                // literal 1 arguments. If no active, undeleted user comes back, the reporting
                // check is skipped and the record is returned.
                var ulist = await DTO.UserData("GetUserEntryIDFrom2 "
                     + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                     ",'" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                     "', " + pValue.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (ulist != null && ulist.Count > 0 && ulist[0].IsActive && ulist[0].IsDeleted == false)
                {
                    // isnull(max(...),'-1') makes the query return a row even with no match, so
                    // '-1' means no Users row was found for this updater and creator. That, an
                    // empty result or a null table is reported as ErrorSvrRowVerMis.
                    var dt = await Utils.GetDTAsync("select isnull(max(U.empcode),'-1')  fROM UX inner join Users U On U.UserEntryID = UX.UserEntryID where UX.empcode ='" + IPI.UpdatedBy.Value.ToString() + "' and replace( cast(U.reportingto as nvarchar),0,-1) ='" + pValue.CreatedBy.Value.ToString() + "'", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "-1")
                        throw new Exception("ErrorSvrRowVerMis");
                }
            }
            return pValue;
        }

        public async static Task<int> InvoicePaymentInstructionDelete(InvoicePaymentInstruction IPI)
        {
            string XMLSTR = "";
            string xmlNode = "";
            await BusinessLogic.ValidateBeforePost(IPI,Utils.CrudAction.Delete);
            XMLSTR = "";
            xmlNode = "";
            // Called for its exceptions on a missing row, version mismatch or refused permission;
            // its returned row is not used further.
            InvoicePaymentInstruction pValue = await InvoicePaymentInstructionCheck(IPI);
            xmlNode = IPI.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(xmlNode))
                xmlNode = "null";
            // Substring(5) drops the first ' and ' and Replace turns any later ones into commas.
            // EntryID 42 becomes 'EntryID=42'.
            XMLSTR = XMLSTR + " and EntryID=" + xmlNode;
            return await Utils.M("DeleteInvoicePaymentInstructions", XMLSTR.Substring(5).Replace(" and ", ","));
        }
    }    
}
