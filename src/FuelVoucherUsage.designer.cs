namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;

    #if REPEAT // built in FuelVoucherUsage.cs
    [Table("tbFuelVoucherUsage", Schema = "dbo")]
    #endif
    public partial class FuelVoucherUsage
    {
        public FuelVoucherUsage()
        {
        }
        private int _EntryID;
        private int _FuelSupplierOutlet;
        private int _FuelVoucherAllocationFK;
        private DateTime _UsageDate;
        private decimal _AmountConsumed;
        private string _EncryptedCardPIN;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;

        private FuelVoucherAllocation _FuelVoucherAllocationFuelVoucherAllocationFK;

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID
        {
            get { return this._EntryID; }
            set { this._EntryID = value; }
        }

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Fuel Supplier Outlet")]
        public int FuelSupplierOutlet
        {
            get { return this._FuelSupplierOutlet; }
            set { this._FuelSupplierOutlet = value; }
        }

        [ForeignKey("FuelVoucherAllocationFuelVoucherAllocationFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Fuel Voucher Allocation")]
        public int FuelVoucherAllocationFK
        {
            get { return this._FuelVoucherAllocationFK; }
            set { this._FuelVoucherAllocationFK = value; }
        }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Usage Date")]
        public DateTime UsageDate
        {
            get { return this._UsageDate; }
            set { this._UsageDate = value; }
        }

        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount Consumed")]
        public decimal AmountConsumed
        {
            get { return this._AmountConsumed; }
            set { this._AmountConsumed = value; }
        }

        [Required]
        [MaxLength(50)]
        [Display(Name = "Encrypted Card PIN")]
        public string EncryptedCardPIN
        {
            get { return this._EncryptedCardPIN; }
            set { this._EncryptedCardPIN = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return this._CreatedBy; }
            set { this._CreatedBy = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return this._CreatedOn; }
            set { this._CreatedOn = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return this._UpdatedBy; }
            set { this._UpdatedBy = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get { return this._UpdatedOn; }
            set { this._UpdatedOn = value; }
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return this._IsDeleted; }
            set { this._IsDeleted = value; }
        }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return this._SysRowVersion; }
            set { this._SysRowVersion = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return this._SysRef; }
            set { this._SysRef = value; }
        }
        #region Model Parent Tables
        [ForeignKey("FuelVoucherAllocationFK")]
        [InverseProperty("FuelVoucherUsageFuelVoucherAllocationFKs")]
        public virtual FuelVoucherAllocation FuelVoucherAllocationFuelVoucherAllocationFK
        {
            get
            {
                return this.FuelVoucherAllocationFK >= 1
                ? _FuelVoucherAllocationFuelVoucherAllocationFK ??
                (_FuelVoucherAllocationFuelVoucherAllocationFK =
                DTO.FuelVoucherAllocation_X("SELECT * FROM tbFuelVoucherAllocation WHERE EntryID = " + this.FuelVoucherAllocationFK.ToString()).FirstOrDefault())
                : null;
            }
        }
        #endregion

        public string _ModelName
        {
            get
            {
                return "FuelVoucherUsage";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbFuelVoucherUsage";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[tbFuelVoucherUsage] [FuelVoucherUsage]";
            }
        }
        #if REPEAT // built in FuelVoucherUsage.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "&amp;").Replace("<", "&lt;").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "" + (this.EntryID < 1 ? "&EntryID=0" : "&EntryID=" + this.EntryID.ToString()) + (this.FuelSupplierOutlet < 1 ? "" : "&FuelSupplierOutlet=" + this.FuelSupplierOutlet.ToString()) + (this.FuelVoucherAllocationFK < 1 ? "" : !withParents ? "&FuelVoucherAllocationFK=" + this.FuelVoucherAllocationFK.ToString() : "&FuelVoucherAllocationFuelVoucherAllocationFK" + this.FuelVoucherAllocationFuelVoucherAllocationFK.ToStringUrlParameters(withParents) + "/") + "&UsageDate=" + this.UsageDate.ToString() + (this.AmountConsumed == 0 ? "" : "&AmountConsumed=" + this.AmountConsumed.ToString()) + (string.IsNullOrEmpty(this.EncryptedCardPIN) ? "&EncryptedCardPIN=" : "&EncryptedCardPIN=" + this.EncryptedCardPIN) + (!this.CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + this.CreatedBy.ToString()) + (!this.CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + this.CreatedOn.ToString()) + (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + this.UpdatedBy.ToString()) + (!this.UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + this.UpdatedOn.ToString()) + "&IsDeleted=" + this.IsDeleted.ToString() + "&SysRowVersion=" + this.SysRowVersion.ToString() + (string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + this.SysRef) + "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "");
        }
        #endif
        #region Action Methods
        public static string SysDataSP { private get; set; } = "pFuelVoucherUsage";
        #if REPEAT // built in FuelVoucherUsage.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @_Action='SELECT', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_Action='SELECT', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Parameter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_Action='SELECT', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Parameter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_Action='SELECT', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Parameter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @_Action='SELECT', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Parameter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
