using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbCsvBankTrans", Schema = "dbo")]
    public partial class CsvBankTrans
    {
        #region " _Properties "

        #if REPEAT // built in CsvBankTrans.cs
        public CsvBankTrans()
        {
        }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CbnCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ReportingDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UniqueTransactionID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PayerAccountName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayerNUBAN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PayerAccountNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PayeeAccountName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PayeeNUBAN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PayeeAccountNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransactionCurrency;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _TransactionAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransactionDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _IncomeAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _VatOnTransactionAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _VatOnIncomeAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _WhtOnTransactionAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _WhtOnIncomeAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateVatRemitted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateWhtRemitted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        #endregion " Properties "

        #region " _Parameters "

        public string _ModelName
        {
            get
            {
                return "CsvBankTrans";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCsvBankTrans";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID,BankName,CbnCode,ReportingDate,UniqueTransactionID,PayerAccountName,PayerNUBAN,PayerAccountNumber,PayeeAccountName,PayeeNUBAN,PayeeAccountNumber,TransactionCurrency,TransactionAmount,TransactionDate,IncomeAmount,VatOnTransactionAmount,VatOnIncomeAmount,WhtOnTransactionAmount,WhtOnIncomeAmount,DateVatRemitted,DateWhtRemitted,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted FROM [dbo].[tbCsvBankTrans] ";
            }
        }

        #endregion " Parameters "

        #region " ToStringJson,ToStringUrl "

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "<b style='color:blue;'>{")
                                            .Replace("}", "}</b>")
                                            .Replace("~LT~", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                    .Replace("{", "<b style='color:blue;'>{")
                    .Replace("}", "}</b>")
                    .Replace("~TIL~", "<span style='color:green;'>")
                    .Replace("~BIL~", "</span>")
                    .Replace("~LT~", "<br />");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                         (EntryID < 1 ? "" : "11~EntryID:" + EntryID.ToString() + "~LT~") +
                        (string.IsNullOrEmpty(BankName) ? "~NullBankName~" : "BankName:'" + BankName + "'~LT~") +
                        (CbnCode < 1 ? "~NullCbnCode~" : "CbnCode:'" + CbnCode.ToString() + "'~LT~") +
                        "ReportingDate:'" +
                     ReportingDate.ToString() + "'~LT~" +
                        (string.IsNullOrEmpty(UniqueTransactionID) ? "~NullUniqueTransactionID~" : "UniqueTransactionID:'" + UniqueTransactionID + "'~LT~") +
                        (string.IsNullOrEmpty(PayerAccountName) ? "~NullPayerAccountName~" : "PayerAccountName:'" + PayerAccountName + "'~LT~") +
                        (!PayerNUBAN.HasValue ? "~NullPayerNUBAN~" : "PayerNUBAN:'" + PayerNUBAN.ToString() + "'~LT~") +
                        (string.IsNullOrEmpty(PayerAccountNumber) ? "~NullPayerAccountNumber~" : "PayerAccountNumber:'" + PayerAccountNumber + "'~LT~") +
                        (string.IsNullOrEmpty(PayeeAccountName) ? "~NullPayeeAccountName~" : "PayeeAccountName:'" + PayeeAccountName + "'~LT~") +
                        (!PayeeNUBAN.HasValue ? "~NullPayeeNUBAN~" : "PayeeNUBAN:'" + PayeeNUBAN.ToString() + "'~LT~") +
                        (string.IsNullOrEmpty(PayeeAccountNumber) ? "~NullPayeeAccountNumber~" : "PayeeAccountNumber:'" + PayeeAccountNumber + "'~LT~") +
                        (string.IsNullOrEmpty(TransactionCurrency) ? "~NullTransactionCurrency~" : "TransactionCurrency:'" + TransactionCurrency + "'~LT~") +
                        (!TransactionAmount.HasValue ? "~NullTransactionAmount~" : "TransactionAmount:'" + TransactionAmount.ToString() + "'~LT~") +
                        (!TransactionDate.HasValue ? "~NullTransactionDate~" : "TransactionDate:'" + TransactionDate.ToString() + "'~LT~") +
                        (!IncomeAmount.HasValue ? "~NullIncomeAmount~" : "IncomeAmount:'" + IncomeAmount.ToString() + "'~LT~") +
                        (!VatOnTransactionAmount.HasValue ? "~NullVatOnTransactionAmount~" : "VatOnTransactionAmount:'" + VatOnTransactionAmount.ToString() + "'~LT~") +
                        (!VatOnIncomeAmount.HasValue ? "~NullVatOnIncomeAmount~" : "VatOnIncomeAmount:'" + VatOnIncomeAmount.ToString() + "'~LT~") +
                        (!WhtOnTransactionAmount.HasValue ? "~NullWhtOnTransactionAmount~" : "WhtOnTransactionAmount:'" + WhtOnTransactionAmount.ToString() + "'~LT~") +
                        (!WhtOnIncomeAmount.HasValue ? "~NullWhtOnIncomeAmount~" : "WhtOnIncomeAmount:'" + WhtOnIncomeAmount.ToString() + "'~LT~") +
                        (!DateVatRemitted.HasValue ? "~NullDateVatRemitted~" : "DateVatRemitted:'" + DateVatRemitted.ToString() + "'~LT~") +
                        (!DateWhtRemitted.HasValue ? "~NullDateWhtRemitted~" : "DateWhtRemitted:'" + DateWhtRemitted.ToString() + "'~LT~") +
                        (string.IsNullOrEmpty(Notes) ? "~NullNotes~" : "Notes:'" + Notes + "'~LT~") +
                        (!CreatedBy.HasValue ? "~NullCreatedBy~" : "CreatedBy:'" + CreatedBy.ToString() + "'~LT~") +
                        (!CreatedOn.HasValue ? "~NullCreatedOn~" : "CreatedOn:'" + CreatedOn.ToString() + "'~LT~") +
                        (!UpdatedBy.HasValue ? "~NullUpdatedBy~" : "UpdatedBy:'" + UpdatedBy.ToString() + "'~LT~") +
                        (!UpdatedOn.HasValue ? "~NullUpdatedOn~" : "UpdatedOn:'" + UpdatedOn.ToString() + "'~LT~") +
                        "IsDeleted:'" +
                     IsDeleted.ToString() + "'~LT~" +
                        "SysRowVersion:'" +
                     SysRowVersion.ToString() + "'" +
                     "}";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "")
                                            .Replace("}", "")
                                            .Replace("~LT~", "");
        }

        #endregion " ToStringJson,ToStringUrl "

        #region " SysDataSP "

        private static string _SysDataSP = "SysData_SP";

        public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'CsvBankTrans_All',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search)
                    + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'CsvBankTrans_RowFirst',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search)
                    + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'CsvBankTrans_RowLast',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search)
                    + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'CsvBankTrans_RowPrevious',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search)
                    + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'CsvBankTrans_RowNext',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@Search=" + Utils.valNull(search)
                    + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion " SysDataSP "
    }
}
