/*
 * Fetches rows linked to one bank account from several tables. Each query is keyed to this
 * instance's EntryID, read at call time. Thirteen of the sixteen methods follow the same path:
 * CRUD.IsFilterCondition checks an optional filter, the filter is rewritten into an extra AND
 * term, it is appended to a fixed select, and the DTO method for that row type runs it and returns
 * the collection. The other three return null at once. No state is kept between calls, so the
 * methods can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
     
        /// <summary>
        /// Returns this account's rows from tbHeritageAccountExchg. It matches on AccountExchgID,
        /// while every other query here matches on BankAccountID.
        /// </summary>
        public async Task<ICollection<WsSynenexBalance>> GetBalance(string param = "")
        {
            // The filter is checked before any rewriting. A null param ends in an exception,
            // either here or at the Trim call just below.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
             // A non-empty filter with no leading WHERE becomes an extra AND term, so "Amount > 0"
             // becomes " and Amount > 0". An empty or blank filter matches neither branch and is
             // appended unchanged, leaving only the account condition.
             if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                // The filter is trimmed and its first five characters, a leading WHERE in any
                // case, are cut off so it can follow the WHERE already in the query. "WHERE Amount
                // > 0" becomes " and  Amount > 0".
                param = " and " + param.Trim().Substring(5);
            }

            // No separator is needed before param, because a rewritten filter always starts with "
            // and ".
            var b = await DTO.WsSynenexBalance(@"select * from tbHeritageAccountExchg where AccountExchgID=" + this.EntryID.ToString() + param + "");
            return b;
        }


        /// <summary>
        /// Reads tbSalesRecpt rows for this account as WsHeritageAccountStmt. GetStatementTrans
        /// uses the same table and condition but maps the rows to WsHeritageAccountStmtTrans.
        /// </summary>
        public async Task<ICollection<WsHeritageAccountStmt>> GetStatement(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }
            // The space added before param only doubles the leading space of a rewritten filter,
            // so the SQL is unchanged in effect.
            var result = await DTO.WsHeritageAccountStmt(@"select * from tbSalesRecpt Where BankAccountID=" + this.EntryID.ToString() + " " + param + "");
            return result;
        }
        /// <summary>
        /// Uses the same table, account condition and filter rules as GetStatement, differing only
        /// in the DTO method and the row type returned.
        /// </summary>
        public async Task<ICollection<WsHeritageAccountStmtTrans>> GetStatementTrans(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsHeritageAccountStmtTrans(@"select * from tbSalesRecpt Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }


        /// <summary>
        /// Returns this account's tbSynenexAccountBalanceTrans rows, narrowed by the optional
        /// filter joined with AND.
        /// </summary>
        public async Task<ICollection<WsSynenexAccountBalanceTrans>> AccountBalanceTrans(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }


            var result = await DTO.WsSynenexAccountBalanceTrans(@"select * from tbSynenexAccountBalanceTrans Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;

        }
        /// <summary>
        /// Returns this account's tbSynenexCppMerchant rows. A filter such as "where X = 1" is
        /// reduced to " and  X = 1" before it is appended.
        /// </summary>
        public async Task<ICollection<WsSynenexCppMerchant>> GetSynenexCppMerchants(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }


            var result = await DTO.WsSynenexCppMerchant(@"select * from tbSynenexCppMerchant Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;

        }
        /// <summary>
        /// Returns this account's tbSynenexCppTrans rows. An empty filter returns every row for the
        /// account.
        /// </summary>
        public async Task<ICollection<WsSynenexCppTrans>> GetSynenexCppTrans(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexCppTrans(@"select * from tbSynenexCppTrans Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }


        public async Task<ICollection<WsSynenexFundTransfer>> GetSynenexFundTransfer(string param = "")
        {
            return null;
        }
        /// <summary>
        /// Reads tbSynenexFundTransfer for this account and returns the same row type that
        /// GetSynenexFundTransfer declares.
        /// </summary>
        public async Task<ICollection<WsSynenexFundTransfer>> GetSynenexFundTransReply(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexFundTransfer(@"select * from tbSynenexFundTransfer Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }

        public async Task<ICollection<WsSynenexUploadDocumentHdr>> GetSynenexBulkTransfer(string param = "")
        {
            return null;
        }
        /// <summary>
        /// Returns this account's tbSynenexUploadDocIn rows as WsSynenexUploadDocumentIn.
        /// </summary>
        public async Task<ICollection<WsSynenexUploadDocumentIn>> GetSynenexUploadReply(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");

            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexUploadDocumentIn(@"select * from tbSynenexUploadDocIn Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }

        public async Task<ICollection<WsSynenexUploadNewVendorsHdr>> GetSynenexUploadNewVendors(string param = "")
        {
            return null;
        }
        /// <summary>
        /// Returns this account's tbSynenexUploadNewVendorsIn rows. Like GetStatement, it puts a
        /// space before param, which does not change the query.
        /// </summary>
        public async Task<ICollection<WsSynenexUploadNewVendorsIn>> GetSynenexUploadNewVendorsIn(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexUploadNewVendorsIn(@"select * from tbSynenexUploadNewVendorsIn Where BankAccountID=" + this.EntryID.ToString() + " " + param + "");
            return result;
        }

        /// <summary>
        /// Returns this account's header rows from tbSynenexUploadPmtSchHdr. The two methods after
        /// it build this exact query.
        /// </summary>
        public async Task<ICollection<WsSynenexUploadPmtSchHdr>> GetSynenexUploadPmtSchHdr(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexUploadPmtSchHdr(@"select * from tbSynenexUploadPmtSchHdr Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }
        /// <summary>
        /// Builds the same query text as GetSynenexUploadPmtSchHdr, so with the same filter it
        /// returns the same rows. Any narrowing to one stage must come from param.
        /// </summary>
        public async Task<ICollection<WsSynenexUploadPmtSchHdr>> GetSynenexUploadPmtSchSubmit(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexUploadPmtSchHdr(@"select * from tbSynenexUploadPmtSchHdr Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }
        /// <summary>
        /// Runs the same query a third time. Only the caller's filter can make its result differ
        /// from the two methods above.
        /// </summary>
        public async Task<ICollection<WsSynenexUploadPmtSchHdr>> GetSynenexUploadPmtSchFinalSubmit(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexUploadPmtSchHdr(@"select * from tbSynenexUploadPmtSchHdr Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }

        /// <summary>
        /// Returns this account's tbSynenexUploadPmtSchIn rows, using the same filter rewriting as
        /// every query above.
        /// </summary>
        public async Task<ICollection<WsSynenexUploadPmtSchIn>> GetSynenexUploadPmtSchIn(string param = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(param)) throw new Exception("Invalid filter");
            if (param.Trim() != "" && !param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param;
            }
            else if (param.Trim().ToLower().StartsWith("where"))
            {
                param = " and " + param.Trim().Substring(5);
            }

            var result = await DTO.WsSynenexUploadPmtSchIn(@"select * from tbSynenexUploadPmtSchIn Where BankAccountID=" + this.EntryID.ToString() + param + "");
            return result;
        }


    }
}
