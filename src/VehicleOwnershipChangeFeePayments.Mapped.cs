using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOwnershipChangeFeePayments", Schema = "dbo")]
    	 
    	 public  partial class VehicleOwnershipChangeFeePayments
    	{
    		public VehicleOwnershipChangeFeePayments() {}

            private static string _sysDataSP = "adm.vehicleOwnershipChangeFeePayments_Get";
            public static String SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
            public static String ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
            {
                return
                     "EXEC " + SysDataSP
                    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@FullTextSearch = " + Utils.valNull(search)
                    + ",@PageNumber = " + (pageNo).ToString(CultureInfo.InvariantCulture)
                    + ",@PageSize = " + (pageSize).ToString(CultureInfo.InvariantCulture);
            }
            public static String RowFirst(Int32 id, String search = "")
            {
                return
                     "EXEC " + SysDataSP
                    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@FullTextSearch = " + Utils.valNull(search)
                    + ",@CurrentRowID = " + (id).ToString(CultureInfo.InvariantCulture);
            }
            public static String RowLast(Int32 id, String search = "")
            {
                return
                     "EXEC " + SysDataSP
                    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@FullTextSearch = " + Utils.valNull(search)
                    + ",@CurrentRowID = " + (id).ToString(CultureInfo.InvariantCulture);
            }
            public static String RowPrevious(Int32 id, String search = "")
            {
                return
                     "EXEC " + SysDataSP
                    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@FullTextSearch = " + Utils.valNull(search)
                    + ",@CurrentRowID = " + (id).ToString(CultureInfo.InvariantCulture);
            }
            public static String RowNext(Int32 id, String search = "")
            {
                return
                     "EXEC " + SysDataSP
                    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ",@FullTextSearch = " + Utils.valNull(search)
                    + ",@CurrentRowID = " + (id).ToString(CultureInfo.InvariantCulture);
            }

            [Display(Name = "Id")]
       		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    	     [Key]
    		public Int32 EntryID { get; set; }
    		[Display(Name = "Vehicle Ownership Change Fee")]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    	     [ForeignKey("VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK")]
    		[Required]
    		public Int32 VehicleOwnershipChangeFeeFK { get; set; }
    		[Display(Name = "Trans Date")]
    	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    		 [DataType(DataType.Date)]
    		[Required]
    		public DateTime TransDate { get; set; }
    		[Display(Name = "Value Date")]
    	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    		 [DataType(DataType.Date)]
    		public DateTime? ValueDate { get; set; }
    		[Display(Name = "Bank Account")]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    		[Required]
    		public Int32 BankAccountFK { get; set; }
    		[Display(Name = "Amount")]
    		 [DataType(DataType.Currency)]
    		[Required]
    		public Decimal Amount { get; set; }
    		[MaxLength(50)]
    		[Display(Name = "Payment Ref")]
    		[Required]
    		public String PaymentRef { get; set; }
    		[MaxLength(50)]
    		[Display(Name = "Receipt Ref")]
    		public String ReceiptRef { get; set; }
    		[Display(Name = "Currency")]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    		public Int32? CurrencyFK { get; set; }
    		[Display(Name = "Paid By")]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    		public Int32? PaidBy { get; set; }
    		[Display(Name = "Created By")]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    		public Int32? CreatedBy { get; set; }
    		[Display(Name = "Created On")]
    		 [DataType(DataType.Date)]
    	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    		public DateTime? CreatedOn { get; set; }
    		[Display(Name = "Updated By")]
    		 [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
    		public Int32? UpdatedBy { get; set; }
    		[Display(Name = "Updated On")]
    	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    		 [DataType(DataType.Date)]
    		public DateTime? UpdatedOn { get; set; }
    		[Display(Name = "Deleted?")]
    		[Required]
    		public Boolean IsDeleted { get; set; }
    		[HiddenInput]
    	    [Display(Name = "Sys Row Version")]
    		public Int64 SysRowVersion { get; set; }
    		[MaxLength(150)]
    		[Display(Name = "Sys Ref")]
    		public String SysRef { get; set; }

            private VehicleOwnershipChangeFee _VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK;
            #if REPEAT // built in VehicleOwnershipChangeFeePayments.cs
            [ForeignKey("VehicleOwnershipChangeFeeFK")]
            [InverseProperty("VehicleOwnershipChangeFeePaymentsVehicleOwnershipChangeFeeFKs")]
            public virtual VehicleOwnershipChangeFee VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK
            {
                get              {
                    if (_VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK == null)
                    {
                        var cs = DTO.VehicleOwnershipChangeFee("SELECT * FROM dbo.tbVehicleOwnershipChangeFee WHERE EntryID = " + this.VehicleOwnershipChangeFeeFK.ToString());
                _VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK = cs.Result.FirstOrDefault();
                }
                return _VehicleOwnershipChangeFeeVehicleOwnershipChangeFeeFK;
            }
            } 
            #endif

            private BankAccount _BankAccountBankAccountFK;
            [ForeignKey("BankAccountFK")]
            [InverseProperty("VehicleOwnershipChangeFeePaymentsBankAccountFKs")]
            public virtual BankAccount BankAccountBankAccountFK
            {
                get              {
                    if (_BankAccountBankAccountFK == null)
                    {
                        var cs = DTO.BankAccount("SELECT * FROM dbo.tbBankAccount WHERE EntryID = " + this.BankAccountFK.ToString());
                _BankAccountBankAccountFK = cs.Result.FirstOrDefault();
                }
                return _BankAccountBankAccountFK;
            }
            } 

            private Currency _CurrencyCurrencyFK;
            [ForeignKey("CurrencyFK")]
            [InverseProperty("VehicleOwnershipChangeFeePaymentsCurrencyFKs")]
            public virtual Currency CurrencyCurrencyFK
            {
                get                {
                    if (_CurrencyCurrencyFK == null && this.CurrencyFK.HasValue)
                    {
                        var cs = DTO.Currency("SELECT * FROM dbo.tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString());
                _CurrencyCurrencyFK = cs.Result.FirstOrDefault();
                }
                    return _CurrencyCurrencyFK;
                }
                }

                private Customer _CustomerPaidBy;
                [ForeignKey("PaidBy")]
                [InverseProperty("VehicleOwnershipChangeFeePaymentsPaidBys")]
                public virtual Customer CustomerPaidBy
                {
                    get                    {
                        if (_CustomerPaidBy == null && this.PaidBy.HasValue)
                        {
                            var cs = DTO.Customer("SELECT * FROM dbo.tbCustomer WHERE EntryID = " + this.PaidBy.ToString());
                    _CustomerPaidBy = cs.Result.FirstOrDefault();
                    }
                        return _CustomerPaidBy;
                    }
                    }

            }
    }
