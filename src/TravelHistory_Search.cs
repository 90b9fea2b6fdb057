/*
 * Builds the text of a stored-procedure call that searches travel history records from the filter
 * values a user enters on a search form. Each searchable field has a pair of properties: the _1
 * member is the start of a range and the _2 member is the end. The attributes on each pair
 * validate the form input before the values are used. Search() starts from the procedure name in
 * SysDataSP, adds two session parameters, then appends a named parameter only for each filter that
 * holds a value. It returns the finished exec string for a caller to run.
 */
using System;
using System.Linq;
using System.Text;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TravelHistory_Search
    {
        /// <summary>
        /// The _1 properties hold the start of each range. On numeric fields, RegularExpression
        /// checks the value's text form against ^\d+$, and the standard attribute treats null as
        /// valid, so a blank filter passes. A negative number becomes "-3", which fails because of
        /// the minus sign, so only non-negative whole numbers get through.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        public Int32? NoncorporateFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartureTownFK")]
        public Int32? DepartureTownFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DestinationTownFK")]
        public Int32? DestinationTownFK_1 { get; set; }

        /// <summary>
        /// Date filters are marked as date-only values and are shown and edited as a two-digit day,
        /// a three-letter month and a four-digit year, separated by hyphens. The time part is not
        /// part of the displayed input.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DapartureDate")]
        public DateTime? DapartureDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ArrivalDate")]
        public DateTime? ArrivalDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransporterFK")]
        public Int32? TransporterFK_1 { get; set; }

        /// <summary>
        /// Trip references are text, so a length limit of 50 is used instead of the digits-only
        /// pattern used for the numeric filters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransporterTripRef")]
        public string TransporterTripRef_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmployerFK")]
        public Int32? EmployerFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TravellingPassport")]
        public Int32? TravellingPassport_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartureResidence")]
        public Int32? DepartureResidence_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DestinationResidence")]
        public Int32? DestinationResidence_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ExpatriateQuotaFK")]
        public Int32? ExpatriateQuotaFK_1 { get; set; }

        /// <summary>
        /// The _2 properties hold the end of each range. GenericCompare names the matching _1
        /// property and the GreaterThanOrEqual operator, so an end value such as EntryID_2 = 7
        /// against EntryID_1 = 10 is meant to fail with the shown message. Keep
        /// CompareToPropertyName in step with the _1 property name if either is renamed, because it
        /// is a plain string.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "NoncorporateFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        public Int32? NoncorporateFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DepartureTownFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartureTownFK")]
        public Int32? DepartureTownFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DestinationTownFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DestinationTownFK")]
        public Int32? DestinationTownFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DapartureDate_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DapartureDate")]
        public DateTime? DapartureDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ArrivalDate_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ArrivalDate")]
        public DateTime? ArrivalDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransporterFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransporterFK")]
        public Int32? TransporterFK_2 { get; set; }

        /// <summary>
        /// Unlike the other _2 members, this one has only the length limit and no ordering check
        /// against TransporterTripRef_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransporterTripRef")]
        public string TransporterTripRef_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EmployerFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmployerFK")]
        public Int32? EmployerFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TravellingPassport_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TravellingPassport")]
        public Int32? TravellingPassport_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DepartureResidence_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DepartureResidence")]
        public Int32? DepartureResidence_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DestinationResidence_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DestinationResidence")]
        public Int32? DestinationResidence_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ExpatriateQuotaFK_1")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ExpatriateQuotaFK")]
        public Int32? ExpatriateQuotaFK_2 { get; set; }

        /// <summary>
        /// This is the default procedure that Search() calls when nothing assigns SysDataSP.
        /// </summary>
        private string _SysDataSP = "sp_TravelHistory_S1";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect the search
        /// to another procedure but cannot read which one is set. The class-level Bind(Exclude =
        /// "SysDataSP") keeps MVC model binding from filling this property from request data, so
        /// only code can change it.
        /// </summary>
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        /// <summary>
        /// The method returns text and executes nothing. Every segment after the session parameters
        /// starts with ", @", so segments can be skipped in any combination and the string still
        /// chains correctly. Because each argument is passed by name, their order does not have to
        /// match the procedure's declared parameter order.
        /// </summary>
        public string Search()
        {
            // The builder collects the header and each optional parameter segment in turn.
            StringBuilder strContidion = new StringBuilder();
            // The header always supplies @SessionUserID and @SessionID, read through
            // Utils.GetSessionValue with "-1" given as the fallback argument. The session ID value
            // also goes through Utils.SingleQuotesExceptNull, while the user ID is inserted as
            // returned.
            strContidion.Append("exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1")));

            // A filter with no value adds an empty string, which leaves that parameter out of the
            // call entirely. For example, with EntryID_1 = 5 and every other filter null, the
            // result is the header followed by ", @EntryID_1 = " and whatever Utils.valNull
            // returns for "5" with true.
            strContidion.Append(EntryID_1.HasValue == false ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true));
            strContidion.Append(EntryID_2.HasValue == false ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true));
            strContidion.Append(NoncorporateFK_1.HasValue == false ? "" : ", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true));
            strContidion.Append(NoncorporateFK_2.HasValue == false ? "" : ", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true));
            strContidion.Append(DepartureTownFK_1.HasValue == false ? "" : ", @DepartureTownFK_1 = " + Utils.valNull(DepartureTownFK_1.ToString(), true));
            strContidion.Append(DepartureTownFK_2.HasValue == false ? "" : ", @DepartureTownFK_2 = " + Utils.valNull(DepartureTownFK_2.ToString(), true));
            strContidion.Append(DestinationTownFK_1.HasValue == false ? "" : ", @DestinationTownFK_1 = " + Utils.valNull(DestinationTownFK_1.ToString(), true));
            strContidion.Append(DestinationTownFK_2.HasValue == false ? "" : ", @DestinationTownFK_2 = " + Utils.valNull(DestinationTownFK_2.ToString(), true));
            // Dates are first turned into text by Utils.ToDateString and then passed to
            // Utils.valNull without the second argument. Numeric filters instead pass their
            // ToString() text with true.
            strContidion.Append(DapartureDate_1.HasValue == false ? "" : ", @DapartureDate_1 = " + Utils.valNull(Utils.ToDateString(DapartureDate_1)));
            strContidion.Append(DapartureDate_2.HasValue == false ? "" : ", @DapartureDate_2 = " + Utils.valNull(Utils.ToDateString(DapartureDate_2)));
            strContidion.Append(ArrivalDate_1.HasValue == false ? "" : ", @ArrivalDate_1 = " + Utils.valNull(Utils.ToDateString(ArrivalDate_1)));
            strContidion.Append(ArrivalDate_2.HasValue == false ? "" : ", @ArrivalDate_2 = " + Utils.valNull(Utils.ToDateString(ArrivalDate_2)));
            strContidion.Append(TransporterFK_1.HasValue == false ? "" : ", @TransporterFK_1 = " + Utils.valNull(TransporterFK_1.ToString(), true));
            strContidion.Append(TransporterFK_2.HasValue == false ? "" : ", @TransporterFK_2 = " + Utils.valNull(TransporterFK_2.ToString(), true));
            // This filter is text, so it is tested with == null rather than HasValue. An empty
            // string is therefore still appended as a parameter. It is passed to Utils.valNull
            // with false instead of true. Only the _1 value is sent, so there is no
            // @TransporterTripRef_2 segment.
            strContidion.Append(TransporterTripRef_1 == null ? "" : ", @TransporterTripRef_1 = " + Utils.valNull(TransporterTripRef_1, false));
            strContidion.Append(EmployerFK_1.HasValue == false ? "" : ", @EmployerFK_1 = " + Utils.valNull(EmployerFK_1.ToString(), true));
            strContidion.Append(EmployerFK_2.HasValue == false ? "" : ", @EmployerFK_2 = " + Utils.valNull(EmployerFK_2.ToString(), true));
            strContidion.Append(TravellingPassport_1.HasValue == false ? "" : ", @TravellingPassport_1 = " + Utils.valNull(TravellingPassport_1.ToString(), true));
            strContidion.Append(TravellingPassport_2.HasValue == false ? "" : ", @TravellingPassport_2 = " + Utils.valNull(TravellingPassport_2.ToString(), true));
            strContidion.Append(DepartureResidence_1.HasValue == false ? "" : ", @DepartureResidence_1 = " + Utils.valNull(DepartureResidence_1.ToString(), true));
            strContidion.Append(DepartureResidence_2.HasValue == false ? "" : ", @DepartureResidence_2 = " + Utils.valNull(DepartureResidence_2.ToString(), true));
            strContidion.Append(DestinationResidence_1.HasValue == false ? "" : ", @DestinationResidence_1 = " + Utils.valNull(DestinationResidence_1.ToString(), true));
            strContidion.Append(DestinationResidence_2.HasValue == false ? "" : ", @DestinationResidence_2 = " + Utils.valNull(DestinationResidence_2.ToString(), true));
            strContidion.Append(ExpatriateQuotaFK_1.HasValue == false ? "" : ", @ExpatriateQuotaFK_1 = " + Utils.valNull(ExpatriateQuotaFK_1.ToString(), true));
            // This is the last optional segment. Any filter added to the class needs its own
            // Append here, using a parameter name the procedure accepts.
            strContidion.Append(ExpatriateQuotaFK_2.HasValue == false ? "" : ", @ExpatriateQuotaFK_2 = " + Utils.valNull(ExpatriateQuotaFK_2.ToString(), true));

            // The finished command text goes back to the caller. When no filter is set, it
            // contains only the exec header with the two session parameters.
            return strContidion.ToString();
        }
    }
}
