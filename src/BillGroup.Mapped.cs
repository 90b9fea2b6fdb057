using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // BillGroup
    
    [Table("tbBillGroup", Schema = "dbo")]
    public partial class BillGroup {
    
        #region PropertyModels
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string billGroupName;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? dueDays;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? earlyPaymentDiscountRate;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? latePaymentInterestRate;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? earlyPaymentDaysForDiscount;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? latePaymentDaysForInterest;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes3;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes4;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDeleted;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long sysRowVersion;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string email;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? departmentFK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string sysRef;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? belongsTo;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? parentFK;
        
        private Department department;
        private Noncorporate noncorporate;
        private BillGroup parent;

        #endregion
        
        #region Constructors
        
        // Constructors
        
        public BillGroup() { 
        }
        
        #endregion
        
        
        #region Properties

        /// <summary>
        /// Stored procedure to handle data req
        /// </summary>
        private static string sysDataSP = "sp_SysBillGroup";
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        public int EntryID {
            get { return this.entryID; }
            set { this.entryID = value; }
        }
        
        /// <summary>
        /// Max length: '50'
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Bill Group Name")]
        [Required]
        public string BillGroupName {
            get { return this.billGroupName; }
            set { this.billGroupName = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Due Days")]
        public int? DueDays {
            get { return this.dueDays; }
            set { this.dueDays = value; }
        }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        [Display(Name = "Early Payment Discount Rate")]
        public decimal? EarlyPaymentDiscountRate {
            get { return this.earlyPaymentDiscountRate; }
            set { this.earlyPaymentDiscountRate = value; }
        }
        
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.0000}")]
        [Display(Name = "Late Payment Interest Rate")]
        public decimal? LatePaymentInterestRate {
            get { return this.latePaymentInterestRate; }
            set { this.latePaymentInterestRate = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Early Payment Days For Discount")]
        public int? EarlyPaymentDaysForDiscount {
            get { return this.earlyPaymentDaysForDiscount; }
            set { this.earlyPaymentDaysForDiscount = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Late Payment Days For Interest")]
        public int? LatePaymentDaysForInterest {
            get { return this.latePaymentDaysForInterest; }
            set { this.latePaymentDaysForInterest = value; }
        }
        
        /// <summary>
        /// Max length: '500'
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Notes1")]
        public string Notes1 {
            get { return this.notes1; }
            set { this.notes1 = value; }
        }
        
        /// <summary>
        /// Max length: '500'
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Notes2")]
        public string Notes2 {
            get { return this.notes2; }
            set { this.notes2 = value; }
        }
        
        /// <summary>
        /// Max length: '500'
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Notes3")]
        public string Notes3 {
            get { return this.notes3; }
            set { this.notes3 = value; }
        }
        
        /// <summary>
        /// Max length: '500'
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Notes4")]
        public string Notes4 {
            get { return this.notes4; }
            set { this.notes4 = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn {
            get { return this.createdOn; }
            set { this.createdOn = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy {
            get { return this.updatedBy; }
            set { this.updatedBy = value; }
        }
        
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn {
            get { return this.updatedOn; }
            set { this.updatedOn = value; }
        }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }
        
        [System.Web.Mvc.HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {
            get { return this.sysRowVersion; }
            set { this.sysRowVersion = value; }
        }
        
        /// <summary>
        /// Max length: '150'
        /// </summary>
        [DataType(DataType.EmailAddress)]
        [MaxLength(150)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name = "Email")]
        public string Email {
            get { return this.email; }
            set { this.email = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Department")]
        [ForeignKey("DepartmentDepartmentFK")]
        public int? DepartmentFK {
            get { return this.departmentFK; }
            set { this.departmentFK = value; }
        }
        
        /// <summary>
        /// Max length: '150'
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef {
            get { return this.sysRef; }
            set { this.sysRef = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Belongs To")]
        public int? BelongsTo {
            get { return this.belongsTo; }
            set { this.belongsTo = value; }
        }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK {
            get { return this.parentFK; }
            set { this.parentFK = value; }
        }

        public string _ModelName {
            get { return "BillGroup"; }
        }
        
        public string _TableName {
            get { return "tbBillGroup"; }
        }
        
        public string _SelectSQL {
            get { return "select L.Text BillGroupName, BG.*, BG.entryid [Id], L.text [BillGroupName_text] from  tbBillGroup BG inner join tbBillGroup_l L on BG.entryid = L.fk and L.columnname = 'BillGroupName' and L.language = dbo.fnSessionLanguage() "; }
        }
        #endregion
        
        public override string ToString()
        {
             return ToStringUrlParameters(false).Replace("&", "⁋").Replace("?", "⁇").Replace(";", "");
        }

        /// <summary>
        /// to be used with Nested content for serialization using custom javascript stringify
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
             return ToStringUrlParameters(withParents)
                .Replace("&", "⁋")
                .Replace("?", "⁇")
                .Replace("%3A", "_3A")
                .Replace("/", "$2F")
                .Replace("%25", "$25");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + ((EntryID >= 1) ? "EntryID=" + EntryID + ";" : "&ID=[#];")
                + (string.IsNullOrEmpty(BillGroupName) ? "" : "BillGroupName=" + BillGroupName + ";")
                + (DueDays == null ? "" : "DueDays=" + DueDays + ";")
                + (EarlyPaymentDiscountRate == null ? "" : "EarlyPaymentDiscountRate=" + EarlyPaymentDiscountRate + ";")
                + (LatePaymentInterestRate == null ? "" : "LatePaymentInterestRate=" + LatePaymentInterestRate + ";")
                + (EarlyPaymentDaysForDiscount == null ? "" : "EarlyPaymentDaysForDiscount=" + EarlyPaymentDaysForDiscount + ";")
                + (LatePaymentDaysForInterest == null ? "" : "LatePaymentDaysForInterest=" + LatePaymentDaysForInterest + ";")
                + (string.IsNullOrEmpty(Notes1) ? "" : "Notes1=" + Notes1 + ";")
                + (string.IsNullOrEmpty(Notes2) ? "" : "Notes2=" + Notes2 + ";")
                + (string.IsNullOrEmpty(Notes3) ? "" : "Notes3=" + Notes3 + ";")
                + (string.IsNullOrEmpty(Notes4) ? "" : "Notes4=" + Notes4 + ";")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + ";")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + ";")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + ";")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + ";")
                + "IsDeleted=" + IsDeleted + ";"
                + "SysRowVersion=" + SysRowVersion + ";"
                + (string.IsNullOrEmpty(Email) ? "" : "Email=" + Email + ";")
                + (DepartmentFK == null ? "" : withParents ? "Department" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ";" : "DepartmentFK=" + DepartmentFK + ";")
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ";")
                + (BelongsTo == null ? "" : withParents ? "NoncorporateBelongsTo" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + ";" : "BelongsTo=" + BelongsTo + ";")
                + (ParentFK == null ? "" : withParents ? "BillGroupParentFK" + BillGroupParentFK.ToStringUrlParameters(withParents) + ";" : "ParentFK=" + ParentFK + ";")
                + "'End_Of_Values' = '' ;";
        }

        public string ToStringUrl()
        {
             return ToStringUrlParameters(false).Replace("?", "").Replace("'End_Of_Values' = '' ;", "").Replace(";", "");
        }
        
        #region Relationships

        /// <summary>
        /// BilledCacItemBillGroupFKs [ BilledCacItem by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledCacItem>> BilledCacItemBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledCacItem("sp_SysBilledCacItem BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledCustomerBillGroupFKs [ BilledCustomer by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledCustomer>> BilledCustomerBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledCustomer("sp_SysBilledCustomer BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledCustomerItemBillGroupFKs [ BilledCustomerItem by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledCustomerItem("sp_SysBilledCustomerItem BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledMeterBillGroupFKs [ BilledMeter by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledMeter>> BilledMeterBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledMeter("sp_SysBilledMeter BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledMeterItemBillGroupFKs [ BilledMeterItem by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledMeterItem("sp_SysBilledMeterItem BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledPropertyBillGroupFKs [ BilledProperty by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledProperty>> BilledPropertyBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledProperty("sp_SysBilledProperty BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledPropertyItemBillGroupFKs [ BilledPropertyItem by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledPropertyItem("sp_SysBilledPropertyItem BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledStockItemBillGroupFKs [ BilledStockItem by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledStockItem>> BilledStockItemBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledStockItem("sp_SysBilledStockItem BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledVehicleBillGroupFKs [ BilledVehicle by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledVehicle>> BilledVehicleBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledVehicle("sp_SysBilledVehicle BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BilledVehicleItemBillGroupFKs [ BilledVehicleItem by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BilledVehicleItem("sp_SysBilledVehicleItem BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BillGroupParentFKs [ BillGroup by ParentFK ]
        /// </summary> 
        public virtual async Task<ICollection<BillGroup>> BillGroupParentFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BillGroup("sp_SysBillGroup ParentFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BillHeaderBillGroupFKs [ BillHeader by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BillHeader>> BillHeaderBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BillHeader("sp_SysBillHeader BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        /// <summary>
        /// BillProcessBillGroupFKs [ BillProcess by BillGroupFK ]
        /// </summary> 
        public virtual async Task<ICollection<BillProcess>> BillProcessBillGroupFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
                       sqlFilter = "where " + sqlFilter;
                   }
                   var dtos = await DTO.BillProcess("sp_SysBillProcess BillGroupFK=" + this.EntryID + (sqlFilter.Trim() == "" ? "" : " " + sqlFilter.Trim()) + "&pageNo=1&pageSize=99999");
                   return dtos;
        } 
        
        #if REPEAT // built in BillGroup.cs
        [ForeignKey("DepartmentFK")]
        [InverseProperty("BillGroupDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK {
            get {
                  return (DepartmentFK == null ? null 
                    : this.department ?? 
                      (this.department = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK).FirstOrDefault()));
                  
          }
        }
        #endif
        
        #if REPEAT // built in BillGroup.cs
        [ForeignKey("BelongsTo")]
        [InverseProperty("BillGroupBelongsTos")]
        public virtual Noncorporate NoncorporateBelongsTo {
            get {
                  return (BelongsTo == null ? null 
                    : this.noncorporate ?? 
                      (this.noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + BelongsTo).FirstOrDefault()));
                  
          }
        }
        #endif
        
        #if REPEAT // built in BillGroup.cs
        [ForeignKey("ParentFK")]
        [InverseProperty("BillGroupParentFKs")]
        public virtual BillGroup BillGroupParentFK {
            get {
                  return (ParentFK == null ? null 
                    : this.parent ?? 
                      (this.parent = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + ParentFK).FirstOrDefault()));
                  
          }
        }
        #endif
        #endregion
        
        public static string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        
        public static string ALL(string search = ""
        , int pageNo = 1
        , int pageSize = 25) {
            return "?"
            + SysDataSP
            + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true")
            + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") 
            + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) 
            + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) 
            + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "") {
            return "?" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true") + "&SessionID=" 
            + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") 
            + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) 
            + "&FirstOf=" + id.ToString(CultureInfo.InvariantCulture);
        }

         public static string RowLast(int id, string search = "") {
            return "?" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true") + "&SessionID=" 
            + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") 
            + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) 
            + "&LastOf=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "") {
            return "?" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true") + "&SessionID=" 
            + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") 
            + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
            + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }    
         
        public static string RowNext(int id, string search = "") {
            return "?" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true") + "&SessionID=" 
            + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") 
            + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
            + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
       
    }
}
