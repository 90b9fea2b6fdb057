using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerBankAccount", Schema = "dbo")]
    public partial class CustomerBankAccount
    {
        /// <summary>
        /// Gets bank account balance for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsElvedorAccountBalance>> GetAccountBalanceAsync()
        {
            return await GetAccountBalanceAsync(null);
        }

        /// <summary>
        /// Gets bank account balance for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsElvedorAccountBalance>> GetAccountBalanceAsync(string whereClause)
        {
            return await DTO.WsElvedorAccountBalance("[dbo].[spWsElvedorAccountBalance] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets gtbank transactions for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsElvedorAccountStmt>> GetGetStatementAsync()
        {
            return await GetGetStatementAsync(null);
        }

        /// <summary>
        /// Gets gtbank transactions for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsElvedorAccountStmt>> GetGetStatementAsync(string whereClause)
        {
            return await DTO.WsElvedorAccountStmt("[dbo].[spWsElvedorGetStatement] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets gtbank transactions for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsElvedorAccountStmtTrans>> GetGetStatementTransAsync()
        {
            return await GetGetStatementTransAsync(null);
        }

        /// <summary>
        /// Gets gtbank transactions for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsElvedorAccountStmtTrans>> GetGetStatementTransAsync(string whereClause)
        {
            return await DTO.WsElvedorAccountStmtTrans("[dbo].[spWsElvedorGetStatementTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets eco bank account statement for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsEcoGetStatement>> GetEcoGetStatementAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsEcoGetStatement("[dbo].[spWsEcoGetStatement] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets eco bank account statement transactions for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsEcoGetStatementTrans>> GetEcoGetStatementTransAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsEcoGetStatementTrans("[dbo].[spWsEcoGetStatementTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets mypayment request for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsBraberexPmtRequest>> GetPmtRequestAsync()
        {
            return await GetPmtRequestAsync(null);
        }

        /// <summary>
        /// Gets mypayment request for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsBraberexPmtRequest>> GetPmtRequestAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsBraberexPmtRequest("[dbo].[spWsBraberexPmtRequest] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets mypayment request for this batch
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsBraberexPmtRequest>> GetPmtRequestForBatchAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsBraberexPmtRequest("[dbo].[spWsBraberexPmtRequest] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets mypayment request for this SubBatch
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsBraberexPmtRequest>> GetPmtRequestForPaymentOnlineAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsBraberexPmtRequest("[dbo].[spWsBraberexPmtRequest] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets mypayment request trans for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsBraberexPmtRequestTrans>> GetPmtRequestTransAsync()
        {
            return await GetPmtRequestTransAsync(null);
        }

        /// <summary>
        /// Gets mypayment request trans for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsBraberexPmtRequestTrans>> GetPmtRequestTransAsync(string whereClause)
        {
            return await DTO.WsBraberexPmtRequestTrans("[dbo].[spWsBraberexPmtRequestTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets calraria bulk transfer for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaBulkTransfer>> GetCalrariaBulkTransferAsync()
        {
            return await GetCalrariaBulkTransferAsync(null);
        }

        /// <summary>
        /// Gets calraria bulk transfer for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaBulkTransfer>> GetCalrariaBulkTransferAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsCalrariaBulkTransfer("[dbo].[spWsCalrariaBulkTransfer] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets calraria bulk transfer trans for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaBulkTransferTrans>> GetCalrariaBulkTransferTransAsync()
        {
            return await GetCalrariaBulkTransferTransAsync(null);
        }

        /// <summary>
        /// Gets calraria bulk transfer trans for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaBulkTransferTrans>> GetCalrariaBulkTransferTransAsync(string whereClause)
        {
            return await DTO.WsCalrariaBulkTransferTrans("[dbo].[spWsCalrariaBulkTransferTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets calraria bank account balance for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaGetBalance>> GetCalrariaGetBalanceAsync()
        {
            return await GetCalrariaGetBalanceAsync(null);
        }

        /// <summary>
        /// Gets calraria bank account balance for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaGetBalance>> GetCalrariaGetBalanceAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsCalrariaGetBalance("[dbo].[spWsCalrariaGetBalance] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets calraria bank account statement for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaGetStatement>> GetCalrariaGetStatementAsync()
        {
            return await GetCalrariaGetStatementAsync(null);
        }

        /// <summary>
        /// Gets calraria bank account statement for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaGetStatement>> GetCalrariaGetStatementAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsCalrariaGetStatement("[dbo].[spWsCalrariaGetStatement] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets calraria bank account statement for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaGetStatementTrans>> GetCalrariaGetStatementTransAsync()
        {
            return await GetCalrariaGetStatementTransAsync(null);
        }

        /// <summary>
        /// Gets calraria bank account statement for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsCalrariaGetStatementTrans>> GetCalrariaGetStatementTransAsync(string whereClause)
        {
            return await DTO.WsCalrariaGetStatementTrans("[dbo].[spWsCalrariaGetStatementTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets Fidelity bank account balance for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsFidelityGetBalance>> GetFidelityGetBalanceAsync()
        {
            return await GetFidelityGetBalanceAsync(null);
        }

        /// <summary>
        /// Gets Fidelity bank account balance for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsFidelityGetBalance>> GetFidelityGetBalanceAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsFidelityGetBalance("[dbo].[spWsFidelityGetBalance] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets Fidelity bank account statement for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsFidelityGetStatement>> GetFidelityGetStatementAsync()
        {
            return await GetFidelityGetStatementAsync(null);
        }

        /// <summary>
        /// Gets Fidelity bank account statement for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsFidelityGetStatement>> GetFidelityGetStatementAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsFidelityGetStatement("[dbo].[spWsFidelityGetStatement] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets Fidelity bank account statement transactions for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsFidelityGetStatementTrans>> GetFidelityGetStatementTransAsync()
        {
            return await GetFidelityGetStatementTransAsync(null);
        }

        /// <summary>
        /// Gets Fidelity bank account statement transactions for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsFidelityGetStatementTrans>> GetFidelityGetStatementTransAsync(string whereClause)
        {
            return await DTO.WsFidelityGetStatementTrans("[dbo].[spWsFidelityGetStatementTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets GlobalPay  account statement transactions for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsGlobalPayTrans>> GetGlobalPayTransAsync()
        {
            return await GetGlobalPayTransAsync(null);
        }

        /// <summary>
        /// Gets GlobalPay account statement transactions for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsGlobalPayTrans>> GetGlobalPayTransAsync(string whereClause)
        {
            return await DTO.WsGlobalPayTrans("[dbo].[spWsGlobalPayTrans] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }

        /// <summary>
        /// Gets GlobalPay merchants for this account
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsGlobalPayMerchant>> GetGlobalPayMerchantAsync()
        {
            return await GetGlobalPayMerchantAsync(null);
        }

        /// <summary>
        /// Gets GlobalPay merchants for this account with where clause
        /// </summary>
        /// <returns></returns>
        public async Task<ICollection<WsGlobalPayMerchant>> GetGlobalPayMerchantAsync(string whereClause)
        {
            if (!string.IsNullOrWhiteSpace(whereClause) && !whereClause.Trim().ToLower().StartsWith(","))
            {
                whereClause = "," + whereClause;
            }
            return await DTO.WsGlobalPayMerchant("[dbo].[spWsGlobalPayMerchant] " + EntryID.ToString() + whereClause + ",@ExternalUserID");
        }
    }
}
