using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;

namespace  ErpWeb.Services.Models
{
    using System;
    
    #if REPEAT // built in CacCapitalChangeDiscount.cs
    [Table("tbCacCapitalChangeDiscount", Schema="dbo")]
    #endif
    public partial class CacCapitalChangeDiscount
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Required]
        [ForeignKey("CacCapitalChangeCacCapitalChangeFK")]
        [Display(Name = "Cac Capital Change")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CacCapitalChangeFK { get; set; }
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Valuation Date")]
        public System.DateTime ValuationDate { get; set; }
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Discount Per Share")]
        public decimal DiscountPerShare { get; set; }
        [AllowHtml]
        [DataType(DataType.MultilineText)]
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        
        /// Model name
        public string _ModelName {
            get { return "CacCapitalChangeDiscount"; }
        }
        
        /// Table name in database
        public string _TableName {
            get { return "tbCacCapitalChangeDiscount"; }
        }
        
        /// Get all records
        public string _SelectSQL {
            get { return "select * from tbCacCapitalChangeDiscount"; }
        }
    
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("'", "").Replace(Environment.NewLine, "").Replace("&", "");
        }
        #endif
        
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("'", "").Replace(Environment.NewLine, "").Replace(@"\", " ").Replace(@"""", @"\""").Replace(@"\r\n", @" ");
        }
        #endif
    
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "&" + "EntryID=" + (EntryID < 1 ? "NULL" : EntryID.ToString() + "") 
                +(CacCapitalChangeFK < 1 ? "" : "&CacCapitalChangeFK=" + (withParents == false ? CacCapitalChangeFK.ToString() + "" : "@MERGEParent" + CacCapitalChangeCacCapitalChangeFK.ToStringUrlParameters(withParents)+ "EndMERGE")) 
                +"&ValuationDate=" + ValuationDate 
                +"&DiscountPerShare=" + (DiscountPerShare == 0 ? "NULL" : DiscountPerShare.ToString() + "") 
                +"&Notes=" + (String.IsNullOrEmpty(Notes) ? "NULL" : Notes + "")
                +"&CreatedBy=" + (!(CreatedBy.HasValue) ? "NULL" : CreatedBy.ToString() + "") 
                +"&CreatedOn=" + (!(CreatedOn.HasValue) ? "NULL" : CreatedOn.ToString() + "") 
                +"&UpdatedBy=" + (!(UpdatedBy.HasValue) ? "NULL" : UpdatedBy.ToString() + "") 
                +"&UpdatedOn=" + (!(UpdatedOn.HasValue) ? "NULL" : UpdatedOn.ToString() + "") 
                +"&IsDeleted=" + IsDeleted 
                +"&SysRowVersion=" + SysRowVersion 
                +"&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "NULL" : SysRef + "")
                +"&";
        }
        #endif
        
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
        }
        #endif
        
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        [InverseProperty("CacCapitalChangeDiscountCacCapitalChangeFKs")]
        [ForeignKey("CacCapitalChangeFK")]
        public virtual CacCapitalChange CacCapitalChangeCacCapitalChangeFK {
            get { return CacCapitalChangeFK < 1 ? null : _cacCapitalChangeCacCapitalChangeFK ?? (_cacCapitalChangeCacCapitalChangeFK = DTO.CacCapitalChange_X("SELECT * FROM tbCacCapitalChange WHERE EntryID=" + CacCapitalChangeFK.ToString()).FirstOrDefault()); }
        }
        #endif
        CacCapitalChange _cacCapitalChangeCacCapitalChangeFK;
        
        static string _sysDataSP = "CacCapitalChangeDiscount_Select";
        public static string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchUsingOR=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
        #endif
        
        public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchUsingOR=" + Utils.valNull(search) + ",@RowNo=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        
        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchUsingOR=" + Utils.valNull(search) + ",@RowNo=-" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        
        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchUsingOR=" + Utils.valNull(search) + ",@Previous=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        
        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchUsingOR=" + Utils.valNull(search) + ",@Next=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
    }
    
    [Bind(Exclude = "SysDataSP")]
    public partial class CacCapitalChangeDiscount_Search {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "CacCapitalChangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CacCapitalChangeFK_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValuationDate")]
        public Nullable<System.DateTime> ValuationDate_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DiscountPerShare")]
        public Nullable<decimal> DiscountPerShare_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "CacCapitalChangeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CacCapitalChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CacCapitalChangeFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValuationDate")]
        [GenericCompare(CompareToPropertyName="ValuationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> ValuationDate_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "DiscountPerShare")]
        [GenericCompare(CompareToPropertyName="DiscountPerShare_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> DiscountPerShare_2 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        string _sysDataSP = "CacCapitalChangeDiscount_Select";
        public string SysDataSP {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #if REPEAT // built in CacCapitalChangeDiscount.cs
        public String Search() {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                +(!(EntryID_1.HasValue) ? "" : "" + Utils.valNull(EntryID_1.ToString(), true)) 
                +(!(EntryID_2.HasValue) ? "" : "" + Utils.valNull(EntryID_2.ToString(), true)) 
                +(!(CacCapitalChangeFK_1.HasValue) ? "" : "" + Utils.valNull(CacCapitalChangeFK_1.ToString(), true)) 
                +(!(CacCapitalChangeFK_2.HasValue) ? "" : "" + Utils.valNull(CacCapitalChangeFK_2.ToString(), true)) 
                +(!(ValuationDate_1.HasValue) ? "" : "" + Utils.valNull(Utils.ToDateString(ValuationDate_1))) 
                +(!(ValuationDate_2.HasValue) ? "" : "" + Utils.valNull(Utils.ToDateString(ValuationDate_2))) 
                +(!(DiscountPerShare_1.HasValue) ? "" : "" + Utils.valNull(DiscountPerShare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                +(!(DiscountPerShare_2.HasValue) ? "" : "" + Utils.valNull(DiscountPerShare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }
}
