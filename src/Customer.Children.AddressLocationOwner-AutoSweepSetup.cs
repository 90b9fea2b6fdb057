/*
 * Loads a customer's related records by building SELECT text filtered on this customer's EntryID
 * and passing it to the matching DTO method. These records are addresses, affidavits, annex
 * entries, applications, bank accounts and deposits, POS beneficiaries, billboard bookings and
 * deliveries. Every querying method first turns the caller's optional condition into an " and ..."
 * clause. It then aliases table columns so their names match the property names of the result
 * type. The methods share no state besides EntryID and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        #region Addresses

        /// <summary>
        /// Basic Address Information
        /// </summary>
        public async Task<ICollection<AddressLocationOwner>> AddressLocationOwner(string wheres)
        {
            // wheres must not be null. A blank value adds nothing; otherwise a leading "where" in
            // any case is cut off the trimmed text and " and " is put in front. For example,
            // "WHERE Source='X'" becomes " and  Source='X'", and "Source='X'" becomes " and
            // Source='X'". Input that does not start with "where" keeps its original spacing.
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Maps AddressText through AddressText4 to Address1 through Address4, Source to
            // Location and Import to OwnerName. Rows are ordered by tbPosition descending, then
            // alphabetically by the full address text.
            List<AddressLocationOwner> result = await DTO.AddressLocationOwner("select EntryID, AddressText6 as FullAddress, AddressText as Address1, AddressText2 as Address2, AddressText3 as Address3, AddressText4 as Address4, Source as Location, Import as OwnerName, tbOwnership as Ownership from tbAddress where tbRecepient=" + this.EntryID.ToString() + wheres + " order by tbPosition desc, AddressText6");

            return result;
        }

        /// <summary>
        /// Complete Address Information
        /// </summary>
        public async Task<ICollection<AddressLocationUsage>> AddressLocationUsage(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Reads the same table as AddressLocationOwner but shifts the address columns by one,
            // mapping AddressText2 through AddressText5 to Address1 through Address4. It fills
            // Location and Ownership with the constants 'NA' and '1' on every row.
            List<AddressLocationUsage> result = await DTO.AddressLocationUsage("select EntryID, AddressText6 as FullAddress, AddressText2 as Address1, AddressText3 as Address2, AddressText4 as Address3, AddressText5 as Address4, 'NA' as Location, AddressReference as OwnerName, '1' as Ownership from tbAddress where tbRecepient=" + this.EntryID.ToString() + wheres + " order by tbPosition desc, AddressText6");

            return result;
        }

        #endregion Addresses


        #region Affidavits

        /// <summary>
        /// Affidavit Information
        /// </summary>
        public async Task<ICollection<Affidavit>> Affidavit(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Sorting is by eTime descending first; eDate only decides between rows with equal
            // eTime.
            List<Affidavit> result = await DTO.Affidavit("select eTime, eDate, EntryID, Source as Affidavit, eUsername as Notary, AffidavitData as Remark, tbCustomer as CustomerID from tbAffidavitRecord where tbCustomer=" + this.EntryID.ToString() + wheres + " order by eTime desc, eDate desc");
            return result;
        }

        /// <summary>
        /// Affidavit Recipient Information
        /// </summary>
        public async Task<ICollection<AffidavitRecipient>> AffidavitRecipient(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Style 103 tells SQL Server to read AnnexData as day/month/year text. Converting it
            // both in the select list and in ORDER BY makes the order chronological instead of
            // alphabetical. A value that does not parse in that style makes the query fail.
            List<AffidavitRecipient> result = await DTO.AffidavitRecipient("select EntryID, CONVERT(date, AnnexData, 103) as AnnexData, AnnexText, AnnexValue, tbAnnex as EntryNumber from tbAnnexRecord where tbCustomer=" + this.EntryID.ToString() + wheres + " order by convert(date, AnnexData, 103) desc");
            return result;
        }
        
        #endregion Affidavits


        #region Applications

        /// <summary>
        /// Application (Received and Submitted) (Basic Information)
        /// </summary>
        public async Task<ICollection<ApplicationSubmitted>> ApplicationSubmitted(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // top 1 with ties keeps every row that shares the highest eTime and eDate pair in the
            // ordering. The result is usually the one latest application, but it can hold several
            // rows when entries share the same time and date. Filters in wheres are applied before
            // that cut.
            List<ApplicationSubmitted> result = await DTO.ApplicationSubmitted("select top 1 with ties EntryID, eDate, eTime, AplRef, AplType, AplTitle, AplAmount as Amount, AplCount as Count, AplRemark as Remark, AddressText as Address from tbApplication where tbCustomer="
                + this.EntryID.ToString() + wheres + " order by eTime desc, eDate desc");
            return result;
        }

        #endregion Applications


        #region Banks

        /// <summary>
        /// Account Number and Balance under each Bank
        /// </summary>
        public async Task<ICollection<Bank>> Bank(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Self-join: each account row (Master) is matched with the rows whose AccountNumber
            // points back to its EntryID. The left join keeps accounts that have no such rows, and
            // their Max and Sum become NULL. Grouping on the Master columns yields one row per
            // account. Because wheres is inserted before GROUP BY, it filters rows ahead of
            // aggregation and must qualify shared column names with Master or Balance.
            List<Bank> result = await DTO.Bank("select convert(DateTime, Master.eDate, 103) as eDate, Master.EntryID, convert(DateTime, Max(Balance.eDate), 103) as LastEDate, Master.BankData as Bank, Master.SearchTag as BBA1, Transform(Max(Balance.AccountBalance),'') as UnitaryBalance, Transform(Sum(Balance.AccountBalance),'') as Balance, Master.BankReference as BBA2, Master.tbCustomer as CustomerID from tbBankAccount Master left join tbBankAccount Balance on Master.EntryID=Balance.AccountNumber where Master.tbCustomer="
                    + this.EntryID.ToString() + wheres
                    + " group by Master.eDate, Master.EntryID, Master.BankData, Master.SearchTag, Master.BankReference, Master.tbCustomer");
            return result;
        }

        /// <summary>
        /// Bank Deposit Information
        /// </summary>
        public async Task<ICollection<BankDeposit>> BankDeposit(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Starts from the deposit rows and attaches the account each one names (Master) and
            // that account's balance rows (Balance). The customer filter is on Deposit.tbCustomer,
            // and columns in wheres need the Deposit, Master or Balance prefix.
            List<BankDeposit> result = await DTO.BankDeposit("select convert(DateTime, Master.eDate, 103) as eDate, Master.EntryID, Max(Balance.AccountBalance) as UnitaryBalance, Sum(Balance.AccountBalance) as Balance, Deposit.SearchTag as BBA1, Master.AccountType as AccountType, Master.BankData as Bank, Master.SearchTag as Account, Deposit.BankReference as BBA2 from tbBankDeposit as Deposit left join tbBankAccount as Master on Deposit.AccountNumber=Master.EntryID left join tbBankAccount as Balance on Deposit.AccountNumber=Balance.AccountNumber where Deposit.tbCustomer="
                    + this.EntryID.ToString() + wheres
                    + " group by Master.eDate, Master.EntryID, Deposit.SearchTag, Master.AccountType, Master.BankData, Master.SearchTag, Deposit.BankReference");
            return result;
        }

        /// <summary>
        /// Deposit Beneficiaries Information
        /// </summary>
        public async Task<ICollection<BankDepositBeneficiaries>> BankDepositBeneficiaries(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Unlike the aggregating queries, this returns one row per owner record, with
            // AccountNumber exposed as EntryID. Rows are ordered by tbPosition descending, then by
            // account name.
            List<BankDepositBeneficiaries> result = await DTO.BankDepositBeneficiaries("select AccountNumber as EntryID, BankData as Bank, AccountName as Account, AddressText as Address from tbBankDepositOwner where tbCustomer="
                    + this.EntryID.ToString() + wheres + " order by tbPosition desc, AccountName");
            return result;
        }

        /// <summary>
        /// Bank Name Information
        /// </summary>
        public async Task<ICollection<BankName>> BankName(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // The inner join drops any account whose tbBank value has no matching tbBank row. Rows
            // are ordered by the bank's tbPosition, then by the bank text.
            List<BankName> result = await DTO.BankName("select convert(DateTime, Master.eDate, 103) as eDate, Master.EntryID, Master.BankData as Bank, Master.SearchTag as BBA1, Master.BankReference as BBA2, Master.AddressText as Address from tbBankAccounts as Master inner join tbBank as BankDetails on Master.tbBank=BankDetails.EntryID where Master.tbCustomer="
                    + this.EntryID.ToString() + wheres + " order by BankDetails.tbPosition desc, Master.BankData");
            return result;
        }

        /// <summary>
        /// POS Transaction under each Bank
        /// </summary>
        public async Task<ICollection<BankTransaction>> BankTransaction(string wheres)
        {
            return null;
        }

        /// <summary>
        /// POS Transaction Information
        /// </summary>
        public async Task<ICollection<BankTransactionBeneficiaries>> BankTransactionBeneficiaries(string wheres)
        {
            return null;
        }

        /// <summary>
        /// Transaction Beneficiaries Information
        /// </summary>
        public async Task<ICollection<BankTransactionBeneficiary>> BankTransactionBeneficiary(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Returns tbPOS rows, exposing BaseEntryID as EntryNumber and the row's own EntryID as
            // BaseID.
            List<BankTransactionBeneficiary> result = await DTO.BankTransactionBeneficiary("select BaseEntryID as EntryNumber, EntryID as BaseID, AccountNumber, AccountName, BankData as Bank, AddressText as Address, Remark from tbPOS where tbCustomer="
                    + this.EntryID.ToString() + wheres + " order by tbPosition desc, AccountName");
            return result;
        }

        #endregion Banks

        #region BillBoard
        /// <summary>
        /// BillBoard Booking Information
        /// </summary>
        public async Task<ICollection<BillBoardBooking>> BillBoardBooking(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // Reads tbApplication, the same table ApplicationSubmitted uses, but returns every
            // matching row with its signboard count instead of keeping only the latest.
            List<BillBoardBooking> result = await DTO.BillBoardBooking("select eTime, eDate, SignBoardCount, aplAmount as Amount, AplRemark as Remark, eUsername from tbApplication where tbCustomer="
                    + this.EntryID.ToString() + wheres + " order by eTime desc, eDate desc");
            return result;
        }

        /// <summary>
        /// BillBoard Complaint Information
        /// </summary>
        public async Task<ICollection<BillComplaints>> BillComplaints(string wheres)
        {
            return null;
        }

        /// <summary>
        /// BillBoard Delivery Information
        /// </summary>
        public async Task<ICollection<BillDelivery>> BillDelivery(string wheres)
        {
            if (wheres.Trim() != "")
                wheres = " and " + (wheres.Trim().ToLower().StartsWith("where") ? wheres.Trim().Substring(5) : wheres);
            // ORDER BY uses the select-list aliases eDate and eTime, which SQL Server allows, so
            // rows are sorted by SearchDate and then SearchTime. wheres goes into the WHERE
            // clause, so it must use the underlying column names because the aliases are not
            // visible there.
            List<BillDelivery> result = await DTO.BillDelivery("select SearchDate as eDate, SearchTime as eTime, EntryID, AccountName as Arrival, AddressText as SignBoardCount, AccountData as SignBoardType, AccountBalance as Amount, Remark, AccountReference as Username from tbDelivery where tbCustomer="
                    + this.EntryID.ToString() + wheres + " order by eDate desc, eTime desc");
            return result;
        }

        #endregion BillBoard

        #region Auto Sweep
        /// <summary>
        /// Auto Sweep Setup
        /// </summary>
        public async Task<ICollection<AutoSweepSetup>> AutoSweepSetup(string wheres)
        {
            return null;
        }
        #endregion
    }
}
