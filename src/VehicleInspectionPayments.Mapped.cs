using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleInspectionPayments.cs
    [Table("tbVehicleInspectionPayments", Schema = "dbo")]
    #endif
    public partial class VehicleInspectionPayments
    {
        private VehicleInspection _VehicleInspectionVehicleInspectionFK;
        private BankAccount _BankAccountBankAccountFK;
        private Currency _CurrencyCurrencyFK;
        private Customer _CustomerPaidBy;

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Vehicle Inspection")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("VehicleInspectionVehicleInspectionFK")]
        public int VehicleInspectionFK { get; set; }

        [Display(Name = "Trans Date")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public System.DateTime TransDate { get; set; }

        [Display(Name = "Value Date")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ValueDate { get; set; }

        [Required]
        [Display(Name = "Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }

        [Required]
        [Display(Name = "Amount")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal Amount { get; set; }

        [Required]
        [Display(Name = "Payment Ref")]
        [MaxLength(50)]
        public string PaymentRef { get; set; }

        [Display(Name = "Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }

        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CurrencyFK { get; set; }

        [Display(Name = "Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PaidBy { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in VehicleInspectionPayments.cs
        [InverseProperty("VehicleInspectionPaymentsVehicleInspectionFKs")]
        [ForeignKey("VehicleInspectionFK")]
        public virtual VehicleInspection VehicleInspectionVehicleInspectionFK
        {
            get
            {
                return this._VehicleInspectionVehicleInspectionFK ?? (this._VehicleInspectionVehicleInspectionFK = DTO.VehicleInspection("locateEntryID=" + VehicleInspectionFK).Result.FirstOrDefault());
            }
        }
        [ForeignKey("BankAccountFK")]
        [InverseProperty("VehicleInspectionPaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                return this._BankAccountBankAccountFK ?? (this._BankAccountBankAccountFK = DTO.BankAccount("locateEntryID=" + BankAccountFK).Result.FirstOrDefault());
            }
        }
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleInspectionPaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null : this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency("locateEntryID=" + CurrencyFK).Result.FirstOrDefault());
            }
        }
        [ForeignKey("PaidBy")]
        [InverseProperty("VehicleInspectionPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                return PaidBy == null ? null : this._CustomerPaidBy ?? (this._CustomerPaidBy = DTO.Customer("locateEntryID=" + PaidBy).Result.FirstOrDefault());
            }
        }
        #endif


        #region Sys Data Service Procedures
        private static string __SysDataSP = "dbSPFormed";
        public static string SysDataSP
        {
            private get { return __SysDataSP; }
            set { __SysDataSP = value; }
        }
        #if REPEAT // built in VehicleInspectionPayments.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                                + " @Action = '" + Sessions.SELECT_ALL + "'" +
                                   ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                                   ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                                   ", @Search = " + Utils.valNull(search) +
                                   ", @ShowPage = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                                   ", @ShowMaxRows = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                            + " @Action = '" + Sessions.SELECT_FIRST + "'" +
                               ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                               ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                               ", @Search = " + Utils.valNull(search) +
                               ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                            + " @Action = '" + Sessions.SELECT_LAST + "'" +
                               ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                               ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                               ", @Search = " + Utils.valNull(search) +
                               ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                            + " @Action = '" + Sessions.SELECT_PREVIOUS + "'" +
                               ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                               ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                               ", @Search = " + Utils.valNull(search) +
                               ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                            + " @Action = '" + Sessions.SELECT_NEXT + "'" +
                               ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                               ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                               ", @Search = " + Utils.valNull(search) +
                               ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
