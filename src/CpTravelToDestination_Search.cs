/*
 * Holds range filters for a search over travel-to-destination entries and turns them into one
 * command string that executes a stored procedure. Each filter is a pair: a _1 start value and a
 * _2 end value. Every end value carries a compare attribute against its start. Search builds the
 * text from the procedure name in SysDataSP, two session values read through Utils, and a named
 * argument for each filter that has a value. The class only returns the string, and running it is
 * left to the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CpTravelToDestination_Search
    {
        #region "Data Properties"

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Lower bound of the RiderFK range, with the same null rule as EntryID_1.
        /// </summary>
        [Display(Name = "RiderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RiderFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DriverToDestinationFK")]
        public int? DriverToDestinationFK_1 { get; set; }

        /// <summary>
        /// Start of the Pickup range, shown and edited as dd-MMM-yyyy.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Pickup")]
        public DateTime? Pickup_1 { get; set; }

        /// <summary>
        /// Start of the DropOff range. Search passes it through ToDateString, not ToString.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DropOff")]
        public DateTime? DropOff_1 { get; set; }

        /// <summary>
        /// Upper bound of EntryID. The compare attribute checks it against EntryID_1 with
        /// greater-than-or-equal, so a range of 10 to 5 gets the end-value message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RiderFK")]
        [GenericCompare(CompareToPropertyName = "RiderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RiderFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DriverToDestinationFK")]
        [GenericCompare(CompareToPropertyName = "DriverToDestinationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DriverToDestinationFK_2 { get; set; }

        /// <summary>
        /// The same start-to-end check applies here to dates, against Pickup_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "Pickup_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Pickup")]
        public DateTime? Pickup_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DropOff")]
        [GenericCompare(CompareToPropertyName = "DropOff_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DropOff_2 { get; set; }

        /// <summary>
        /// Name of the stored procedure that Search places after Exec, unless SysDataSP is set to
        /// another.
        /// </summary>
        private string sp_SysData = "spCpTravelToDestinationSearch";
        /// <summary>
        /// The getter is private. The Bind attribute on the class keeps the MVC model binder from
        /// filling this property from request data, so only code can change the procedure.
        /// </summary>
        public string SysDataSP
        {
            private get { return sp_SysData; }
            set { sp_SysData = value; }
        }
        #endregion

        /// <summary>
        /// Returns the command text without executing it.
        /// </summary>
        public string Search()
        {
            // Argument order is fixed. The user entry ID and session ID come first as positional
            // arguments, then the named ones in the order EntryID, RiderFK, DriverToDestinationFK,
            // Pickup, DropOff, with each start before its end. Null filters add nothing, so with
            // only RiderFK_1 = 7 set, the tail is ", @RiderFK1 = " followed by what valNull
            // returns for "7".
            string searchString = "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1.HasValue ? @", @EntryID1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
             (EntryID_2.HasValue ? @", @EntryID2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
             (RiderFK_1.HasValue ? @", @RiderFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(RiderFK_1.ToString(), true) + "" : "") +
             (RiderFK_2.HasValue ? @", @RiderFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(RiderFK_2.ToString(), true) + "" : "") +
             (DriverToDestinationFK_1.HasValue ? @", @DriverToDestinationFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(DriverToDestinationFK_1.ToString(), true) + "" : "") +
             (DriverToDestinationFK_2.HasValue ? @", @DriverToDestinationFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(DriverToDestinationFK_2.ToString(), true) + "" : "") +
             (Pickup_1.HasValue ? @", @Pickup1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Pickup_1)) + "" : "") +
             (Pickup_2.HasValue ? @", @Pickup2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Pickup_2)) + "" : "") +
             (DropOff_1.HasValue ? @", @DropOff1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DropOff_1)) + "" : "") +
             (DropOff_2.HasValue ? @", @DropOff2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DropOff_2)) + "" : "");

            // All filter values are written inline into the returned text.
            return searchString;
        }
    }
}
