/*
 * Queries records linked to this customer bank account through async methods, each tied to one DTO
 * call whose result it returns. Each method first throws if CRUD.IsFilterCondition rejects Where.
 * It then gives a non-blank Where a "where " prefix if it lacks one, and strips those first five
 * characters off the trimmed text again. The caller's terms can then be joined in parentheses
 * after the account filter with "and". All methods but WsHeritageAccountBalance pass a where
 * clause on CustomerBankAccountId. That one passes a full SELECT on tbWsHeritageAccountBalance
 * keyed on CustomerBankAccountFK. The methods share only EntryID and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Api Info of this Customer For Each Bank
    /// </summary>
    public partial class CustomerBankAccount
    {
        /// <summary>
        /// Each query keeps its results to this account by EntryID, and the caller's Where can only
        /// add to that filter. Where must not be null, because Trim is called on it before any
        /// check.
        /// </summary>
        public async Task<ICollection<WsElvedorAccountStmt>> WsElvedorAccountStmt(string Where = "")
        {
            // A rejected Where throws a plain Exception before any string is built or DTO is
            // called.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            // The "where" test ignores case and surrounding spaces, so "WHERE x" or "  where x"
            // stays as given. An empty or all-space Where gets no keyword, leaving only the
            // account filter.
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            // Substring(5) drops the "where" keyword, whether the caller supplied it or it was
            // added above. Take EntryID 7 and Where "Amount > 0". The prefixed text is "where
            // Amount > 0", and the string sent is "where CustomerBankAccountId = 7 and ( Amount >
            // 0) ". With an empty Where it is "where CustomerBankAccountId = 7 ". The parentheses
            // keep an "or" in the caller's terms inside the "and", so the account filter still
            // applies to every row.
            return await DTO.WsElvedorAccountStmt("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        /// <summary>
        /// Same steps as WsElvedorAccountStmt, with the string passed to
        /// DTO.WsElvedorAccountStmtTrans.
        /// </summary>
        public async Task<ICollection<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTrans(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorAccountStmtTrans("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        /// <summary>
        /// Same steps, with the string passed to DTO.WsElvedorAccountBalance.
        /// </summary>
        public async Task<ICollection<WsElvedorAccountBalance>> WsElvedorAccountBalance(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorAccountBalance("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        /// <summary>
        /// Same steps, with the string passed to DTO.WsElvedorPayMerchant.
        /// </summary>
        public async Task<ICollection<WsElvedorPayMerchant>> WsElvedorPayMerchant(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorPayMerchant("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        /// <summary>
        /// Same steps, with the string passed to DTO.WsElvedorPayTrans.
        /// </summary>
        public async Task<ICollection<WsElvedorPayTrans>> WsElvedorPayTrans(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorPayTrans("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }

        /// <summary>
        /// The upload, token and balance queries below follow the same rules as WsElvedorAccountStmt: a
        /// non-null Where, given a "where" prefix only when it is non-blank and lacks one.
        /// </summary>
        public async Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJson(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            // The account filter comes first, so any extra terms can only narrow the uploaded JSON
            // file rows returned for this account.
            return await DTO.WsElvedorUploadFileJson("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        public async Task<ICollection<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTrans(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorUploadFileJsonTrans("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        public async Task<ICollection<WsElvedorUploadFileToken>> WsElvedorUploadFileToken(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorUploadFileToken("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        public async Task<ICollection<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorUploadFileTokenTrans("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }

        /// <summary>
        /// XML upload rows use the same join as the JSON ones. An empty Where returns every row DTO
        /// finds for this account.
        /// </summary>
        public async Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXml(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorUploadFileXml("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        public async Task<ICollection<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTrans(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorUploadFileXmlTrans("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }

        /// <summary>
        /// Same steps, with the string passed to DTO.WsElvedorApiUploadFile.
        /// </summary>
        public async Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFile(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorApiUploadFile("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
        public async Task<ICollection<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorApiUploadTrans("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }

        /// <summary>
        /// Same steps, with the string passed to DTO.WsElvedorValidateToken.
        /// </summary>
        public async Task<ICollection<WsElvedorValidateToken>> WsElvedorValidateToken(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            return await DTO.WsElvedorValidateToken("where CustomerBankAccountId = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }

        /// <summary>
        /// This method keeps the same filter check and prefix handling as the others. Only the text
        /// it sends differs.
        /// </summary>
        public async Task<ICollection<WsHeritageAccountBalance>> WsHeritageAccountBalance(string Where = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Where)) throw new Exception("Invalid filter");
            if (Where.Trim() != "" && !Where.Trim().ToLower().StartsWith("where")) Where = "where " + Where;
            // DTO receives a whole SELECT here rather than a where clause, with the account
            // matched on CustomerBankAccountFK. With EntryID 7 and an empty Where the text is
            // "SELECT * FROM tbWsHeritageAccountBalance WHERE CustomerBankAccountFK = 7 ". Extra
            // terms are joined with "and (...)" as in the other methods.
            return await DTO.WsHeritageAccountBalance("SELECT * FROM tbWsHeritageAccountBalance WHERE CustomerBankAccountFK = " + this.EntryID.ToString() + (Where.Trim() != "" ? " and (" + Where.Trim().Substring(5) + ")" : "") + " ");
        }
    }
}
