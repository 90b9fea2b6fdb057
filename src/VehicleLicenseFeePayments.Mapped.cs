using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleLicenseFeePayments.cs
    [Table(name: "tbVehicleLicenseFeePayments", Schema = "dbo")]
    #endif
    public partial class VehicleLicenseFeePayments
    {
        public VehicleLicenseFeePayments()
        {
        }

        #region Properties

        /// <summary>
        /// The value is pasted straight after "EXEC " in every command below, so whatever is set
        /// here must be a procedure name alone. It is static, so setting it changes the procedure
        /// for every instance and every request.
        /// </summary>
        private static string _SysDataSP = "SysDataSP ";

        public static string SysDataSP
        {
            // Only this class can read the name. Other code can set it but not read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [ForeignKey("VehicleLicenseFeeVehicleLicenseFeeFK")]
        [Display(Name = "Vehicle License Fee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int VehicleLicenseFeeFK { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Trans Date")]
        [Required]
        public DateTime TransDate { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Value Date")]
        public DateTime? ValueDate { get; set; }
        [Display(Name = "Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BankAccountFK { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [Required]
        public decimal Amount { get; set; }
        [MaxLength(50)]
        [Display(Name = "Payment Ref")]
        [Required]
        public string PaymentRef { get; set; }
        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }
        [Display(Name = "Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endregion

        #region Lazy Loads
        [InverseProperty("VehicleLicenseFeePaymentsVehicleLicenseFeeFKs")]
        [ForeignKey("VehicleLicenseFeeFK")]
        public virtual VehicleLicenseFee VehicleLicenseFeeVehicleLicenseFeeFK
        {
            get
            {
                // The first read caches the record, and nothing clears the cache. A later change
                // to VehicleLicenseFeeFK still returns the earlier record.
                return _VehicleLicenseFeeVehicleLicenseFeeFK ??
                       (_VehicleLicenseFeeVehicleLicenseFeeFK =
                           DTO.VehicleLicenseFee("Select * from tbVehicleLicenseFee WHERE EntryID=" +
                                                 VehicleLicenseFeeFK).Result.FirstOrDefault());
            }

        }
        private VehicleLicenseFee _VehicleLicenseFeeVehicleLicenseFeeFK;
        [ForeignKey("BankAccountFK")]
        [InverseProperty("VehicleLicenseFeePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                // There is no null check because BankAccountFK is a non-nullable int. The query
                // runs even when the key is 0.
                if (_BankAccountBankAccountFK == null)
                {
                    _BankAccountBankAccountFK =
                        DTO.BankAccount("Select * from tbBankAccount WHERE EntryID=" + BankAccountFK).Result.FirstOrDefault();
                }

                return _BankAccountBankAccountFK;
            }
        }
        private BankAccount _BankAccountBankAccountFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleLicenseFeePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // A null key returns null and issues no query. A fetched record is cached, just
                // like the other lazy loads.
                if (CurrencyFK == null) return null;
                return _CurrencyCurrencyFK ??
                       (_CurrencyCurrencyFK =
                           DTO.Currency("Select * from tbCurrency WHERE EntryID=" + CurrencyFK).Result.FirstOrDefault());
            }

        }
        private Currency _CurrencyCurrencyFK;
        [ForeignKey("PaidBy")]
        [InverseProperty("VehicleLicenseFeePaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                // When PaidBy is null, this returns null without touching tbCustomer.
                if (PaidBy == null) return null;
                return _CustomerPaidBy ??
                       (_CustomerPaidBy =
                           DTO.Customer("Select * from tbCustomer WHERE EntryID=" + PaidBy).Result.FirstOrDefault());
            }

        }
        private Customer _CustomerPaidBy;
        #endregion

        #region Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The command is a single T-SQL string literal holding JSON. The search text is
            // escaped by SearchText so it cannot end the JSON value or the literal. PageNo and
            // PageSize are written as bare JSON numbers, while the session values are quoted
            // strings.
            return @"EXEC " + SysDataSP + " @JsonString = '{"
                   + @"""TableName"": """ + nameof(VehicleLicenseFeePayments) + @""""
                   + @", ""EntryID"": """ + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @""""
                   + @", ""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, "1") + @""""
                   + @", ""Search"": """ + SearchText(search) + @""""
                   + @", ""Action"": ""DATALIST"""
                   + @", ""PageNo"": " + pageNo.ToString(CultureInfo.InvariantCulture)
                   + @", ""PageSize"": " + pageSize.ToString(CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowFirst(int id, string search = "")
        {
            // This command and the three that follow differ from one another only in Action. Each
            // sends Id, the record to move from, in place of paging fields.
            return @"EXEC " + SysDataSP + " @JsonString = '{"
                   + @"""TableName"": """ + nameof(VehicleLicenseFeePayments) + @""""
                   + @", ""EntryID"": """ + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @""""
                   + @", ""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, "1") + @""""
                   + @", ""Search"": """ + SearchText(search) + @""""
                   + @", ""Action"": ""DATAFIRST"""
                   + @", ""Id"": " + id.ToString(CultureInfo.InvariantCulture) + "}'";

        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @JsonString = '{"
                   + @"""TableName"": """ + nameof(VehicleLicenseFeePayments) + @""""
                   + @", ""EntryID"": """ + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @""""
                   + @", ""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, "1") + @""""
                   + @", ""Search"": """ + SearchText(search) + @""""
                   + @", ""Action"": ""DATALAST"""
                   + @", ""Id"": " + id.ToString(CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @JsonString = '{"
                   + @"""TableName"": """ + nameof(VehicleLicenseFeePayments) + @""""
                   + @", ""EntryID"": """ + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @""""
                   + @", ""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, "1") + @""""
                   + @", ""Search"": """ + SearchText(search) + @""""
                   + @", ""Action"": ""DATAPREVIOUS"""
                   + @", ""Id"": " + id.ToString(CultureInfo.InvariantCulture) + "}'";
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + " @JsonString = '{"
                   + @"""TableName"": """ + nameof(VehicleLicenseFeePayments) + @""""
                   + @", ""EntryID"": """ + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @""""
                   + @", ""SessionID"": """ + Utils.GetSessionValue(Sessions.SessionID, "1") + @""""
                   + @", ""Search"": """ + SearchText(search) + @""""
                   + @", ""Action"": ""DATANEXT"""
                   + @", ""Id"": " + id.ToString(CultureInfo.InvariantCulture) + "}'";
        }

        private static string SearchText(string search)
        {
            // This step JSON-escapes the text first and then doubles single quotes. Doubling first
            // would let the JSON encoder see the doubled quotes, which it should not. For example,
            // a"b becomes a\"b, so it stays inside its JSON string.
            string text = Convert.ToString(Utils.valNull(search), CultureInfo.InvariantCulture);
            // Any single quote is doubled so it cannot close the surrounding T-SQL literal.
            return HttpUtility.JavaScriptStringEncode(text).Replace("'", "''");
        }

        #endregion
    }
}
