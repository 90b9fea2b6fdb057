/*
 * Holds the criteria of a plot ownership search form as single values and start-to-end pairs, and
 * Search turns them into one EXEC text for a stored procedure. Model binding fills the properties,
 * the data annotations check them, and GenericCompare ties each _2 value to its _1 partner. Search
 * writes the user ID, the quoted session ID and seventeen filter values as positional arguments
 * behind the SysDataSP prefix. Every slot is therefore always present, and the order of the values
 * decides which parameter receives each one.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShip_Search
    {
        /// <summary>
        /// Leaves every filter unset, so Search on a new instance hands valNull a null for each
        /// filter. The two percent values are the exception and get an empty string instead.
        /// </summary>
        public PlotOwnerShip_Search()
        {
        }

        #region Single Value Fields
        /// <summary>
        /// Each property keeps its value in a private backing field with a plain getter and setter,
        /// so nothing is checked or converted on assignment. Validation comes only from the
        /// attributes.
        /// </summary>
        private int? _EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID_1;
            }
            set
            {
                _EntryID_1 = value;
            }
        }


        private int? _PlotFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PlotFK")]
        public int? PlotFK_1
        {
            get
            {
                return _PlotFK_1;
            }
            set
            {
                _PlotFK_1 = value;
            }
        }


        private int? _OwnerFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OwnerFK")]
        public int? OwnerFK_1
        {
            get
            {
                return _OwnerFK_1;
            }
            set
            {
                _OwnerFK_1 = value;
            }
        }


        /// <summary>
        /// Displayed and edited with four decimals, so 12.5 shows as 12.5000. The Currency data
        /// type is only a display hint for views.
        /// </summary>
        private decimal? _OwnershipInterestPercent_1;
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "OwnershipInterestPercent")]
        public decimal? OwnershipInterestPercent_1
        {
            get
            {
                return _OwnershipInterestPercent_1;
            }
            set
            {
                _OwnershipInterestPercent_1 = value;
            }
        }


        private DateTime? _RegisteredDate_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RegisteredDate")]
        public DateTime? RegisteredDate_1
        {
            get
            {
                return _RegisteredDate_1;
            }
            set
            {
                _RegisteredDate_1 = value;
            }
        }


        private DateTime? _TransferDate_1;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "TransferDate")]
        public DateTime? TransferDate_1
        {
            get
            {
                return _TransferDate_1;
            }
            set
            {
                _TransferDate_1 = value;
            }
        }


        private int? _LandFeeHeaderFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LandFeeHeaderFK")]
        public int? LandFeeHeaderFK_1
        {
            get
            {
                return _LandFeeHeaderFK_1;
            }
            set
            {
                _LandFeeHeaderFK_1 = value;
            }
        }


        private int? _FiledByFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FiledByFK")]
        public int? FiledByFK_1
        {
            get
            {
                return _FiledByFK_1;
            }
            set
            {
                _FiledByFK_1 = value;
            }
        }


        /// <summary>
        /// Nullable so the form can leave approval unfiltered. Search writes a set value through
        /// bool.ToString, as True or False.
        /// </summary>
        private bool? _IsApprovalComplete_1;
        [Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_1
        {
            get
            {
                return _IsApprovalComplete_1;
            }
            set
            {
                _IsApprovalComplete_1 = value;
            }
        }


        #endregion

        #region From-To Value Fields


        /// <summary>
        /// End of the EntryID range: GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so a start of 10 with an end of 5 fails with the message, while 10
        /// and 10 pass. The other _2 properties below repeat this rule, except
        /// IsApprovalComplete_2.
        /// </summary>
        private int? _EntryID_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
          CompareToPropertyName = "EntryID_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get
            {
                return _EntryID_2;
            }
            set
            {
                _EntryID_2 = value;
            }
        }


        private int? _PlotFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
          CompareToPropertyName = "PlotFK_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PlotFK")]
        public int? PlotFK_2
        {
            get
            {
                return _PlotFK_2;
            }
            set
            {
                _PlotFK_2 = value;
            }
        }


        private int? _OwnerFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
          CompareToPropertyName = "OwnerFK_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "OwnerFK")]
        public int? OwnerFK_2
        {
            get
            {
                return _OwnerFK_2;
            }
            set
            {
                _OwnerFK_2 = value;
            }
        }


        /// <summary>
        /// The compare applies to decimals too: a start of 10.5 with an end of 10.25 fails, while
        /// 10.5 and 10.5000 pass as equal values.
        /// </summary>
        private decimal? _OwnershipInterestPercent_2;
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(
          CompareToPropertyName = "OwnershipInterestPercent_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "OwnershipInterestPercent")]
        public decimal? OwnershipInterestPercent_2
        {
            get
            {
                return _OwnershipInterestPercent_2;
            }
            set
            {
                _OwnershipInterestPercent_2 = value;
            }
        }


        private DateTime? _RegisteredDate_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(
          CompareToPropertyName = "RegisteredDate_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "RegisteredDate")]
        public DateTime? RegisteredDate_2
        {
            get
            {
                return _RegisteredDate_2;
            }
            set
            {
                _RegisteredDate_2 = value;
            }
        }


        private DateTime? _TransferDate_2;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(
          CompareToPropertyName = "TransferDate_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TransferDate")]
        public DateTime? TransferDate_2
        {
            get
            {
                return _TransferDate_2;
            }
            set
            {
                _TransferDate_2 = value;
            }
        }


        private int? _LandFeeHeaderFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
          CompareToPropertyName = "LandFeeHeaderFK_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "LandFeeHeaderFK")]
        public int? LandFeeHeaderFK_2
        {
            get
            {
                return _LandFeeHeaderFK_2;
            }
            set
            {
                _LandFeeHeaderFK_2 = value;
            }
        }


        private int? _FiledByFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
          CompareToPropertyName = "FiledByFK_1",
          OperatorName = GenericCompareOperator.GreaterThanOrEqual,
          ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FiledByFK")]
        public int? FiledByFK_2
        {
            get
            {
                return _FiledByFK_2;
            }
            set
            {
                _FiledByFK_2 = value;
            }
        }


        private bool? _IsApprovalComplete_2;
        [Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_2
        {
            get
            {
                return _IsApprovalComplete_2;
            }
            set
            {
                _IsApprovalComplete_2 = value;
            }
        }



        #endregion

        #region Default SysData Parameters
        /// <summary>
        /// Default prefix: an EXEC of the ownership search procedure ending in a space, so the user
        /// ID follows the name directly as the first positional argument.
        /// </summary>
        private string _SysDataSP = "EXEC dbo.[PlotOwnership_Search] ";

        /// <summary>
        /// The class's Bind attribute excludes this property from model binding, so posted data
        /// cannot replace the procedure text. Code may still set it, and the private getter leaves
        /// Search as its only reader.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds the call without running it. Its 19 comma-separated values must stay in the order
        /// of the procedure's parameters, because inserting or dropping one shifts every later
        /// value onto the wrong parameter.
        /// </summary>
        public string Search()
        {
            // Each nullable number is turned to text with ?. so an empty filter hands valNull a
            // null, with true as the second argument. The percent values use the invariant
            // culture, so 12.5 becomes "12.5" rather than "12,5", whose comma would split the
            // list, and they fall back to "" when empty. Dates go through ToDateString and then
            // valNull with no second argument. The user ID is not quoted, while the session ID is.
            return SysDataSP
              + Utils.GetSessionValue(Sessions.UserEntryID) + ","
              + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
              + "," + Utils.valNull(EntryID_1?.ToString(), true)
              + "," + Utils.valNull(EntryID_2?.ToString(), true)
              + "," + Utils.valNull(PlotFK_1?.ToString(), true)
              + "," + Utils.valNull(PlotFK_2?.ToString(), true)
              + "," + Utils.valNull(OwnerFK_1?.ToString(), true)
              + "," + Utils.valNull(OwnerFK_2?.ToString(), true)
              + "," + Utils.valNull(OwnershipInterestPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
              + "," + Utils.valNull(OwnershipInterestPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
              + "," + Utils.valNull(Utils.ToDateString(RegisteredDate_1))
              + "," + Utils.valNull(Utils.ToDateString(RegisteredDate_2))
              + "," + Utils.valNull(Utils.ToDateString(TransferDate_1))
              + "," + Utils.valNull(Utils.ToDateString(TransferDate_2))
              + "," + Utils.valNull(LandFeeHeaderFK_1?.ToString(), true)
              + "," + Utils.valNull(LandFeeHeaderFK_2?.ToString(), true)
              + "," + Utils.valNull(FiledByFK_1?.ToString(), true)
              + "," + Utils.valNull(FiledByFK_2?.ToString(), true)
              + "," + Utils.valNull(IsApprovalComplete_1?.ToString(), true)
              + "";
        }
    }
}
