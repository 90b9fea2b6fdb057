/*
 * Reads tbWsUbaAccountStmt rows in several filtered and paged forms, guards edits of one of those
 * rows, and creates WsUbaAccountStmtTrans rows. WsUbaAccountStmt(WsUbaAccountStmt) reloads the row
 * through the parameterized WsUbaAccountStmt(int) query, applies row-version and cross-user rules,
 * and returns the stored row without writing anything. C validates with
 * BusinessLogic.ValidateBeforePost and builds parallel column, value and condition strings for
 * Utils.I. Each read hands the reader from Utils.V or Utils.I to DTO.WsUbaAccountStmt or
 * DTO.WsUbaAccountStmtTrans.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ============================================================================
        // WsUbaAccountStmt
        // ============================================================================
        public static async Task<WsUbaAccountStmt> WsUbaAccountStmt(WsUbaAccountStmt crud)
        {
            // Reloads by EntryID and requires exactly one row. Otherwise the message is the name
            // joined directly to 'Update fail', giving 'WsUbaAccountStmtUpdate fail'.
            List<WsUbaAccountStmt> tmp = await CRUD.WsUbaAccountStmt(crud.EntryID);

            if (tmp == null || tmp.Count != 1)
                throw new Exception(nameof(WsUbaAccountStmt) + "Update fail");

            var oldRec = tmp[0];

            // A SysRowVersion that differs from the caller's copy means the row was saved since it
            // was loaded, so the edit is refused.
            if (oldRec.SysRowVersion != crud.SysRowVersion)
                throw new Exception("record changed by another user");

            // Cross-user rules run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; otherwise the stored row is returned.
            if (crud.UpdatedBy.HasValue && oldRec.CreatedBy.HasValue &&
                oldRec.CreatedBy.Value != crud.UpdatedBy.Value)
            {
                // Any dbo.config row for the editor with config 'NotAllowedToEditCompleted'
                // returns the stored row at once, skipping the supervisor check.
                var lComp = await DTO.Config("select * from dbo.config where userid=" + crud.UpdatedBy.Value.ToString() + " and config='NotAllowedToEditCompleted'");
                if (lComp != null && lComp.Count > 0)
                    return oldRec;

                // Looks up a userdata row for the session's user and session id, using the text
                // null as the default when either is absent. The row's companyid must equal the
                // creator id, and its navid and activityid must be 1.
                var lUser = await DTO.UserData("select * from dbo.userdata where entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and sessionid = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " and companyid= " + oldRec.CreatedBy.Value.ToString() + " and navid=" + 1.ToString() + " and activityid= " + 1.ToString());
                // Without an active, not deleted match, the supervisor check is skipped and the
                // row is returned.
                if (lUser != null && lUser.Count > 0 && lUser[0].IsActive && !lUser[0].IsDeleted)
                {
                    // Reads the rolenameid of a 'Supervisor' config tied to a role the editor
                    // holds in the creator's company.
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select config.rolenameid from dbo.role inner join dbo.config on role.configid=config.entryid inner join dbo.user_roles on user_roles.roleid=role.entryid where user_roles.userid=" + crud.UpdatedBy.Value.ToString() + " and role.companyid=" + oldRec.CreatedBy.Value.ToString() + " and config.config='Supervisor'", false, "", "");
                    // No table, no row, or a first cell of '0' refuses the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception( "You can't edit a record this company, please contact your supervisor!");
                    }
                    dt = null;
                }
                lComp = null;
                lUser = null;
            }

            return oldRec;
        }
        public static async Task<List<WsUbaAccountStmt>> GetAllWsUbaAccountStmt()
        {
            // Empty filter with the default page number and page size from Utils.
            SqlDataReader lReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsUbaAccountStmt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsUbaAccountStmt(lReader);
        }
        /// <summary>
        /// Each argument is either the text null in any letter case, which becomes an IS NULL test,
        /// or a value that must pass its own check. accountnumber must parse as an int,
        /// transpartybankaccountnumber may be at most 50 characters, and transdatetime must parse
        /// as a DateTime under the current culture. A null argument throws NullReferenceException
        /// at ToLower.
        /// </summary>
        public static async Task<List<WsUbaAccountStmt>> GetWsUbaAccountStmt_filtered(string accountnumber, string transpartybankaccountnumber, string transdatetime)
        {
            if (accountnumber.ToLower() != "null" && !int.TryParse(accountnumber, out var i))
            {
                throw new Exception("accountnumber: numeric expected");
            }
            if (transpartybankaccountnumber.ToLower() != "null" && transpartybankaccountnumber.Length > 50)
            {
                throw new Exception("transpartybankaccountnumber max length 50");
            }
            if (transdatetime.ToLower() != "null" && !DateTime.TryParse(transdatetime, out var dt))
            {
                throw new Exception("transdatetime: date expected");
            }

            // The original strings, not the parsed values, go into the query, with non-null text
            // values passed through Utils.SingleQuotesExceptNull. For ('123', 'NULL', 'null') the
            // condition reads AccountNumber=123 and TransPartyBankAccountNumber IS NULL and
            // TranDateTime IS NULL.
            SqlDataReader lReader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbWsUbaAccountStmt WHERE AccountNumber" + (accountnumber.ToLower() == "null" ? " IS NULL" : "=" + accountnumber) + " and TransPartyBankAccountNumber" + (transpartybankaccountnumber.ToLower() == "null" ? " IS NULL" : "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(transpartybankaccountnumber)) + " and TranDateTime" + (transdatetime.ToLower() == "null" ? " IS NULL" : "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(transdatetime)));
            return DTO.WsUbaAccountStmt(lReader);
        }
        public static async Task<List<WsUbaAccountStmt>> GetWsUbaAccountStmt(string filter, int startRowIndex, int pageSize)
        {
            // startRowIndex and pageSize go to ALL as its second and third arguments, the slots
            // the other overloads fill with a page number and page size.
            SqlDataReader lReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsUbaAccountStmt.ALL(filter, startRowIndex, pageSize));
            return DTO.WsUbaAccountStmt(lReader);
        }
        public static async Task<List<WsUbaAccountStmt>> GetWsUbaAccountStmt(string filter, string fieldName, int fieldValue, int startRowIndex, int pageSize)
        {
            // fieldName must pass IsColumnName, or an ArgumentException naming the parameter is
            // thrown. The int value is appended in invariant culture as ' AND fieldName=value',
            // for example ' AND AccountNumber=7'.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader lReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsUbaAccountStmt.ALL(filter, startRowIndex, pageSize) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUbaAccountStmt(lReader);
        }
        public static async Task<List<WsUbaAccountStmt>> GetWsUbaAccountStmt(string filter, int startRowIndex, int pageSize, string suffix)
        {
            // suffix must pass IsFilterCondition and is appended with no separator, so it has to
            // start with its own space and keyword.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader lReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsUbaAccountStmt.ALL(filter, startRowIndex, pageSize) + suffix);
            return DTO.WsUbaAccountStmt(lReader);
        }
        public static async Task<List<WsUbaAccountStmt>> GetWsUbaAccountStmtByWsUbaAccountStmtFK(int WsUbaAccountStmtFK)
        {
            // Selects every row of tbWsUbaAccountStmt, aliased WsUbaAccountStmt, whose
            // WsUbaAccountStmtFK equals the given id, with no paging.
            SqlDataReader lReader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbWsUbaAccountStmt WsUbaAccountStmt WHERE WsUbaAccountStmt.WsUbaAccountStmtFK=" + WsUbaAccountStmtFK.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUbaAccountStmt(lReader);
        }
        // ============================================================================
        // WsUbaAccountStmtTrans
        // ============================================================================
        public static async Task<List<WsUbaAccountStmtTrans>> C(WsUbaAccountStmtTrans Input)
        {
            // Create path for WsUbaAccountStmtTrans: validates with CrudAction.Create before any
            // string is built.
            await BusinessLogic.ValidateBeforePost(Input, Utils.CrudAction.Create);
            
            // lFields, lValues and lIgnoredFields gain one entry per column in the same order, 26
            // columns in all. lIgnoredValues gains ' and column=value' only for
            // WsUbaAccountStmtFK, RefNumber, DatePosted, DrAmount, CrAmount, TransactionType,
            // DrBalanceAfterTransaction, CrBalanceAfterTransaction, BankUniqueID and
            // TransPartyBankAccountFK, so those ten form the match condition passed to Utils.I. A
            // new column has to be appended to every list it belongs in, at the same position.
            string lFields = "", lIgnoredValues = "", lValue = "", lValues = "", lIgnoredFields = "";
        
            lValue = Utils.valNull(Input.WsUbaAccountStmtFK.ToString(CultureInfo.InvariantCulture), true); lIgnoredValues = lIgnoredValues + " and WsUbaAccountStmtFK=" + lValue; lValues = lValues + ", " + lValue; lFields += ", WsUbaAccountStmtFK"; lIgnoredFields = lIgnoredFields + ", WsUbaAccountStmtFK=" + lValue;
            lValue = Utils.valNull(Input.RefNumber); lIgnoredValues = lIgnoredValues + " and RefNumber=" + lValue; lValues = lValues + ", " + lValue; lFields += ", RefNumber"; lIgnoredFields = lIgnoredFields + ", RefNumber=" + lValue;
            lValue = Utils.valNull(Utils.ToDateString(Input.DatePosted)); lIgnoredValues = lIgnoredValues + " and DatePosted=" + lValue; lValues = lValues + ", " + lValue; lFields += ", DatePosted"; lIgnoredFields = lIgnoredFields + ", DatePosted=" + lValue;
            lValue = Utils.valNull(Utils.ToDateString(Input.TranDateTime)); lValues = lValues + ", " + lValue; lFields += ", TranDateTime"; lIgnoredFields = lIgnoredFields + ", TranDateTime=" + lValue;
            lValue = Utils.valNull(Utils.ToDateString(Input.ValueDate)); lValues = lValues + ", " + lValue; lFields += ", ValueDate"; lIgnoredFields = lIgnoredFields + ", ValueDate=" + lValue;
            // A null amount becomes an empty string before valNull, so the ?. chain never passes
            // null on; the two balance fields below follow the same pattern.
            lValue = Utils.valNull(Input.DrAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); lIgnoredValues = lIgnoredValues + " and DrAmount=" + lValue; lValues = lValues + ", " + lValue; lFields += ", DrAmount"; lIgnoredFields = lIgnoredFields + ", DrAmount=" + lValue;
            lValue = Utils.valNull(Input.CrAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true); lIgnoredValues = lIgnoredValues + " and CrAmount=" + lValue; lValues = lValues + ", " + lValue; lFields += ", CrAmount"; lIgnoredFields = lIgnoredFields + ", CrAmount=" + lValue;
            lValue = Utils.valNull(Input.Narration); lValues = lValues + ", " + lValue; lFields += ", Narration"; lIgnoredFields = lIgnoredFields + ", Narration=" + lValue;
            lValue = Utils.valNull(Input.TransactionType); lIgnoredValues = lIgnoredValues + " and TransactionType=" + lValue; lValues = lValues + ", " + lValue; lFields += ", TransactionType"; lIgnoredFields = lIgnoredFields + ", TransactionType=" + lValue;
            lValue = Utils.valNull(Input.DrBalanceAfterTransaction?.ToString(CultureInfo.InvariantCulture) ?? "", true); lIgnoredValues = lIgnoredValues + " and DrBalanceAfterTransaction=" + lValue; lValues = lValues + ", " + lValue; lFields += ", DrBalanceAfterTransaction"; lIgnoredFields = lIgnoredFields + ", DrBalanceAfterTransaction=" + lValue;
            lValue = Utils.valNull(Input.CrBalanceAfterTransaction?.ToString(CultureInfo.InvariantCulture) ?? "", true); lIgnoredValues = lIgnoredValues + " and CrBalanceAfterTransaction=" + lValue; lValues = lValues + ", " + lValue; lFields += ", CrBalanceAfterTransaction"; lIgnoredFields = lIgnoredFields + ", CrBalanceAfterTransaction=" + lValue;
            lValue = Utils.valNull(Input.Id.ToString(), true); lValues = lValues + ", " + lValue; lFields += ", Id"; lIgnoredFields = lIgnoredFields + ", Id=" + lValue;
            lValue = Utils.valNull(Input.PartTranType); lValues = lValues + ", " + lValue; lFields += ", PartTranType"; lIgnoredFields = lIgnoredFields + ", PartTranType=" + lValue;
            lValue = Utils.valNull(Input.TranSnum.ToString(), true); lValues = lValues + ", " + lValue; lFields += ", TranSnum"; lIgnoredFields = lIgnoredFields + ", TranSnum=" + lValue;
            lValue = Utils.valNull(Input.TranSubType); lValues = lValues + ", " + lValue; lFields += ", TranSubType"; lIgnoredFields = lIgnoredFields + ", TranSubType=" + lValue;
            lValue = Utils.valNull(Input.TransPartyBankSortcode); lValues = lValues + ", " + lValue; lFields += ", TransPartyBankSortcode"; lIgnoredFields = lIgnoredFields + ", TransPartyBankSortcode=" + lValue;
            lValue = Utils.valNull(Input.TransPartyBankAccountNumber); lValues = lValues + ", " + lValue; lFields += ", TransPartyBankAccountNumber"; lIgnoredFields = lIgnoredFields + ", TransPartyBankAccountNumber=" + lValue;
            lValue = Utils.valNull(Input.TransPartyEmailCsv); lValues = lValues + ", " + lValue; lFields += ", TransPartyEmailCsv"; lIgnoredFields = lIgnoredFields + ", TransPartyEmailCsv=" + lValue;
            lValue = Utils.valNull(Input.TransPartyPhoneCsv); lValues = lValues + ", " + lValue; lFields += ", TransPartyPhoneCsv"; lIgnoredFields = lIgnoredFields + ", TransPartyPhoneCsv=" + lValue;
            lValue = Utils.valNull(Input.BankUniqueID); lIgnoredValues = lIgnoredValues + " and BankUniqueID=" + lValue; lValues = lValues + ", " + lValue; lFields += ", BankUniqueID"; lIgnoredFields = lIgnoredFields + ", BankUniqueID=" + lValue;
            lValue = Utils.valNull(Input.TransPartyBankAccountFK.ToString(), true); lIgnoredValues = lIgnoredValues + " and TransPartyBankAccountFK=" + lValue; lValues = lValues + ", " + lValue; lFields += ", TransPartyBankAccountFK"; lIgnoredFields = lIgnoredFields + ", TransPartyBankAccountFK=" + lValue;
            lValue = Utils.valNull(Input.CreatedBy.ToString(), true); lValues = lValues + ", " + lValue; lFields += ", CreatedBy"; lIgnoredFields = lIgnoredFields + ", CreatedBy=" + lValue;
            lValue = Utils.valNull(Utils.ToDateString(Input.CreatedOn)); lValues = lValues + ", " + lValue; lFields += ", CreatedOn"; lIgnoredFields = lIgnoredFields + ", CreatedOn=" + lValue;
            // The last three columns ignore the input: IsDeleted and IsActive are written as null
            // and IsCompleted as 0.
            lValue = "null"; lValues = lValues + ", " + lValue; lFields += ", IsDeleted"; lIgnoredFields = lIgnoredFields + ", IsDeleted=" + lValue;
            lValue = "null"; lValues = lValues + ", " + lValue; lFields += ", IsActive"; lIgnoredFields = lIgnoredFields + ", IsActive=" + lValue;
            lValue = "0"; lValues = lValues + ", " + lValue; lFields += ", IsCompleted"; lIgnoredFields = lIgnoredFields + ", IsCompleted=" + lValue;

            // Substring(2) drops the leading ', ' of the three comma lists, and Substring(5) drops
            // the leading ' and ' of the condition string.
            var lReader = await Utils.I("WsUbaAccountStmtTrans", lFields.Substring(2), lValues.Substring(2), lIgnoredFields.Substring(2), lIgnoredValues.Substring(5).Replace("NULL,", "0,"));
            return DTO.WsUbaAccountStmtTrans(lReader);
        }

        public static async Task<List<WsUbaAccountStmt>> WsUbaAccountStmt(int EntryID)
        {
            // Unlike the other reads here, EntryID reaches the query as the SqlParameter @EntryID
            // rather than as text. WsUbaAccountStmt(WsUbaAccountStmt) depends on this overload to
            // reload one row.
            return DTO.WsUbaAccountStmt(await Utils.V("SELECT * FROM [dbo].[tbWsUbaAccountStmt] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
