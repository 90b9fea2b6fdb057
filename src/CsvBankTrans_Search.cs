using System.Globalization;
using System;

using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.Design;
using System.Data.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ErpWeb.Services.Models
{
        #pragma warning disable CS1591

        public partial class CsvBankTrans_Search
        {
          #if REPEAT // built in CsvBankTrans_Search.Criteria.cs
          public Nullable<int> EntryID_1 { get; set; }
          public string BankName_1 { get; set; }
          public Nullable<int> CbnCode_1 { get; set; }
          public Nullable<System.DateTime> ReportingDate_1 { get; set; }
          public string UniqueTransactionID_1 { get; set; }
          public string PayerAccountName_1 { get; set; }
          public Nullable<decimal> PayerNUBAN_1 { get; set; }
          public string PayerAccountNumber_1 { get; set; }
          public string PayeeAccountName_1 { get; set; }
          public Nullable<decimal> PayeeNUBAN_1 { get; set; }
          public string PayeeAccountNumber_1 { get; set; }
          public string TransactionCurrency_1 { get; set; }
          public Nullable<decimal> TransactionAmount_1 { get; set; }
          public Nullable<System.DateTime> TransactionDate_1 { get; set; }
          public Nullable<decimal> IncomeAmount_1 { get; set; }
          public Nullable<decimal> VatOnTransactionAmount_1 { get; set; }
          public Nullable<decimal> VatOnIncomeAmount_1 { get; set; }
          public Nullable<decimal> WhtOnTransactionAmount_1 { get; set; }
          public Nullable<decimal> WhtOnIncomeAmount_1 { get; set; }
          public Nullable<System.DateTime> DateVatRemitted_1 { get; set; }
          public Nullable<System.DateTime> DateWhtRemitted_1 { get; set; }
          public string Notes_1 { get; set; }
          #endif

          #if REPEAT // built in CsvBankTrans_Search.Criteria.cs
          public Nullable<int> EntryID_2 { get; set; }
          public string BankName_2 { get; set; }
          public Nullable<int> CbnCode_2 { get; set; }
          public Nullable<System.DateTime> ReportingDate_2 { get; set; }
          public string UniqueTransactionID_2 { get; set; }
          public string PayerAccountName_2 { get; set; }
          public Nullable<decimal> PayerNUBAN_2 { get; set; }
          public string PayerAccountNumber_2 { get; set; }
          public string PayeeAccountName_2 { get; set; }
          public Nullable<decimal> PayeeNUBAN_2 { get; set; }
          public string PayeeAccountNumber_2 { get; set; }
          public string TransactionCurrency_2 { get; set; }
          public Nullable<decimal> TransactionAmount_2 { get; set; }
          public Nullable<System.DateTime> TransactionDate_2 { get; set; }
          public Nullable<decimal> IncomeAmount_2 { get; set; }
          public Nullable<decimal> VatOnTransactionAmount_2 { get; set; }
          public Nullable<decimal> VatOnIncomeAmount_2 { get; set; }
          public Nullable<decimal> WhtOnTransactionAmount_2 { get; set; }
          public Nullable<decimal> WhtOnIncomeAmount_2 { get; set; }
          public Nullable<System.DateTime> DateVatRemitted_2 { get; set; }
          public Nullable<System.DateTime> DateWhtRemitted_2 { get; set; }
          public string Notes_2 { get; set; }
          #endif

          #if REPEAT // built in CsvBankTrans_Search.Criteria.cs
          public string SysDataSP { private get; set; } = "";
          public string Search()
          {
            return @"
            exec " + SysDataSP + @"Entry_Select
	              @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	              ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + (this.EntryID_1==null ? "" : ("   ,@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)))
              + (this.EntryID_2==null ? "" : ("   ,@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)))
              + (this.BankName_1==null ? "" : ("   ,@BankName_1=" + MyCode.Utils.valNull(this.BankName_1,false)))
              + (this.CbnCode_1==null ? "" : ("   ,@CbnCode_1=" + MyCode.Utils.valNull(this.CbnCode_1.ToString(),true)))
              + (this.CbnCode_2==null ? "" : ("   ,@CbnCode_2=" + MyCode.Utils.valNull(this.CbnCode_2.ToString(),true)))
              + (this.ReportingDate_1==null ? "" : ("   ,@ReportingDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ReportingDate_1))))
              + (this.ReportingDate_2==null ? "" : ("   ,@ReportingDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ReportingDate_2))))
              + (this.UniqueTransactionID_1==null ? "" : ("   ,@UniqueTransactionID_1=" + MyCode.Utils.valNull(this.UniqueTransactionID_1,false)))
              + (this.PayerAccountName_1==null ? "" : ("   ,@PayerAccountName_1=" + MyCode.Utils.valNull(this.PayerAccountName_1,false)))
              + (this.PayerNUBAN_1==null ? "" : ("   ,@PayerNUBAN_1=" + MyCode.Utils.valNull(this.PayerNUBAN_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.PayerNUBAN_2==null ? "" : ("   ,@PayerNUBAN_2=" + MyCode.Utils.valNull(this.PayerNUBAN_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.PayerAccountNumber_1==null ? "" : ("   ,@PayerAccountNumber_1=" + MyCode.Utils.valNull(this.PayerAccountNumber_1,false)))
              + (this.PayeeAccountName_1==null ? "" : ("   ,@PayeeAccountName_1=" + MyCode.Utils.valNull(this.PayeeAccountName_1,false)))
              + (this.PayeeNUBAN_1==null ? "" : ("   ,@PayeeNUBAN_1=" + MyCode.Utils.valNull(this.PayeeNUBAN_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.PayeeNUBAN_2==null ? "" : ("   ,@PayeeNUBAN_2=" + MyCode.Utils.valNull(this.PayeeNUBAN_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.PayeeAccountNumber_1==null ? "" : ("   ,@PayeeAccountNumber_1=" + MyCode.Utils.valNull(this.PayeeAccountNumber_1,false)))
              + (this.TransactionCurrency_1==null ? "" : ("   ,@TransactionCurrency_1=" + MyCode.Utils.valNull(this.TransactionCurrency_1,false)))
              + (this.TransactionAmount_1==null ? "" : ("   ,@TransactionAmount_1=" + MyCode.Utils.valNull(this.TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.TransactionAmount_2==null ? "" : ("   ,@TransactionAmount_2=" + MyCode.Utils.valNull(this.TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.TransactionDate_1==null ? "" : ("   ,@TransactionDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransactionDate_1))))
              + (this.TransactionDate_2==null ? "" : ("   ,@TransactionDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransactionDate_2))))
              + (this.IncomeAmount_1==null ? "" : ("   ,@IncomeAmount_1=" + MyCode.Utils.valNull(this.IncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.IncomeAmount_2==null ? "" : ("   ,@IncomeAmount_2=" + MyCode.Utils.valNull(this.IncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.VatOnTransactionAmount_1==null ? "" : ("   ,@VatOnTransactionAmount_1=" + MyCode.Utils.valNull(this.VatOnTransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.VatOnTransactionAmount_2==null ? "" : ("   ,@VatOnTransactionAmount_2=" + MyCode.Utils.valNull(this.VatOnTransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.VatOnIncomeAmount_1==null ? "" : ("   ,@VatOnIncomeAmount_1=" + MyCode.Utils.valNull(this.VatOnIncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.VatOnIncomeAmount_2==null ? "" : ("   ,@VatOnIncomeAmount_2=" + MyCode.Utils.valNull(this.VatOnIncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.WhtOnTransactionAmount_1==null ? "" : ("   ,@WhtOnTransactionAmount_1=" + MyCode.Utils.valNull(this.WhtOnTransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.WhtOnTransactionAmount_2==null ? "" : ("   ,@WhtOnTransactionAmount_2=" + MyCode.Utils.valNull(this.WhtOnTransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.WhtOnIncomeAmount_1==null ? "" : ("   ,@WhtOnIncomeAmount_1=" + MyCode.Utils.valNull(this.WhtOnIncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.WhtOnIncomeAmount_2==null ? "" : ("   ,@WhtOnIncomeAmount_2=" + MyCode.Utils.valNull(this.WhtOnIncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)))
              + (this.DateVatRemitted_1==null ? "" : ("   ,@DateVatRemitted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateVatRemitted_1))))
              + (this.DateVatRemitted_2==null ? "" : ("   ,@DateVatRemitted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateVatRemitted_2))))
              + (this.DateWhtRemitted_1==null ? "" : ("   ,@DateWhtRemitted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateWhtRemitted_1))))
              + (this.DateWhtRemitted_2==null ? "" : ("   ,@DateWhtRemitted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateWhtRemitted_2))))
              + (this.Notes_1==null ? "" : ("   ,@Notes_1=" + MyCode.Utils.valNull(this.Notes_1,false)));
          }
          #endif
        } // CsvBankTrans_Search
}
