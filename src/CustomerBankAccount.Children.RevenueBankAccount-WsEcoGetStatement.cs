/*
 * Fetches records linked to this customer bank account through a set of async methods, each tied
 * to one DTO call whose result it returns. Every method runs the same steps. It throws if
 * CRUD.IsFilterCondition rejects the caller's Condition. It then adds a leading "where " to a
 * non-blank Condition that lacks one. Last, it passes DTO one string made of this account's
 * EntryID, the Condition and a newest-first ordering on PostedDate. The methods share no state
 * beyond EntryID and need no order of calls among themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount {
        /// <summary>
        /// Returns whatever List DTO.RevenueBankAccount yields for the built string, typed as
        /// ICollection. The filter check, prefix step and string layout here are repeated by each
        /// later method, with the one change noted at GetWsAccessAccountStmt.
        /// </summary>
        public async Task<ICollection<RevenueBankAccount>> GetRevenueBankAccount(string Condition) {
            // This runs before any Trim, so a Condition rejected here throws a plain Exception and
            // no query is sent. A null Condition that got past this check would throw at Trim
            // below.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // Trimming and lowercasing are used only for the comparison, so the stored Condition
            // keeps its own spacing and case. "WHERE x" is left as given, while "x" becomes "where
            // x". An empty or all-space Condition gets no keyword.
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            // EntryID's text is followed directly by Condition and then the ordering. With EntryID
            // 42 and an empty Condition the string is "42 order by PostedDate desc".
            List<RevenueBankAccount> ExpRtn = await DTO.RevenueBankAccount(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        /// <summary>
        /// Same steps as GetRevenueBankAccount, with the string handed to DTO.StockSharesHolding.
        /// </summary>
        public async Task<ICollection<StockSharesHolding>> GetStockSharesHolding(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<StockSharesHolding> ExpRtn = await DTO.StockSharesHolding(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<StockSharesHolding>> GetDebentureHolding(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<StockSharesHolding> ExpRtn = await DTO.StockSharesHolding(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        /// <summary>
        /// Same filter rules and ordering. Results come from DTO.TaxRemittanceAccount.
        /// </summary>
        public async Task<ICollection<TaxRemittanceAccount>> GetTaxRemitanceAccount(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<TaxRemittanceAccount> ExpRtn = await DTO.TaxRemittanceAccount(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<VatRemittance>> GetVatRemittance(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<VatRemittance> ExpRtn = await DTO.VatRemittance(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<WhtOnBankInterest>> GetWhtOnBankInterest(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WhtOnBankInterest> ExpRtn = await DTO.WhtOnBankInterest(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<WhtRemittance>> GetWhtRemittance(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WhtRemittance> ExpRtn = await DTO.WhtRemittance(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        /// <summary>
        /// Same steps again, with the string handed to DTO.WsAccessAccountBalance.
        /// </summary>
        public async Task<ICollection<WsAccessAccountBalance>> GetWsAccessAccountBalance(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsAccessAccountBalance> ExpRtn = await DTO.WsAccessAccountBalance(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<WsAccessAccountStmt>> GetWsAccessAccountStmt(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            // This is the only method here that adds OFFSET/FETCH paging after the ordering. SQL
            // Server accepts OFFSET only after an ORDER BY, so the two clauses must stay in this
            // order. The @offset and @limit parameters are not set here, so whatever runs this
            // text has to bind them.
            List<WsAccessAccountStmt> ExpRtn = await DTO.WsAccessAccountStmt(this.EntryID.ToString() + Condition + " order by PostedDate desc Offset (@offset) Rows Fetch Next (@limit) Rows Only");
            return ExpRtn;
        }
        public async Task<ICollection<WsAccessAccountStmtTrans>> GetWsAccessAccountStmtTrans(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsAccessAccountStmtTrans> ExpRtn = await DTO.WsAccessAccountStmtTrans(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<WsBankAccountBalance>> GetWsBankAccountBalance(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsBankAccountBalance> ExpRtn = await DTO.WsBankAccountBalance(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        /// <summary>
        /// Same steps, with the string handed to DTO.WsBankAccountStmt.
        /// </summary>
        public async Task<ICollection<WsBankAccountStmt>> GetWsBankAccountStmt(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsBankAccountStmt> ExpRtn = await DTO.WsBankAccountStmt(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<WsBankAccountStmtTrans>> GetWsBankAccountStmtTrans(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsBankAccountStmtTrans> ExpRtn = await DTO.WsBankAccountStmtTrans(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        public async Task<ICollection<WsEcoGetBalance>> GetWsEcoGetBalance(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsEcoGetBalance> ExpRtn = await DTO.WsEcoGetBalance(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
        /// <summary>
        /// Like the others, this method appends the PostedDate ordering after Condition. Rows come
        /// back newest first whatever filter terms are given.
        /// </summary>
        public async Task<ICollection<WsEcoGetStatement>> GetWsEcoGetStatement(string Condition) {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if ((Condition.Trim() != "") && !Condition.Trim().ToLower().StartsWith("where")) {
                Condition = "where " + Condition;
            }
            List<WsEcoGetStatement> ExpRtn = await DTO.WsEcoGetStatement(this.EntryID.ToString() + Condition + " order by PostedDate desc");
            return ExpRtn;
        }
    }
}
