using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxRate", Schema = "dbo")]
    public partial class TaxRate
    {
        public TaxRate()
        {
        }
        private static string _SysDataSP = "spSys";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public Int32 EntryID { get; set; }

        [ForeignKey("TaxTypeTaxTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Type")]
        [Required]
        public Int32 TaxTypeFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Authority")]
        public Int32? TaxAuthorityFK { get; set; }

        [Required]
        [Display(Name = "Applied Rate")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal AppliedRate { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Start Year")]
        [Required]
        public Int16 StartYear { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Start Month")]
        public Byte? StartMonth { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        public string _ModelName
        {
            get { return "TaxRate"; }
        }
        public string _TableName
        {
            get { return "tbTaxRate"; }
        }
        public string _SelectSQL
        {
            get { return "select * from tbTaxRate "; }
        }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("<xof>", "=xof").Replace("~+xof~", "+xof~").Replace("<amp>", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents).Replace("<xof>", "=xof").Replace("~+xof~", "+xof~")
                    .Replace("'", "''")
                    .Replace(@"""", @"""""")
            ).Replace("<br>", "<br/>");
        }

        #if REPEAT // built in TaxRate.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "<amp>"
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "<amp>" : "")
                + (TaxTypeFK < 1 ? "" : (withParents ? "TaxTypeTaxTypeFK: <xof>" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "~+xof~" : "TaxTypeFK=" + TaxTypeFK.ToString() + "<amp>"))
                + (((TaxAuthorityFK == null))  ? "" : (withParents ? "TaxAuthorityTaxAuthorityFK: <xof>" + TaxAuthorityTaxAuthorityFK.ToStringUrlParameters(withParents) + "~+xof~" : "TaxAuthorityFK=" + TaxAuthorityFK.ToString() + "<amp>"))
                + (AppliedRate == 0 ? "" : "AppliedRate=" + AppliedRate.ToString() + "<amp>")
                + (StartYear < 1 ? "" : "StartYear=" + StartYear.ToString() + "<amp>")
                + (((StartMonth == null))  ? "" : "StartMonth=" + StartMonth.ToString() + "<amp>")
                + (((CreatedBy == null))  ? "" : "CreatedBy=" + CreatedBy.ToString() + "<amp>")
                + (((CreatedOn == null))  ? "" : "CreatedOn=" + CreatedOn.ToString() + "<amp>")
                + (((UpdatedBy == null))  ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "<amp>")
                + (((UpdatedOn == null))  ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "<amp>")
                + "IsDeleted=" + IsDeleted.ToString() + "<amp>"
                + "SysRowVersion=" + SysRowVersion.ToString() + "<amp>"
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "<amp>")
                + "<amp>";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("<amp>", "").Replace("<amp>", "").Replace("<amp>", "");
        }
        #endif
        private Models.TaxType _TaxTypeTaxTypeFK;
        [ForeignKey("TaxTypeFK")]
        [InverseProperty("TaxRateTaxTypeFKs")]
        public virtual Models.TaxType TaxTypeTaxTypeFK
        {
            get
            {
                if (TaxTypeFK >= 1)
                {
                    return (_TaxTypeTaxTypeFK ?? (_TaxTypeTaxTypeFK = Models.DTO.TaxType_X(sql: "select * from tbTaxType WHERE EntryID=" + TaxTypeFK.ToString()).FirstOrDefault()));
                }
                else
                {
                    return null;
                }
            }
        }
        private Models.TaxAuthority _TaxAuthorityTaxAuthorityFK;
        [ForeignKey("TaxAuthorityFK")]
        [InverseProperty("TaxRateTaxAuthorityFKs")]
        public virtual Models.TaxAuthority TaxAuthorityTaxAuthorityFK
        {
            get
            {
                if (TaxAuthorityFK != null)
                {
                    return (_TaxAuthorityTaxAuthorityFK ?? (_TaxAuthorityTaxAuthorityFK = Models.DTO.TaxAuthority_X(sql: "select * from tbTaxAuthority WHERE EntryID=" + TaxAuthorityFK.ToString()).FirstOrDefault()));
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public partial class TaxRate
    {
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " 'ALL', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@session=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@model='TaxRate',@search=" + MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'FIRST', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@session=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@model='TaxRate',@search=" + MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'Last', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@session=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@model='TaxRate',@search=" + MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'PREVIOUS', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@session=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@model='TaxRate',@search=" + MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " 'NEXT', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@session=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@model='TaxRate',@search=" + MyCode.Utils.valNull(search) + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxRate_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "TaxTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? TaxTypeFK_1 { get; set; }

        [Display(Name = "TaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? TaxAuthorityFK_1 { get; set; }

        [Display(Name = "AppliedRate")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal? AppliedRate_1 { get; set; }

        [Display(Name = "StartYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? StartYear_1 { get; set; }

        [Display(Name = "StartMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? StartMonth_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "TaxTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? TaxTypeFK_2 { get; set; }

        [Display(Name = "TaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? TaxAuthorityFK_2 { get; set; }

        [Display(Name = "AppliedRate")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AppliedRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? AppliedRate_2 { get; set; }

        [Display(Name = "StartYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StartYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int16? StartYear_2 { get; set; }

        [Display(Name = "StartMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StartMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Byte? StartMonth_2 { get; set; }

        private string _SysDataSP = "spSys";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in TaxRate_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " 'ALL', @UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@session=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
             + (EntryID_1.HasValue ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), v: true) : "")
                 + (EntryID_2.HasValue ? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), v: true) : "")
                 + (TaxTypeFK_1.HasValue ? ",@TaxTypeFK_1=" + MyCode.Utils.valNull(TaxTypeFK_1.ToString(), v: true) : "")
                 + (TaxTypeFK_2.HasValue ? ",@TaxTypeFK_2=" + MyCode.Utils.valNull(TaxTypeFK_2.ToString(), v: true) : "")
                 + (TaxAuthorityFK_1.HasValue ? ",@TaxAuthorityFK_1=" + MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), v: true) : "")
                 + (TaxAuthorityFK_2.HasValue ? ",@TaxAuthorityFK_2=" + MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), v: true) : "")
                 + (AppliedRate_1.HasValue ? ",@AppliedRate_1=" + MyCode.Utils.valNull(AppliedRate_1.ToString(), v: true) : "")
                 + (AppliedRate_2.HasValue ? ",@AppliedRate_2=" + MyCode.Utils.valNull(AppliedRate_2.ToString(), v: true) : "")
                 + (StartYear_1.HasValue ? ",@StartYear_1=" + MyCode.Utils.valNull(StartYear_1.ToString(), v: true) : "")
                 + (StartYear_2.HasValue ? ",@StartYear_2=" + MyCode.Utils.valNull(StartYear_2.ToString(), v: true) : "")
                 + (StartMonth_1.HasValue ? ",@StartMonth_1=" + MyCode.Utils.valNull(StartMonth_1.ToString(), v: true) : "")
                 + (StartMonth_2.HasValue ? ",@StartMonth_2=" + MyCode.Utils.valNull(StartMonth_2.ToString(), v: true) : "")
             + "";
        }
        #endif
    }
}
