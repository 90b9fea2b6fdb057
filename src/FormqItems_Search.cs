using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class FormqItems_Search
	{
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "FormqFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FormqFK_1 { get; set; }

        [Display(Name = "ItemDescription")]
        [MaxLength(500)]
        public string ItemDescription_1 { get; set; }

        [Display(Name = "Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1 { get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UnitCost")]
        public decimal? UnitCost_1 { get; set; }

        [Display(Name = "IsDiscount")]
        public bool? IsDiscount_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "FormqFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(FormqFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FormqFK_2 { get; set; }

        [Display(Name = "ItemDescription")]
        [MaxLength(500)]
        public string ItemDescription_2 { get; set; }

        [Display(Name = "Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(Quantity_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Quantity_2 { get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(UnitsOfMeasureFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UnitsOfMeasureFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UnitCost")]
        [GenericCompare(CompareToPropertyName = nameof(UnitCost_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? UnitCost_2 { get; set; }

        [Display(Name = "IsDiscount")]
        public bool? IsDiscount_2 { get; set; }

        #if REPEAT // built in FormqItems.cs
        public string SysDataSP { private get; set; } = "dbo.sysdata";
        #endif

        public string Search()
        {
            string sql = "EXECUTE " + SysDataSP
                + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!FormqFK_1.HasValue ? "" : ", @FormqFK_1=" + Utils.valNull(FormqFK_1.ToString(), true))
				+ (!FormqFK_2.HasValue ? "" : ", @FormqFK_2=" + Utils.valNull(FormqFK_2.ToString(), true))
				+ (ItemDescription_1 == null ? "" : ", @ItemDescription_1=" + Utils.valNull(ItemDescription_1, false))
				+ (!Quantity_1.HasValue ? "" : ", @Quantity_1=" + Utils.valNull(Quantity_1.ToString(), true))
				+ (!Quantity_2.HasValue ? "" : ", @Quantity_2=" + Utils.valNull(Quantity_2.ToString(), true))
				+ (!UnitsOfMeasureFK_1.HasValue ? "" : ", @UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
				+ (!UnitsOfMeasureFK_2.HasValue ? "" : ", @UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
				+ (!UnitCost_1.HasValue ? "" : ", @UnitCost_1=" + Utils.valNull(UnitCost_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!UnitCost_2.HasValue ? "" : ", @UnitCost_2=" + Utils.valNull(UnitCost_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!IsDiscount_1.HasValue ? "" : ", @IsDiscount_1=" + Utils.valNull(IsDiscount_1.ToString(), true))
				;

            return sql;
        }
    }
}
