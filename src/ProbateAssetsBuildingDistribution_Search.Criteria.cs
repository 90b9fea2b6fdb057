/*
 * Holds the criteria for a search as start and end pairs, with validation attributes on each
 * field, and turns the filled ones into a single stored-procedure call string. Fields ending in _1
 * are start bounds and fields ending in _2 are end bounds, and Search sends them as Start and End
 * arguments. The class-level Bind attribute excludes SysDataSP from MVC model binding, so a posted
 * form cannot set the procedure name.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = nameof(SysDataSP))]
    public partial class ProbateAssetsBuildingDistribution_Search
    {

        /// <summary>
        /// Start of the EntryID range. The pattern ^\d+$ admits digits only, so a minus sign or
        /// decimal point fails validation.
        /// </summary>
        private int? _EntryID_1;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }


        private int? _ProbateAssetsBuildingFK_1;

        [Display(Name = "ProbateAssetsBuildingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateAssetsBuildingFK_1
        {
            get { return _ProbateAssetsBuildingFK_1; }
            set { _ProbateAssetsBuildingFK_1 = value; }
        }


        private int? _ProbateRelativesFK_1;

        [Display(Name = "ProbateRelativesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateRelativesFK_1
        {
            get { return _ProbateRelativesFK_1; }
            set { _ProbateRelativesFK_1 = value; }
        }


        /// <summary>
        /// Start of the AmountDue range. It is displayed with two decimals, also in edit mode, for
        /// example 7 shows as 7.00.
        /// </summary>
        private decimal? _AmountDue_1;

        [Display(Name = "AmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? AmountDue_1
        {
            get { return _AmountDue_1; }
            set { _AmountDue_1 = value; }
        }




        /// <summary>
        /// End of the EntryID range. GenericCompare requires it to be greater than or equal to
        /// EntryID_1. The three _2 fields that follow use the same pattern, each paired with its
        /// own _1 field.
        /// </summary>
        private int? _EntryID_2;

        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }


        private int? _ProbateAssetsBuildingFK_2;

        [GenericCompare(CompareToPropertyName = nameof(ProbateAssetsBuildingFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProbateAssetsBuildingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateAssetsBuildingFK_2
        {
            get { return _ProbateAssetsBuildingFK_2; }
            set { _ProbateAssetsBuildingFK_2 = value; }
        }


        private int? _ProbateRelativesFK_2;

        [GenericCompare(CompareToPropertyName = nameof(ProbateRelativesFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProbateRelativesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateRelativesFK_2
        {
            get { return _ProbateRelativesFK_2; }
            set { _ProbateRelativesFK_2 = value; }
        }


        /// <summary>
        /// End of the AmountDue range, checked against AmountDue_1 like the other end bounds and
        /// formatted like AmountDue_1.
        /// </summary>
        private decimal? _AmountDue_2;

        [GenericCompare(CompareToPropertyName = nameof(AmountDue_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? AmountDue_2
        {
            get { return _AmountDue_2; }
            set { _AmountDue_2 = value; }
        }



        /// <summary>
        /// Name of the procedure that Search puts at the front of the string it builds.
        /// </summary>
        private string _SysDataSP = "SP_Web_ProbateAssetsBuildingDistributionGet";
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the name but cannot read it back.
            // Only Search uses the value.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        // I pass this function the search class values, and it returns the modified SQL string
        public string Search()
        {
            // The string starts with the procedure name and the session's UserEntryID and
            // SessionID, with "0" passed to each lookup. Each bound is appended only when it has a
            // value, so an empty field adds nothing. For example, with only EntryID_1 = 5 set, the
            // only argument added is ", StartEntryID=" followed by Utils.valNull("5", true).
            // Amounts use the invariant culture, so 12.5 becomes "12.5" under any thread culture.
            return
                $"{SysDataSP} " + 
                $"UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " + 
                $"SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + 

                (EntryID_1.HasValue ? ", StartEntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", EndEntryID=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ProbateAssetsBuildingFK_1.HasValue ? ", StartProbateAssetsBuildingFK=" + Utils.valNull(ProbateAssetsBuildingFK_1.ToString(), true) : "") +
                (ProbateAssetsBuildingFK_2.HasValue ? ", EndProbateAssetsBuildingFK=" + Utils.valNull(ProbateAssetsBuildingFK_2.ToString(), true) : "") +
                (ProbateRelativesFK_1.HasValue ? ", StartProbateRelativesFK=" + Utils.valNull(ProbateRelativesFK_1.ToString(), true) : "") +
                (ProbateRelativesFK_2.HasValue ? ", EndProbateRelativesFK=" + Utils.valNull(ProbateRelativesFK_2.ToString(), true) : "") +
                (AmountDue_1.HasValue ? ", StartAmountDue=" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (AmountDue_2.HasValue ? ", EndAmountDue=" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
        }

    }
}
