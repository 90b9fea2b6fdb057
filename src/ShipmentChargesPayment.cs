using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ErpWeb_Services.cs
    [Table("tbShipmentChargesPayment", Schema = "dbo")]
    #endif
    public partial class ShipmentChargesPayment
    {
        private int _EntryID;
        private int? _ShipmentFK;
        private decimal _AmountPaid;
        private int? _CurrencyFK;
        private DateTime _TransDate;
        private DateTime? _ValueDate;
        private int _DebitBankAccountFK;
        private int _CreditBankAccountFK;
        private string _PaymentRef;
        private string _ReceiptRef;
        private int? _PaidBy;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;

        /// <summary>
        /// Constructor
        /// </summary>
        public ShipmentChargesPayment()
        {
        }

        /// <summary>
        /// Table PK, identity column
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [ForeignKey("ShipmentShipmentFK")]
        [Display(Name = "Shipment")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShipmentFK
        {
            get { return _ShipmentFK; }
            set { _ShipmentFK = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Amount Paid")]
        public decimal AmountPaid
        {
            get { return _AmountPaid; }
            set { _AmountPaid = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK
        {
            get { return _CurrencyFK; }
            set { _CurrencyFK = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Trans Date")]
        public DateTime TransDate
        {
            get { return _TransDate; }
            set { _TransDate = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Value Date")]
        public DateTime? ValueDate
        {
            get { return _ValueDate; }
            set { _ValueDate = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [Display(Name = "Debit Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int DebitBankAccountFK
        {
            get { return _DebitBankAccountFK; }
            set { _DebitBankAccountFK = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Credit Bank Account")]
        public int CreditBankAccountFK
        {
            get { return _CreditBankAccountFK; }
            set { _CreditBankAccountFK = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [MaxLength(50)]
        [Required]
        [Display(Name = "Payment Ref")]
        public string PaymentRef
        {
            get { return _PaymentRef; }
            set { _PaymentRef = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef
        {
            get { return _ReceiptRef; }
            set { _ReceiptRef = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [Display(Name = "Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy
        {
            get { return _PaidBy; }
            set { _PaidBy = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        /// <summary>
        /// Table Column Name, links to another table
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        /// <summary>
        /// Table Column Name
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }


        /// <summary>
        /// Table Column Navigation links back
        /// Related Name would be ShipmentChargesPaymentShipmentFKs
        /// </summary>
        private Shipment _ShipmentShipmentFK;

        [ForeignKey("ShipmentFK")]
        [InverseProperty("ShipmentChargesPaymentShipmentFKs")]
        public virtual Shipment ShipmentShipmentFK
        {
            get
            {
                if (this._ShipmentShipmentFK == null && ShipmentFK != null)
                    this._ShipmentShipmentFK = DTO.Shipment("SP_ReturnRecord tbShipment, " + ShipmentFK.ToString())
                        .Result.FirstOrDefault();

                return this._ShipmentShipmentFK;
            }
        }

        /// <summary>
        /// Table Column Navigation links back
        /// Related Name would be ShipmentChargesPaymentCurrencyFKs
        /// </summary>
        private Currency _CurrencyCurrencyFK;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("ShipmentChargesPaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (this._CurrencyCurrencyFK == null && CurrencyFK != null)
                    this._CurrencyCurrencyFK = DTO.Currency("SP_ReturnRecord tbCurrency, " + CurrencyFK.ToString())
                        .Result.FirstOrDefault();

                return this._CurrencyCurrencyFK;
            }
        }

        /// <summary>
        /// Table Column Navigation links back
        /// Related Name would be ShipmentChargesPaymentDebitBankAccountFKs
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountDebitBankAccountFK;

        [ForeignKey("DebitBankAccountFK")]
        [InverseProperty("ShipmentChargesPaymentDebitBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDebitBankAccountFK
        {
            get
            {
                if (this._CustomerBankAccountDebitBankAccountFK == null)
                    this._CustomerBankAccountDebitBankAccountFK = DTO.CustomerBankAccount("SP_ReturnRecord tbCustomerBankAccount, " + DebitBankAccountFK.ToString()).Result.FirstOrDefault();

                return this._CustomerBankAccountDebitBankAccountFK;
            }
        }

        /// <summary>
        /// Table Column Navigation links back
        /// Related Name would be ShipmentChargesPaymentCreditBankAccountFKs
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountCreditBankAccountFK;

        [ForeignKey("CreditBankAccountFK")]
        [InverseProperty("ShipmentChargesPaymentCreditBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCreditBankAccountFK
        {
            get
            {
                if (this._CustomerBankAccountCreditBankAccountFK == null)
                    this._CustomerBankAccountCreditBankAccountFK =
                        DTO.CustomerBankAccount("SP_ReturnRecord tbCustomerBankAccount, " +
                                                CreditBankAccountFK.ToString()).Result.FirstOrDefault();

                return this._CustomerBankAccountCreditBankAccountFK;
            }
        }

        /// <summary>
        /// Table Column Navigation links back
        /// Related Name would be ShipmentChargesPaymentPaidBys
        /// </summary>
        private Customer _CustomerPaidBy;

        [ForeignKey("PaidBy")]
        [InverseProperty("ShipmentChargesPaymentPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (this._CustomerPaidBy == null && PaidBy != null)
                    this._CustomerPaidBy = DTO.Customer("SP_ReturnRecord tbCustomer, " + PaidBy.ToString())
                        .Result.FirstOrDefault();

                return this._CustomerPaidBy;
            }
        }



        //---------------------------------------------------------------
        //NAVIGATION CONTROLS INFORMATION

        private static string _SysDataSP = "SP_Folders NULL, NULL, NULL, NULL, NULL, NULL ";
        
        /// <summary>
        /// Home screen Stored Proc 
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// List all records
        /// </summary>
        #if REPEAT // built in ErpWeb_Services.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
                   Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlText(search) + "', " +
                   pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                   pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// First Navigation Button
        /// </summary>
        #if REPEAT // built in ErpWeb_Services.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
                   Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlText(search) + "', " +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'first'";
        }
        #endif

        /// <summary>
        /// Last Navigation Button
        /// </summary>
        #if REPEAT // built in ErpWeb_Services.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
                   Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlText(search) + "', " +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'last'";
        }
        #endif

        /// <summary>
        /// Previous Navigation Button
        /// </summary>
        #if REPEAT // built in ErpWeb_Services.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
                   Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlText(search) + "', " +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'previous'";
        }
        #endif

        /// <summary>
        /// Next Navigation Button
        /// </summary>
        #if REPEAT // built in ErpWeb_Services.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" +
                   Utils.GetSessionValue(Sessions.SessionID) + "', '" + SqlText(search) + "', " +
                   id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'next'";
        }
        #endif
    }
}
