using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CollectionTrend.cs
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    #endif
    public partial class CollectionTrend_Search
    {
        public CollectionTrend_Search() { }

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "ItemType")]
        public string ItemType_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "ItemCode")]
        public string ItemCode_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "ItemName")]
        public string ItemName_1 { get; set; }
        [Display(Name = "pYear"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? pYear_1 { get; set; }
        [Display(Name = "pMonth"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? pMonth_1 { get; set; }
        [Display(Name = "TotalAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? TotalAmount_1 { get; set; }
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), Display(Name = "TotalCount")]
        public decimal? TotalCount_1 { get; set; }
        [Display(Name = "IsReplaced")]
        public bool? IsReplaced_1 { get; set; }

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "ItemType")]
        public string ItemType_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "ItemCode")]
        public string ItemCode_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "ItemName")]
        public string ItemName_2 { get; set; }
        [Display(Name = "pYear"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "pYear_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? pYear_2 { get; set; }
        [Display(Name = "pMonth"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = "pMonth_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? pMonth_2 { get; set; }
        [Display(Name = "TotalAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency),
            GenericCompare(CompareToPropertyName = "TotalAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalAmount_2 { get; set; }
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), Display(Name = "TotalCount"),
            GenericCompare(CompareToPropertyName = "TotalCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalCount_2 { get; set; }
        [Display(Name = "IsReplaced")]
        public bool? IsReplaced_2 { get; set; }



        #if REPEAT // built in CollectionTrend.cs (with the SysDataSP it backs)
        private string _SysDataSP = SecVal.Esc("nnmvcl58ad8vb27dd407fqqq");
        #endif
        #if REPEAT // built in CollectionTrend.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in CollectionTrend.cs
        public string Search()
        {
            return "EXEC [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] @uid=" + Utils.GetSessionValue(Sessions.UserEntryID, ReqVal.Num) + ", @sessionid=" + Utils.GetSessionValue(Sessions.SessionID, ReqVal.Num) +
                (EntryID_1 == null ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ItemType_1 == null ? "" : ", @ItemType1=" + Utils.valNull(ItemType_1)) +
                (ItemCode_1 == null ? "" : ", @ItemCode1=" + Utils.valNull(ItemCode_1)) +
                (ItemName_1 == null ? "" : ", @ItemName1=" + Utils.valNull(ItemName_1)) +
                (pYear_1 == null ? "" : ", @pYear1=" + Utils.valNull(pYear_1.ToString(), true)) +
                (pYear_2 == null ? "" : ", @pYear2=" + Utils.valNull(pYear_2.ToString(), true)) +
                (pMonth_1 == null ? "" : ", @pMonth1=" + Utils.valNull(pMonth_1.ToString(), true)) +
                (pMonth_2 == null ? "" : ", @pMonth2=" + Utils.valNull(pMonth_2.ToString(), true)) +
                (TotalAmount_1 == null ? "" : ", @TotalAmount1=" + Utils.valNull(TotalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (TotalAmount_2 == null ? "" : ", @TotalAmount2=" + Utils.valNull(TotalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (TotalCount_1 == null ? "" : ", @TotalCount1=" + Utils.valNull(TotalCount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (TotalCount_2 == null ? "" : ", @TotalCount2=" + Utils.valNull(TotalCount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (IsReplaced_1 == null ? "" : ", @IsReplaced1=" + Utils.valNull(IsReplaced_1.ToString(), true));

        }
        #endif
    }
}
