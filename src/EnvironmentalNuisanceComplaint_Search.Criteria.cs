/*
 * Holds the optional range filters for searching environmental nuisance complaints and turns them
 * into the text of a stored procedure call. Each filter comes as a pair: the _1 property is the
 * start of a range and the _2 property is the end, and the _2 property is checked against its _1
 * partner during validation. Search reads the filters that are set, plus two session values, and
 * appends them as named parameters to an exec statement for the procedure held in SysDataSP. The
 * string is only returned; running it is left to the caller.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web;
using ErpWeb.Services.Models;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EnvironmentalNuisanceComplaint_Search
    {

        //PROPERTIES
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// The pattern accepts digits only, so a negative such as -3 fails validation, as it would
        /// for EntryID_1 above.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NuisanceBy")]
        public int? NuisanceBy_1 { get; set; }

        /// <summary>
        /// Start of the NuisanceTypeFK range; leaving it null drops its parameter from the call
        /// that Search builds.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NuisanceTypeFK")]
        public int? NuisanceTypeFK_1 { get; set; }

        /// <summary>
        /// Shown and edited as day, abbreviated month and four-digit year, because
        /// ApplyFormatInEditMode is set.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ViolationDate")]
        public DateTime? ViolationDate_1 { get; set; }

        /// <summary>
        /// Start of the BookedBy range; it is the property that BookedBy_2 is compared against.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BookedBy")]
        public int? BookedBy_1 { get; set; }

        /// <summary>
        /// Start of the ReportedBy range; it is the property that ReportedBy_2 is compared against.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReportedBy")]
        public int? ReportedBy_1 { get; set; }

        /// <summary>
        /// Shown with exactly two decimals, so 12.5 is displayed as 12.50 in both display and edit
        /// modes.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "AmountDue")]
        public decimal? AmountDue_1 { get; set; }

        /// <summary>
        /// Start of the DueDate range; it uses the same display format as ViolationDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_1 { get; set; }

        /// <summary>
        /// Start of the BillDetailsFK range; as with every other filter, null means no parameter is
        /// sent.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// End of the EntryID range, compared with GreaterThanOrEqual against EntryID_1, so a start
        /// of 10 with an end of 10 is accepted. Both ends share the same display name.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// End of the NuisanceBy range, compared with NuisanceBy_1 in the same way as EntryID_2.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NuisanceBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "NuisanceBy")]
        public int? NuisanceBy_2 { get; set; }

        /// <summary>
        /// End of the NuisanceTypeFK range, paired with NuisanceTypeFK_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NuisanceTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "NuisanceTypeFK")]
        public int? NuisanceTypeFK_2 { get; set; }

        /// <summary>
        /// End of the ViolationDate range; it keeps the same date format as its start so the two
        /// edit fields match.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ViolationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ViolationDate")]
        public DateTime? ViolationDate_2 { get; set; }

        /// <summary>
        /// End of the BookedBy range, paired with BookedBy_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BookedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BookedBy")]
        public int? BookedBy_2 { get; set; }

        /// <summary>
        /// End of the ReportedBy range, paired with ReportedBy_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReportedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ReportedBy")]
        public int? ReportedBy_2 { get; set; }

        /// <summary>
        /// End of the AmountDue range, compared with AmountDue_1 and formatted to two decimals like
        /// it.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AmountDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AmountDue")]
        public decimal? AmountDue_2 { get; set; }

        /// <summary>
        /// End of the DueDate range, paired with DueDate_1.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DueDate")]
        public DateTime? DueDate_2 { get; set; }

        /// <summary>
        /// End of the BillDetailsFK range and the last of the filter pairs that Search reads.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }


        //METHODS
        string _SysDataSP = "spEnvironmentalNuisanceComplaintMob_Select";
        /// <summary>
        /// The name of the procedure that Search places in brackets after exec. The Bind attribute
        /// on the class excludes this property, so MVC model binding never sets it from request
        /// data; only code can change it.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means only members of this class, such as Search, can read the
            // name.
            private get { return _SysDataSP; }
            // Lets calling code point the same filters at a different procedure.
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // AmountDue values are written with the invariant culture, so 1234.5 becomes 1234.5
            // even where the current culture would use a comma as the decimal separator. Dates go
            // through ToDateString rather than ToString.
            string result = ""
                  + $"exec [{this.SysDataSP}] @ForInsert = 0 "
                  + ", @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                  + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                  + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                  + (NuisanceBy_1 == null ? "" : ", @NuisanceBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(NuisanceBy_1.ToString(), true))
                  + (NuisanceBy_2 == null ? "" : ", @NuisanceBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(NuisanceBy_2.ToString(), true))
                  + (NuisanceTypeFK_1 == null ? "" : ", @NuisanceTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(NuisanceTypeFK_1.ToString(), true))
                  + (NuisanceTypeFK_2 == null ? "" : ", @NuisanceTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(NuisanceTypeFK_2.ToString(), true))
                  + (ViolationDate_1 == null ? "" : ", @ViolationDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ViolationDate_1)))
                  + (ViolationDate_2 == null ? "" : ", @ViolationDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ViolationDate_2)))
                  + (BookedBy_1 == null ? "" : ", @BookedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BookedBy_1.ToString(), true))
                  + (BookedBy_2 == null ? "" : ", @BookedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BookedBy_2.ToString(), true))
                  + (ReportedBy_1 == null ? "" : ", @ReportedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReportedBy_1.ToString(), true))
                  + (ReportedBy_2 == null ? "" : ", @ReportedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReportedBy_2.ToString(), true))
                  + (AmountDue_1 == null ? "" : ", @AmountDue_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                  + (AmountDue_2 == null ? "" : ", @AmountDue_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                  + (DueDate_1 == null ? "" : ", @DueDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1)))
                  + (DueDate_2 == null ? "" : ", @DueDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2)))
                  + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                  + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                  ;
            // The text is returned without being executed.
            return result;
        }

    }
}
