/*
 * Reads banking data for the provider whose id equals this object's EntryID, using fixed SELECT
 * statements over tbCustomerBankAccount and related tables. Each method first checks the caller's
 * fragment with CRUD.IsFilterCondition. It then prefixes " and " when the fragment is non-blank
 * and does not already start with "and". Next it splices the fragment after the ProviderID
 * condition and passes the text to the DTO method for its row type. The statement, balance and
 * transaction queries each appear several times with identical SQL, and those copies differ only
 * in the DTO row type they fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CustomerBankAccount
    {
        public async Task<ICollection<WsSterlingRequery>> FetchSterlingPayments(string _params)
        {
            // A rejected fragment throws "Invalid filter" before any SQL text is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            // Only the trimmed start is tested for "and", so a fragment already opening with "and"
            // is appended exactly as given, including its original spacing.
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                // Example: "BankID = 5" becomes " and BankID = 5", giving "Where ProviderID=42 and
                // BankID = 5" when EntryID is 42.
                _params = " and " + _params;
            }

            // The fragment lands inside the CTE, so it filters rows before they are numbered.
            // row_number partitioned by tr.entryid, kept only where r=1, leaves a single row per
            // requery entry even if the joins match it more than once. The month key is computed
            // from the server clock: the last three digits of the year, followed by the month
            // padded to three digits, so month 7 contributes "007". BankID and BankName are
            // aliased as BankCode and Bank to fit the row type.
            var retVal = await DTO.WsSterlingRequery(" WITH y AS ( select row_number() OVER(partition by tr.entryid  ORDER BY tr.entryid DESC) AS r, tr.* from tbCustomerBankAccount a (nolock) inner join tbBusinessFundingTransaction_Requey tr (nolock) on tr.accountingmonthid=right(year(getdate()),3)+right('000' + convert(varchar,month(getdate())),3) and tr.bankid=a.BankID and tr.accountnumber=a.AccountNumber Where ProviderID=" + EntryID.ToString() + _params + ") select EntryID, BankID BankCode, BankName Bank, AccountNumber,	Amount, Balance,	PaymentList, CreditDebit, CreateDate, ClosedDate from y Where y.r=1");
            return retVal;
        }

        public async Task<ICollection<WsSterlingCustomerDetail>> GetCustomers(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }
            // Maps generic ccdetail columns onto customer fields, for example ccdetail5 as RefNo,
            // ccdetail9 as BVN and ccdetail16 as Phone; this query carries no nolock hints.
            var retVal = await DTO.WsSterlingCustomerDetail(" select AccountNumber AccountNo,ccdetail5 RefNo,ccdetail4 Branch,ccdetail3 Surname,ccdetail7 Othernames, ccdetail8 Address,ccdetail9 BVN,ccdetail16 Phone from tbCustomerBankAccount a where ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsSterlingAccountStmtTrans>> GetStmtTrans(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Transactions are joined to accounts on both ProviderID and account number. Sorting
            // by TransactionDate descending before TOP 20000 returns the newest 20000 matching
            // rows. The fragment sits before ORDER BY, so it filters rows rather than changing
            // their order.
            var retVal = await DTO.WsSterlingAccountStmtTrans(" select top 20000 * from tbCustomerBankAccount a (nolock) inner join tbProvider_CustomerBankTranx t (nolock) on t.ProviderID=a.ProviderID and t.AccountNo=a.AccountNumber Where t.ProviderID=" + EntryID.ToString() + _params + " order by t.TransactionDate desc");
            return retVal;
        }

        public async Task<ICollection<WsSterlingAccountStmt>> GetAccountStmtNR(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // accountnumber is returned as AccountNo while ccDetail6 is returned as AccountNumber,
            // so the row's AccountNumber holds ccDetail6. Gender is always an empty string.
            var retVal = await DTO.WsSterlingAccountStmt(" SELECT entryid ,accountnumber AccountNo ,ccDetail6 AccountNumber ,ccDetail5 RefNo ,ccDetail4 Branch ,ccDetail3 Surname ,ccDetail7 Othernames ,ccdetail8 Address ,'' Gender ,ccDetail9 BVN ,ccDetail15 Email ,ccDetail10 Tel ,ccDetail14 Dob ,ccDetail17 MIS1 ,ccDetail18 MIS2 from tbCustomerBankAccount a (nolock) Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUnityAccountBalance>> GetAccountBalanceNR(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Only AccountNumber, accountBalance and CreditDebit come from the table; the
            // remaining columns are constants (0, '' or null) so each row fits the balance shape.
            var retVal = await DTO.WsUnityAccountBalance(" select AccountNumber accountno,accountBalance,0 Amount,'' ccDetail6,'' ccDetail9,'' ccDetail10,'' ccDetail11,'' ccDetail12,'' paymentList,CreditDebit CreditDebit,null createdate,null closedDate from tbCustomerBankAccount a Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUnityAccountStmt>> GetAccountStmt(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmtNR, read into WsUnityAccountStmt rows instead.
            var retVal = await DTO.WsUnityAccountStmt(" SELECT entryid ,accountnumber AccountNo ,ccDetail6 AccountNumber ,ccDetail5 RefNo ,ccDetail4 Branch ,ccDetail3 Surname ,ccDetail7 Othernames ,ccdetail8 Address ,'' Gender ,ccDetail9 BVN ,ccDetail15 Email ,ccDetail10 Tel ,ccDetail14 Dob ,ccDetail17 MIS1 ,ccDetail18 MIS2 from tbCustomerBankAccount a (nolock) Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUnityAccountStmtTrans>> GetAccountStmtTrans(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // A null TransactionTypeID becomes 7. CreditDebit and TransactionStatusID are constant
            // 0, and TransactionDate fills both TransCreateDate and TransCloseDate. With no TOP
            // clause, every matching row is returned, newest first.
            var retVal = await DTO.WsUnityAccountStmtTrans(" select a.AccountNumber ,a.ccDetail6 ,t.Amount, coalesce(TransactionTypeID,7) TransactionTypeID, Direction, 0 CreditDebit, 0 TransactionStatusID, TransactionDate TransCreateDate, TransactionDate TransCloseDate, TransactionDescription TransDescription from tbCustomerBankAccount a (nolock) inner join tbProvider_CustomerBankTranx t (nolock) on t.ProviderID=a.ProviderID and t.AccountNo=a.AccountNumber Where t.ProviderID=" + EntryID.ToString() + _params + " order by t.TransactionDate desc");
            return retVal;
        }

        public async Task<ICollection<WsUbnAccountBalance>> GetUbnAccountBalance(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountBalanceNR, typed as WsUbnAccountBalance.
            var retVal = await DTO.WsUbnAccountBalance(" select AccountNumber accountno,accountBalance,0 Amount,'' ccDetail6,'' ccDetail9,'' ccDetail10,'' ccDetail11,'' ccDetail12,'' paymentList,CreditDebit CreditDebit,null createdate,null closedDate from tbCustomerBankAccount a Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUbnAccountStmt>> GetUbnAccountStmt(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmt, typed as WsUbnAccountStmt.
            var retVal = await DTO.WsUbnAccountStmt(" SELECT entryid ,accountnumber AccountNo ,ccDetail6 AccountNumber ,ccDetail5 RefNo ,ccDetail4 Branch ,ccDetail3 Surname ,ccDetail7 Othernames ,ccdetail8 Address ,'' Gender ,ccDetail9 BVN ,ccDetail15 Email ,ccDetail10 Tel ,ccDetail14 Dob ,ccDetail17 MIS1 ,ccDetail18 MIS2 from tbCustomerBankAccount a (nolock) Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUbnAccountStmtTrans>> GetUbnAccountStmtTrans(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmtTrans, so the same null-to-7 rule and newest-first
            // order hold.
            var retVal = await DTO.WsUbnAccountStmtTrans(" select a.AccountNumber ,a.ccDetail6 ,t.Amount, coalesce(TransactionTypeID,7) TransactionTypeID, Direction, 0 CreditDebit, 0 TransactionStatusID, TransactionDate TransCreateDate, TransactionDate TransCloseDate, TransactionDescription TransDescription from tbCustomerBankAccount a (nolock) inner join tbProvider_CustomerBankTranx t (nolock) on t.ProviderID=a.ProviderID and t.AccountNo=a.AccountNumber Where t.ProviderID=" + EntryID.ToString() + _params + " order by t.TransactionDate desc");
            return retVal;
        }

        public async Task<ICollection<WsWrittenPayment>> FetchWrittenPayments(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // With no WHERE clause, the fragment is appended to the join's ON condition; because
            // the join is inner, it filters the same way. Only card payments whose AccessCode
            // equals 'pws' are included. A missing DisbAmount counts as 0: WrittenAmount 1000 with
            // no DisbAmount gives Disb 0 and Balance 1000, while DisbAmount 400 gives Balance 600.
            // A null WrittenAmount yields Balance 0. RequestIp is returned under PaymentList.
            var retVal = await DTO.WsWrittenPayment(" select a.AccountNumber AccountNo,AccountName,WrittenAmount Amount,isnull(p.DisbAmount,0) Disb,isnull(WrittenAmount-isnull(p.DisbAmount,0),0) Balance,RequestIp PaymentList,'' CreditDebit,PaymentDateTime CreateDate,'' ClosedDate from tbCustomerBankAccount a (nolock) inner join tbCustomer_CardPayment p (nolock) on a.ProviderID=p.ProviderID and p.cardaccount=a.AccountNumber and AccessCode='pws' and a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUbaAccountStmt>> GetUbaAccountStmt(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmt, typed as WsUbaAccountStmt.
            var retVal = await DTO.WsUbaAccountStmt(" SELECT entryid ,accountnumber AccountNo ,ccDetail6 AccountNumber ,ccDetail5 RefNo ,ccDetail4 Branch ,ccDetail3 Surname ,ccDetail7 Othernames ,ccdetail8 Address ,'' Gender ,ccDetail9 BVN ,ccDetail15 Email ,ccDetail10 Tel ,ccDetail14 Dob ,ccDetail17 MIS1 ,ccDetail18 MIS2 from tbCustomerBankAccount a (nolock) Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsUbaAccountStmtTrans>> GetUbaAccountStmtTrans(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmtTrans, typed as WsUbaAccountStmtTrans.
            var retVal = await DTO.WsUbaAccountStmtTrans(" select a.AccountNumber ,a.ccDetail6 ,t.Amount, coalesce(TransactionTypeID,7) TransactionTypeID, Direction, 0 CreditDebit, 0 TransactionStatusID, TransactionDate TransCreateDate, TransactionDate TransCloseDate, TransactionDescription TransDescription from tbCustomerBankAccount a (nolock) inner join tbProvider_CustomerBankTranx t (nolock) on t.ProviderID=a.ProviderID and t.AccountNo=a.AccountNumber Where t.ProviderID=" + EntryID.ToString() + _params + " order by t.TransactionDate desc");
            return retVal;
        }

        public async Task<ICollection<WsJalraviaAccountBalance>> GetJalraviaAccountBalance(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Unlike GetAccountBalanceNR and GetUbnAccountBalance, CreditDebit is the constant 0
            // rather than the account's own column.
            var retVal = await DTO.WsJalraviaAccountBalance(" select AccountNumber accountno,accountBalance,0 Amount,'' ccDetail6,'' ccDetail9,'' ccDetail10,'' ccDetail11,'' ccDetail12,'' paymentList,0 CreditDebit,null createdate,null closedDate from tbCustomerBankAccount a Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsJalraviaAccountStmt>> GetJalraviaAccountStmt(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmt, typed as WsJalraviaAccountStmt.
            var retVal = await DTO.WsJalraviaAccountStmt(" SELECT entryid ,accountnumber AccountNo ,ccDetail6 AccountNumber ,ccDetail5 RefNo ,ccDetail4 Branch ,ccDetail3 Surname ,ccDetail7 Othernames ,ccdetail8 Address ,'' Gender ,ccDetail9 BVN ,ccDetail15 Email ,ccDetail10 Tel ,ccDetail14 Dob ,ccDetail17 MIS1 ,ccDetail18 MIS2 from tbCustomerBankAccount a (nolock) Where a.ProviderID=" + EntryID.ToString() + _params);
            return retVal;
        }

        public async Task<ICollection<WsJalraviaAccountStmtTrans>> GetJalraviaAccountStmtTrans(string _params)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(_params)) throw new Exception("Invalid filter");
            if (_params.Trim() != "" && !_params.Trim().ToLower().StartsWith("and"))
            {
                _params = " and " + _params;
            }

            // Identical SQL to GetAccountStmtTrans, typed as WsJalraviaAccountStmtTrans.
            var retVal = await DTO.WsJalraviaAccountStmtTrans(" select a.AccountNumber ,a.ccDetail6 ,t.Amount, coalesce(TransactionTypeID,7) TransactionTypeID, Direction, 0 CreditDebit, 0 TransactionStatusID, TransactionDate TransCreateDate, TransactionDate TransCloseDate, TransactionDescription TransDescription from tbCustomerBankAccount a (nolock) inner join tbProvider_CustomerBankTranx t (nolock) on t.ProviderID=a.ProviderID and t.AccountNo=a.AccountNumber Where t.ProviderID=" + EntryID.ToString() + _params + " order by t.TransactionDate desc");
            return retVal;
        }
    }
}
