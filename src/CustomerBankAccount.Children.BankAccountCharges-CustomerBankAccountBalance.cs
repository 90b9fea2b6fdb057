/*
 * Gives a CustomerBankAccount async lookups that fetch rows from related tables whose BankMasterID
 * equals this account's EntryID. Each method validates the caller's condition with
 * CRUD.IsFilterCondition and throws on rejection. It prefixes " And " when a non-empty condition
 * lacks a leading and. It then builds one select with the condition between the key match and a
 * descending sort on an ID column and hands it to the matching DTO method. The Balance-suffixed
 * methods send exactly the same query as their plain counterparts. Results arrive as List<T> from
 * DTO and are exposed as ICollection<T>.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    //تفاصيل حسابات العميل الشخصية
    public partial class CustomerBankAccount
    {
        //بند امر دفع فوري للمستفيد
        public async Task<ICollection<BankAccountCharges>> BankAccountCharges(string Condition = "")
        {
            // Validation runs first, on the untouched string, so a rejected condition throws a
            // plain Exception before any SQL text exists.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            // Both tests share one if: an empty or whitespace-only condition skips prefixing, and
            // one already starting with and in any case after trimming is kept verbatim. With
            // EntryID 7 and Condition "Amount > 0", the text becomes "select * from
            // tbBankAccountCharges   where BankMasterID=7 And Amount > 0  order by
            // BankAccountChargeID desc ".
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                // The leading space keeps the keyword apart from the EntryID digits; a condition
                // kept verbatim gets no such space, so it must supply its own.
                Condition = " And " + Condition;
            }

            // DTO.BankAccountCharges has to yield something assignable to
            // List<BankAccountCharges>, since the result is held in a List before it is returned
            // as ICollection.
            List<BankAccountCharges> Items = await DTO.BankAccountCharges(
       "select * from  tbBankAccountCharges " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankAccountChargeID desc ");
            return Items;
        }

        //تصريح الرجوع
        public async Task<ICollection<BankAccountMandate>> BankAccountMandate(string Condition = "")
        {
            // Same validation and prefixing as BankAccountCharges; only the table and the sort
            // column change.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankAccountMandate come back highest BankAccountMandateID first.
            List<BankAccountMandate> Items = await DTO.BankAccountMandate(
       "select * from  tbBankAccountMandate " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankAccountMandateID desc ");
            return Items;
        }

        //التوقيع
        public async Task<ICollection<BankAccountSignatory>> BankAccountSignatory(string Condition = "")
        {
            // Same validation and prefixing; a condition that is only spaces passes through
            // unchanged.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankAccountSignatory come back highest BankAccountSignatoryID first.
            List<BankAccountSignatory> Items = await DTO.BankAccountSignatory(
       "select * from  tbBankAccountSignatory " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankAccountSignatoryID desc ");
            return Items;
        }
        //عمليات الإيداع المبكر
        public async Task<ICollection<BankDeposit>> BankDeposit(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankDeposit come back highest BankDepositID first.
            List<BankDeposit> Items = await DTO.BankDeposit(
       "select * from  tbBankDeposit " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankDepositID desc ");
            return Items;
        }

        //عمليات إيداع الشيكات المؤجلة في حسابات العملاء 
        public async Task<ICollection<BankDeposit>> BankDepositBalance(string Condition = "")
        {
            // Same checks as in BankDeposit, so both methods treat the same condition identically.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Sends exactly the query BankDeposit sends, so both return the same rows for the same
            // condition; any narrowing specific to balances has to come from the caller's
            // condition.
            List<BankDeposit> Items = await DTO.BankDeposit(
       "select * from  tbBankDeposit " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankDepositID desc ");
            return Items;
        }

        //بند امر تسليم النقدية
        public async Task<ICollection<BankPayment>> BankPayment(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankPayment come back highest BankPaymentID first.
            List<BankPayment> Items = await DTO.BankPayment(
       "select * from  tbBankPayment " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankPaymentID desc ");
            return Items;
        }
        //بند امرتسليم النقدية الخاصة بالموردين
        public async Task<ICollection<BankPayment>> BankPaymentBalance(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Sends exactly the query BankPayment sends, so both methods return the same rows for
            // the same condition.
            List<BankPayment> Items = await DTO.BankPayment(
       "select * from  tbBankPayment " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankPaymentID desc ");
            return Items;
        }

        //البنود اللنهائية لكشف حساب العميل
        public async Task<ICollection<BankReconcilingItems>> BankReconcilingItems(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankReconcilingItems come back highest BankReconcilingItemsID first.
            List<BankReconcilingItems> Items = await DTO.BankReconcilingItems(
       "select * from  tbBankReconcilingItems " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankReconcilingItemsID desc ");
            return Items;
        }

        /// <summary>
        /// Sends exactly the query BankReconcilingItems sends, so the two methods are
        /// interchangeable for the same condition.
        /// </summary>
        public async Task<ICollection<BankReconcilingItems>> BankReconcilingItemsBalance(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            List<BankReconcilingItems> Items = await DTO.BankReconcilingItems(
       "select * from  tbBankReconcilingItems " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankReconcilingItemsID desc ");
            return Items;
        }

        //عمليات حساب العميل 
        public async Task<ICollection<BankTransaction>> BankTransaction(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankTransaction come back highest BankTransactionID first.
            List<BankTransaction> Items = await DTO.BankTransaction(
       "select * from  tbBankTransaction " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankTransactionID desc ");
            return Items;
        }

        //عملية تحميل العميل
        public async Task<ICollection<BankTransactionDownload>> BankTransactionDownload(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBankTransactionDownload come back highest BankTransactionDownloadID
            // first.
            List<BankTransactionDownload> Items = await DTO.BankTransactionDownload(
       "select * from  tbBankTransactionDownload " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankTransactionDownloadID desc ");
            return Items;
        }

        //تعليمات الدفع لخدمةالفواتير
        public async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstruction(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBillingServicePaymentInstruction come back highest
            // BillingServicePaymentInstructionID first.
            List<BillingServicePaymentInstruction> Items = await DTO.BillingServicePaymentInstruction(
       "select * from  tbBillingServicePaymentInstruction " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BillingServicePaymentInstructionID desc ");
            return Items;
        }

        //تعليمات الدفع للفاتورةالفواتير
        public async Task<ICollection<BillPaymentInstruction>> BillPaymentInstruction(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbBillPaymentInstruction come back highest BillPaymentInstructionID first.
            List<BillPaymentInstruction> Items = await DTO.BillPaymentInstruction(
       "select * from  tbBillPaymentInstruction " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BillPaymentInstructionID desc ");
            return Items;
        }

        /// <summary>
        /// Reads tbCustomerBankAccount rows whose BankMasterID equals this row's EntryID, using the
        /// same condition handling as the other lookups.
        /// </summary>
        public async Task<ICollection<CustomerBankAccount>> CustomerBankAccounts(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Every matching row has BankMasterID equal to EntryID, so sorting on that column
            // imposes no order among them and the order is whatever the database returns.
            List<CustomerBankAccount> Items = await DTO.CustomerBankAccount(
       "select * from  tbCustomerBankAccount " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  BankMasterID desc ");
            return Items;
        }

        //سجل أرصدة الحساب البنكي 
        public async Task<ICollection<CustomerBankAccountBalance>> CustomerBankAccountBalance(string Condition = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            if (Condition.Trim() != "" && !Condition.Trim().ToLower().StartsWith("and"))
            {
                Condition = " And " + Condition;
            }

            // Rows from tbCustomerBankAccountBalance come back highest
            // CustomerBankAccountBalanceID first, under the same BankMasterID key.
            List<CustomerBankAccountBalance> Items = await DTO.CustomerBankAccountBalance(
       "select * from  tbCustomerBankAccountBalance " +
       "  where BankMasterID=" + EntryID.ToString() + Condition + "  order by  CustomerBankAccountBalanceID desc ");
            return Items;
        }

    }
}
