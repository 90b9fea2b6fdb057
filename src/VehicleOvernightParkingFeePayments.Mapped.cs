/*
 * Maps one row of dbo.tbVehicleOvernightParkingFeePayments: a payment against an overnight parking
 * fee, with dates, bank account, amount, references, currency, payer and audit columns. Four
 * read-only references load the parent fee, bank account, currency and paying customer through DTO
 * on first read. Each is kept in a private field declared below its getter. The optional currency
 * and payer skip the query when their key is null. The static ALL and Row* methods return exec
 * text for the procedure in SysDataSP, choosing the action by @cmd and passing the search through
 * SearchLiteral.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOvernightParkingFeePayments", Schema = "dbo")]
    public partial class VehicleOvernightParkingFeePayments
    {
        /// <summary>
        /// Identity key, so the database assigns it on insert. The regex check on its text form
        /// rejects negatives such as -1.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key, Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int EntryID { get; set; }

        [Display(Name = "Vehicle Overnight Parking Fee")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        [Required()]
        [ForeignKey("VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK")]
        public int VehicleOvernightParkingFeeFK { get; set; }

        /// <summary>
        /// A required non-nullable date, displayed and edited as day, short month name and
        /// four-digit year. ValueDate below is nullable and may be left empty.
        /// </summary>
        [Display(Name = "Trans Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        [Required()]
        public DateTime TransDate { get; set; }

        [Display(Name = "Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public System.DateTime? ValueDate { get; set; }

        [Display(Name = "Bank Account")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        [Required()]
        public int BankAccountFK { get; set; }

        /// <summary>
        /// Display formatting only; 7.5 shows and edits as 7.50.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]

        [Required()]
        public decimal Amount { get; set; }

        /// <summary>
        /// Validation fails on an empty reference and on one longer than 50 characters.
        /// </summary>
        [Display(Name = "Payment Ref")]
        [MaxLength(50)]

        [Required()]
        public string PaymentRef { get; set; }

        [Display(Name = "Receipt Ref")]
        [MaxLength(50)]

        public string ReceiptRef { get; set; }

        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CurrencyFK { get; set; }

        [Display(Name = "Paid By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? PaidBy { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public System.DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public System.DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]

        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Kept in a hidden form field, so the loaded row version posts back unchanged.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]

        public string SysRef { get; set; }

        [ForeignKey("VehicleOvernightParkingFeeFK")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsVehicleOvernightParkingFeeFKs")]
        public virtual VehicleOvernightParkingFee VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK
        {
            get
            {
                // The query runs only while the cache is null. If no fee row is found the cache
                // stays null, so later reads query again.
                if (_VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK == null)
                {
                    // The int key is concatenated directly into the SELECT text, and Result blocks
                    // until the DTO task finishes.
                    _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK = DTO.VehicleOvernightParkingFee("SELECT * FROM tbVehicleOvernightParkingFee WHERE EntryID = " + VehicleOvernightParkingFeeFK).Result.FirstOrDefault();
                }

                return _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK;
            }
        }

        /// <summary>
        /// Backing cache for the fee reference above; only its getter sets it.
        /// </summary>
        VehicleOvernightParkingFee _VehicleOvernightParkingFeeVehicleOvernightParkingFeeFK;

        [ForeignKey("BankAccountFK")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_BankAccountBankAccountFK == null)
                {
                    _BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK).Result.FirstOrDefault();
                }

                return _BankAccountBankAccountFK;
            }
        }

        BankAccount _BankAccountBankAccountFK;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Both conditions are needed: a null CurrencyFK returns null with no query instead
                // of building WHERE EntryID = with no value.
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                {
                    _CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).Result.FirstOrDefault();
                }

                return _CurrencyCurrencyFK;
            }
        }

        Currency _CurrencyCurrencyFK;

        [ForeignKey("PaidBy")]
        [InverseProperty("VehicleOvernightParkingFeePaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                // The same guard applies to the optional payer: a null PaidBy returns null without
                // querying tbCustomer.
                if (_CustomerPaidBy == null && PaidBy != null)
                {
                    _CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy).Result.FirstOrDefault();
                }

                return _CustomerPaidBy;
            }
        }

        Customer _CustomerPaidBy;

        /// <summary>
        /// A static auto-property initialised once per process. Setting it redirects every ALL and
        /// Row* command, while the private getter keeps the name unreadable from outside.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spVehicleOvernightParkingFeePayments";

        private static string SearchLiteral(string search)
        {
            // Null becomes an empty search and each single quote is doubled, so it's is sent as
            // @search='it''s'.
            return (search ?? string.Empty).Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Paging goes as @start and @page, with the ints written by their default ToString.
            // For example, pageNo 2 and pageSize 25 end the text with @start=2,@page=25.
            return "exec " + SysDataSP + " @cmd='All',@pageNo=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@UserGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search='" + SearchLiteral(search) + "',@start=" + pageNo + ",@page=" + pageSize + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @cmd='RowFirst',@pageNo=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search='" + SearchLiteral(search) + "',@id=" + id + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @cmd='RowLast',@pageNo=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search='" + SearchLiteral(search) + "',@id=" + id + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @cmd='RowPrevious',@pageNo=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search='" + SearchLiteral(search) + "',@id=" + id + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @cmd='RowNext',@pageNo=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "',@search='" + SearchLiteral(search) + "',@id=" + id + "";
        }
    }
}
