using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GoodsClassification_Search
    {
        public string SysDataSP { private get; set; } = "Search_Goods_Classifications";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        [Display(Name = "Description")]
        [MaxLength(250)]
        public string Description_1 { get; set; }
        [Display(Name = "CustomCode1")]
        [MaxLength(150)]
        public string CustomCode1_1 { get; set; }
        [Display(Name = "CustomCode2")]
        [MaxLength(150)]
        public string CustomCode2_1 { get; set; }
        [Display(Name = "CustomCode3")]
        [MaxLength(150)]
        public string CustomCode3_1 { get; set; }
        [Display(Name = "CustomCode4")]
        [MaxLength(150)]
        public string CustomCode4_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }
        [Display(Name = "Description")]
        [MaxLength(250)]
        public string Description_2 { get; set; }
        [Display(Name = "CustomCode1")]
        [MaxLength(150)]
        public string CustomCode1_2 { get; set; }
        [Display(Name = "CustomCode2")]
        [MaxLength(150)]
        public string CustomCode2_2 { get; set; }
        [Display(Name = "CustomCode3")]
        [MaxLength(150)]
        public string CustomCode3_2 { get; set; }
        [Display(Name = "CustomCode4")]
        [MaxLength(150)]
        public string CustomCode4_2 { get; set; }

        #if REPEAT // built in GoodsClassification_Search.cs
        public string Search()
        {
            return @"
                EXEC " + SysDataSP + @" 
                    @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @",
                    @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" + (!EntryID_1.HasValue ? "" : @",
                    @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + "" + (!EntryID_2.HasValue ? "" : @",
                    @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + "" + (!ParentFK_1.HasValue ? "" : @",
                    @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true)) + "" + (!ParentFK_2.HasValue ? "" : @",
                    @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true)) + "" + (Description_1 == null ? "" : @",
                    @Description_1 = N" + Utils.valNull(Description_1, false)) + "" + (CustomCode1_1 == null ? "" : @",
                    @CustomCode1_1 = N" + Utils.valNull(CustomCode1_1, false)) + "" + (CustomCode2_1 == null ? "" : @",
                    @CustomCode2_1 = N" + Utils.valNull(CustomCode2_1, false)) + "" + (CustomCode3_1 == null ? "" : @",
                    @CustomCode3_1 = N" + Utils.valNull(CustomCode3_1, false)) + "" + (CustomCode4_1 == null ? "" : @",
                    @CustomCode4_1 = N" + Utils.valNull(CustomCode4_1, false));
        }
        #endif
    }
}
