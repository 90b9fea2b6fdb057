using System.Globalization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// VendorCard search fields
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VendorCard_Search
    {
        #if REPEAT // built in VendorCard_Search.cs
        public VendorCard_Search() { }
        #endif


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "NfcCardFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NfcCardFK_1 { get; set; }


        [Display(Name = "VendorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VendorFK_1 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionLimitDr")]
        public decimal? TransactionLimitDr_1 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionLimitCr")]
        public decimal? TransactionLimitCr_1 { get; set; }


        [Display(Name = "DailyLimitDr")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DailyLimitDr_1 { get; set; }


        [Display(Name = "DailyLimitCr")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DailyLimitCr_1 { get; set; }



        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "NfcCardFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NfcCardFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NfcCardFK_2 { get; set; }


        [Display(Name = "VendorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VendorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VendorFK_2 { get; set; }


        [Display(Name = "TransactionLimitDr")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionLimitDr_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TransactionLimitDr_2 { get; set; }


        [Display(Name = "TransactionLimitCr")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionLimitCr_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TransactionLimitCr_2 { get; set; }


        [Display(Name = "DailyLimitDr")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DailyLimitDr_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DailyLimitDr_2 { get; set; }


        [Display(Name = "DailyLimitCr")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DailyLimitCr_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DailyLimitCr_2 { get; set; }


        /// <summary>
        /// Table valued function name
        /// </summary>
        string _sysDataSP = "dbo.VendorCard_ALL";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #if REPEAT // built in VendorCard_Search.cs
        public string Search()
        {
            return $@"SELECT *, TotalRecords = COUNT(*) OVER() 
                FROM {SysDataSP}(default,default,default,default,{Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}) WHERE 1=1" +
                (EntryID_1 != null ? " AND EntryID >= "+Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? " AND EntryID <= "+Utils.valNull(EntryID_2.ToString(), true) : "") +
                (NfcCardFK_1 != null ? " AND NfcCardFK >= "+Utils.valNull(NfcCardFK_1.ToString(), true) : "") +
                (NfcCardFK_2 != null ? " AND NfcCardFK <= "+Utils.valNull(NfcCardFK_2.ToString(), true) : "") +
                (VendorFK_1 != null ? " AND VendorFK >= "+Utils.valNull(VendorFK_1.ToString(), true) : "") +
                (VendorFK_2 != null ? " AND VendorFK <= "+Utils.valNull(VendorFK_2.ToString(), true) : "") +
                (TransactionLimitDr_1 != null ? " AND TransactionLimitDr >= "+Utils.valNull(TransactionLimitDr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (TransactionLimitDr_2 != null ? " AND TransactionLimitDr <= "+Utils.valNull(TransactionLimitDr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (TransactionLimitCr_1 != null ? " AND TransactionLimitCr >= "+Utils.valNull(TransactionLimitCr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (TransactionLimitCr_2 != null ? " AND TransactionLimitCr <= "+Utils.valNull(TransactionLimitCr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (DailyLimitDr_1 != null ? " AND DailyLimitDr >= "+Utils.valNull(DailyLimitDr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (DailyLimitDr_2 != null ? " AND DailyLimitDr <= "+Utils.valNull(DailyLimitDr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (DailyLimitCr_1 != null ? " AND DailyLimitCr >= "+Utils.valNull(DailyLimitCr_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (DailyLimitCr_2 != null ? " AND DailyLimitCr <= "+Utils.valNull(DailyLimitCr_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
        }
        #endif
    }

    /// <summary>
    /// ViolationType data model
    /// </summary>
    [Table("tbViolationType", Schema = "dbo")]
    public partial class ViolationType
    {
        public ViolationType() {}


        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        [Required]
        [MaxLength(150)]
        [Display(Name = "Violation Type Name")]
        public string ViolationTypeName { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString =  "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString =  "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "ViolationType"; } }

        public string _TableName { get { return "tbViolationType"; } }

        #if REPEAT // built in ViolationType.cs
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbViolationType]"; } }
        #endif
        #if REPEAT // built in ViolationType.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(boolTrue, septTrue).Replace(boolFalse, septFalse).Replace(septNull, "");
        }
        #endif

        #if REPEAT // built in ViolationType.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(boolTrue, septTrue).Replace(boolFalse, septFalse).Replace(septEverySep, septEverySepReplace).Replace(septSep, septJsonReplace).Replace(septFrontBack, "");
        }
        #endif

        #if REPEAT // built in ViolationType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return sept + 
                (EntryID >= 1 ? (septParamKeep + EntryID.ToString() + septNull) : septParamNull) +
                (string.IsNullOrEmpty(ViolationTypeName) ? septParamNull : (septParamStr + ViolationTypeName + septNull)) +
                (CreatedBy == null ? septParamNull : (septParam + CreatedBy.ToString() + septNull)) +
                (CreatedOn == null ? septParamNull : (septParamDate + CreatedOn.ToString() + septNull)) +
                (UpdatedBy == null ? septParamNull : (septParamKeep + UpdatedBy.ToString() + septNull)) +
                (UpdatedOn == null ? septParamNull : (septParamDateKeep + UpdatedOn.ToString() + septNull)) +
            septParam +
                IsDeleted.ToString() +
            septParam +
                SysRowVersion.ToString() + septNull;
        }
        #endif
        #if REPEAT // built in ViolationType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(sept, "").Replace(septParam, "").Replace(septNull, "");
        }
        #endif

        private const string sqlTrafficViolationViolationTypeFKs = "SELECT * FROM tbTrafficViolation WHERE ViolationTypeFK = ";

        /// <summary>
        /// Over schema related TrafficVios via ViolationTypeFK
        /// </summary>

        public virtual async Task<ICollection<TrafficViolation>> TrafficViolationViolationTypeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = $" AND {sqlFilter}";
            }
            return await DTO.TrafficViolation(sqlTrafficViolationViolationTypeFKs + EntryID.ToString() + sqlFilter);
        }

        /// <summary>
        /// Table valued function name
        /// </summary>
        private static string _sysDataSP = "dbo.ViolationType_ALL";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #if REPEAT // built in ViolationType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return sql1 +
                $@"{SysDataSP}({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in ViolationType.cs
        public static string RowFirst(int id, string search = "")
        {
            return sql1 +
                $@"{SysDataSP}({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},default,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in ViolationType.cs
        public static string RowLast(int id, string search = "")
        {
            return sql1 +
                $@"{SysDataSP}({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},default,-{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in ViolationType.cs
        public static string RowPrevious(int id, string search = "")
        {
            return sql1 +
                $@"{SysDataSP}({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},default,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in ViolationType.cs
        public static string RowNext(int id, string search = "")
        {
            return sql1 +
                $@"{SysDataSP}({Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},default,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif
    }
}
