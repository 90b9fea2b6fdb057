/*
 * Search-filter model for hotel rating entries: each numeric and date column has a _1 and _2 value
 * that form a start/end range, checked by data annotations when the model is validated. Search
 * turns the filled-in values into the text of one EXEC call to the procedure named in SysDataSP.
 * User and session values are always passed first, then one named parameter for each filter that
 * is set. The method only builds the command text, and whoever calls it runs it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because of Bind Exclude, MVC model binding does not fill SysDataSP from request data, so it
    /// keeps its default unless code sets it directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HotelRating_Search
    {
        /// <summary>
        /// This default procedure name goes straight after EXEC in Search.
        /// </summary>
        private string sysDataSP = "ex_sp_HotelRating_GS";

        /// <summary>
        /// The filters are nullable so that an empty field leaves that filter off: Search adds a
        /// parameter only when the value is present.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelFK")]
        public int? HotelFK_1 { get; set; }

        /// <summary>
        /// Search checks string filters only for null, so an empty string still adds its parameter.
        /// </summary>
        [Display(Name = "AssignedRating")]
        [MaxLength(50)]
        public string AssignedRating_1 { get; set; }

        [Display(Name = "RatedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RatedBy_1 { get; set; }

        /// <summary>
        /// With ApplyFormatInEditMode, edit fields show the date in the same day-month-year format
        /// used for display.
        /// </summary>
        [Display(Name = "DateRatingStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRatingStarted_1 { get; set; }

        [Display(Name = "DateRatingStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRatingStopped_1 { get; set; }

        [Display(Name = "RatingUrl")]
        [MaxLength(250)]
        public string RatingUrl_1 { get; set; }

        /// <summary>
        /// GenericCompare requires the end value to be greater than or equal to the start value.
        /// For example, EntryID_1 = 10 with EntryID_2 = 5 fails validation with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "HotelFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HotelFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? HotelFK_2 { get; set; }

        [Display(Name = "AssignedRating")]
        [MaxLength(50)]
        public string AssignedRating_2 { get; set; }

        [Display(Name = "RatedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RatedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RatedBy_2 { get; set; }

        /// <summary>
        /// Date ranges use the same rule, so a stop date earlier than the start date is rejected.
        /// </summary>
        [Display(Name = "DateRatingStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRatingStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRatingStarted_2 { get; set; }

        [Display(Name = "DateRatingStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRatingStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRatingStopped_2 { get; set; }

        [Display(Name = "RatingUrl")]
        [MaxLength(250)]
        public string RatingUrl_2 { get; set; }


        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but not read it
        /// back. Search reads it when it builds the command.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
    
        public string Search()
        {
            // The two session parameters have no leading comma, and every optional parameter
            // starts with one, so any mix of filters joins into a valid argument list. For
            // example, with only HotelFK_1 = 7 set, the text ends with "',@HotelFK_1 = " followed
            // by what valNull returns for "7".
            string spq =
            "EXEC " + SysDataSP + " "
            + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',"
            + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" 
            
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (!HotelFK_1.HasValue ? "" : ",@HotelFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HotelFK_1.ToString(), true))
            + (!HotelFK_2.HasValue ? "" : ",@HotelFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(HotelFK_2.ToString(), true))
            + (AssignedRating_1 == null ? "" : ",@AssignedRating_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AssignedRating_1, false))
            + (!RatedBy_1.HasValue ? "" : ",@RatedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_1.ToString(), true))
            + (!RatedBy_2.HasValue ? "" : ",@RatedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RatedBy_2.ToString(), true))
            + (!DateRatingStarted_1.HasValue ? "" : ",@DateRatingStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRatingStarted_1)))
            + (!DateRatingStarted_2.HasValue ? "" : ",@DateRatingStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRatingStarted_2)))
            + (!DateRatingStopped_1.HasValue ? "" : ",@DateRatingStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRatingStopped_1)))
            + (!DateRatingStopped_2.HasValue ? "" : ",@DateRatingStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRatingStopped_2)))
            + (RatingUrl_1 == null ? "" : ",@RatingUrl_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RatingUrl_1, false))
            ;

            // The result is the complete command text, and no query has been run yet.
            return spq;
        }
    }
}
