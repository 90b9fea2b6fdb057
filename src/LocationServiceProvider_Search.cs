/*
 * Holds the filters of a location-service-provider search form and turns them into one command
 * string. Each filter comes as a pair: the _1 property is the lower bound and the _2 property is
 * the upper bound, and each _2 is validated against its _1. A caller must set SysDataSP before
 * calling Search, because model binding skips it. Search then combines it with the session's user
 * and session IDs and appends only the filters that have a value.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Model binding leaves SysDataSP out, so a request cannot set it; it keeps its default or
    /// whatever server code assigns.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LocationServiceProvider_Search
    {
        /// <summary>
        /// Starts empty, so Search still writes a 'ServiceLocationMaster' entry, with an empty
        /// value, if nothing sets SysDataSP.
        /// </summary>
        private string sysDataSP = "";

        /// <summary>
        /// The pattern allows digits only, so a negative number fails. A blank field stays null,
        /// which the regular-expression check treats as valid, and Search then skips that filter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceProviderFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        /// <summary>
        /// The date shows as day, short month name and four-digit year both on display and in edit
        /// boxes, so the value a user edits looks the same as the one shown.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range. The compare attribute checks it against EntryID_1 with
        /// greater-than-or-equal, so 3 to 7 passes and 7 to 3 shows the error message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ServiceProviderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServiceProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ServiceProviderFK_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        /// <summary>
        /// Date ranges follow the same rule: an end day earlier than the start day fails the check.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }

        public string SysDataSP
        {
            // The getter is private, so only Search reads this value; other code can write it but
            // cannot read it back.
            private get
            {
                return sysDataSP;
            }

            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Reads the logged user's entry ID and session ID from the session on each call, passing
        /// an empty string to GetSessionValue as the fallback.
        /// </summary>
        public string Search()
        {
            // The fixed part comes first: command name, SysDataSP, user ID and session ID. Then
            // the twelve filters follow in the order EntryID, ServiceProviderFK, CustomerFK,
            // AddressLocationFK, DateStarted, DateStopped, each _1 before its _2, and a null
            // filter adds nothing. For example, if only CustomerFK_2 = 12 is set, one ",
            // 'CustomerFK_2':'" piece is added, followed by valNull of "12". Numbers go through
            // valNull with true, while dates are first formatted by ToDateString and then passed
            // to valNull without the second argument.
            return "{'CommandName':'Search', 'ServiceLocationMaster':'" + SysDataSP + "', 'LogedUserEntryID':'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', 'LogedUserSessionID':'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + (EntryID_1 == null ? "" : ", 'EntryID_1':'" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", 'EntryID_2':'" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (ServiceProviderFK_1 == null ? "" : ", 'ServiceProviderFK_1':'" + MyCode.Utils.valNull(ServiceProviderFK_1.ToString(), true)) + (ServiceProviderFK_2 == null ? "" : ", 'ServiceProviderFK_2':'" + MyCode.Utils.valNull(ServiceProviderFK_2.ToString(), true)) + (CustomerFK_1 == null ? "" : ", 'CustomerFK_1':'" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) + (CustomerFK_2 == null ? "" : ", 'CustomerFK_2':'" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) + (AddressLocationFK_1 == null ? "" : ", 'AddressLocationFK_1':'" + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true)) + (AddressLocationFK_2 == null ? "" : ", 'AddressLocationFK_2':'" + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true)) + (DateStarted_1 == null ? "" : ", 'DateStarted_1':'" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1))) + (DateStarted_2 == null ? "" : ", 'DateStarted_2':'" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2))) + (DateStopped_1 == null ? "" : ", 'DateStopped_1':'" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1))) + (DateStopped_2 == null ? "" : ", 'DateStopped_2':'" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)));
        }
    }
}
