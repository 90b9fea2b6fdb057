using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LucBuilding_Search
    {
        /// <summary>
        /// Start of the EntryID range. The pattern allows digits only, so a minus sign fails
        /// validation. Left null, this bound adds nothing to the string that Search builds.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Start of the BilledPropertyFK range. Like the other integer filters, it accepts only
        /// unsigned digit strings.
        /// </summary>
        [Display(Name = "BilledPropertyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledPropertyFK_1 { get; set; }

        /// <summary>
        /// Start of the area range. It is shown and edited with six decimal places, so 12.5 appears
        /// as 12.500000.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [Display(Name = "SquareMeterAreaPerFloor")]
        [DataType(DataType.Currency)]
        public decimal? SquareMeterAreaPerFloor_1 { get; set; }

        /// <summary>
        /// Start of the FloorCount range, limited to digits only.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FloorCount")]
        public int? FloorCount_1 { get; set; }

        /// <summary>
        /// Start of the OwnerFK range, limited to digits only.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OwnerFK")]
        public int? OwnerFK_1 { get; set; }

        /// <summary>
        /// Each _2 property is the end of its range. GenericCompare rejects an end below the
        /// matching _1 start. For example, start 10 and end 5 gives the error shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// End of the BilledPropertyFK range, checked against BilledPropertyFK_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyFK")]
        public int? BilledPropertyFK_2 { get; set; }

        /// <summary>
        /// End of the area range, with the same six-decimal format as its start and checked against
        /// it.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "SquareMeterAreaPerFloor_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "SquareMeterAreaPerFloor")]
        public decimal? SquareMeterAreaPerFloor_2 { get; set; }

        /// <summary>
        /// End of the FloorCount range, checked against FloorCount_1.
        /// </summary>
        [Display(Name = "FloorCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FloorCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FloorCount_2 { get; set; }

        /// <summary>
        /// End of the OwnerFK range, checked against OwnerFK_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OwnerFK")]
        [GenericCompare(CompareToPropertyName = "OwnerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? OwnerFK_2 { get; set; }

        /// <summary>
        /// The Bind attribute on the class excludes this property from model binding, so posted
        /// form data cannot set it. Its private getter means only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = A.OTWB.B(487318);

        /// <summary>
        /// Builds one string from a fixed prefix, SysDataSP and two session values, then one
        /// segment for each filter that is set.
        /// </summary>
        public string Search()
        {
            // The session lookups come first, so every result carries the current user and
            // session. Each filter then adds its segment only when it is non-null, and the value
            // passes through valNull. For example, with only FloorCount_1 = 3, just that segment
            // follows the prefix.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +


            (EntryID_1 == null ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +


            (EntryID_2 == null ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +


            (BilledPropertyFK_1 == null ? "" : A.OTWB.B(296022) + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true)) +


            (BilledPropertyFK_2 == null ? "" : A.OTWB.B(296071) + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true)) +


            (SquareMeterAreaPerFloor_1 == null ? "" : A.OTWB.B(487353) + ErpWeb.Services.MyCode.Utils.valNull(SquareMeterAreaPerFloor_1.ToString(), true)) +


            (SquareMeterAreaPerFloor_2 == null ? "" : A.OTWB.B(487416) + ErpWeb.Services.MyCode.Utils.valNull(SquareMeterAreaPerFloor_2.ToString(), true)) +


            (FloorCount_1 == null ? "" : A.OTWB.B(240740) + ErpWeb.Services.MyCode.Utils.valNull(FloorCount_1.ToString(), true)) +


            (FloorCount_2 == null ? "" : A.OTWB.B(240777) + ErpWeb.Services.MyCode.Utils.valNull(FloorCount_2.ToString(), true)) +


            (OwnerFK_1 == null ? "" : A.OTWB.B(487479) + ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_1.ToString(), true)) +


            (OwnerFK_2 == null ? "" : A.OTWB.B(487510) + ErpWeb.Services.MyCode.Utils.valNull(OwnerFK_2.ToString(), true));
        }
    }
}
