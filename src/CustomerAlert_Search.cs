/*
 * Holds the customer-alert search panel's filters as start/end pairs and turns them into the text
 * of a stored-procedure call. Fields ending in 1 are start values; fields ending in 2 are end
 * values, each validated against its start. Search reads the current user and session IDs from
 * session state, then appends one name/operator/value group for each filled field. It should run
 * only after model binding has filled the fields and the session holds both IDs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This CustomerAlert_Search class is used in the Services' GUIs (MVC Controller + Views) where it will be used as a view model:
    /// https://forums.asp.net/t/1651146.aspx?Whats+a+ViewModel+and+why+do+use+them+
    /// This version is for the GUIs that show search panels.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomerAlert_Search
    {
        /// <summary>
        /// Start of the EntryID filter. If it is set alone, Search matches it with "="; if
        /// EntryID_2 is also set, it becomes a "&gt;=" lower bound.
        /// </summary>
        [
            Display(Name = "EntryID"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
        ]
        public int? EntryID_1 { get; set; }
        
        /// <summary>
        /// Plays the same start-or-equality role as EntryID_1, for CustomerFK.
        /// </summary>
        [
            Display(Name = "CustomerFK"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
        ]
        public int? CustomerFK_1 { get; set; }
        
        /// <summary>
        /// Plays the same start-or-equality role as EntryID_1, for AlertTypeFK.
        /// </summary>
        [
            Display(Name = "AlertTypeFK"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
        ]
        public int? AlertTypeFK_1 { get; set; }
        
        /// <summary>
        /// Start of the DateRaised range. Unlike the integer starts, Search always sends it as
        /// "&gt;=", even with no end date. The dd-MMM-yyyy format also applies inside edit inputs.
        /// </summary>
        [
            Display(Name = "DateRaised"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true)
        ]
        public DateTime? DateRaised_1 { get; set; }
        
        /// <summary>
        /// Start of the DateCleared range, always sent as "&gt;=" like DateRaised_1.
        /// </summary>
        [
            Display(Name = "DateCleared"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true)
        ]
        public DateTime? DateCleared_1 { get; set; }

        /// <summary>
        /// Text filter capped at 2000 characters by MaxLength. Search does not add it to the call.
        /// </summary>
        [
            Display(Name = "AlertDetails"),
            MaxLength(2000)
        ]
        public string AlertDetails_1 { get; set; }

        
        /// <summary>
        /// End of the EntryID range. GenericCompare is set to GreaterThanOrEqual against EntryID_1
        /// and gives the message when the end is below the start. Search sends it as "&lt;="
        /// whether or not a start is set.
        /// </summary>
        [
            Display(Name = "EntryID"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = nameof(EntryID_1),ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)
        ]
        public int? EntryID_2 { get; set; }
        
        /// <summary>
        /// End of the CustomerFK range, validated against CustomerFK_1 and sent as "&lt;=" like
        /// EntryID_2.
        /// </summary>
        [
            Display(Name = "CustomerFK"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = nameof(CustomerFK_1),ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)
        ]
        public int? CustomerFK_2 { get; set; }
        
        /// <summary>
        /// End of the AlertTypeFK range, validated against AlertTypeFK_1 and sent as "&lt;=" like
        /// EntryID_2.
        /// </summary>
        [
            Display(Name = "AlertTypeFK"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"),
            GenericCompare(CompareToPropertyName = nameof(AlertTypeFK_1),ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)
        ]
        public int? AlertTypeFK_2 { get; set; }
        
        /// <summary>
        /// End of the DateRaised range, checked against DateRaised_1 with GreaterThanOrEqual and
        /// sent as "&lt;=".
        /// </summary>
        [
            Display(Name = "DateRaised"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true),
            GenericCompare(CompareToPropertyName = nameof(DateRaised_1),ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)
        ]
        public DateTime? DateRaised_2 { get; set; }
        
        /// <summary>
        /// End of the DateCleared range, checked against DateCleared_1 and sent as "&lt;=".
        /// </summary>
        [
            Display(Name = "DateCleared"),
            DataType(DataType.Date),
            DisplayFormat(
                    DataFormatString = "{0:dd-MMM-yyyy}",
                    ApplyFormatInEditMode = true),
            GenericCompare(CompareToPropertyName = nameof(DateCleared_1),ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)
        ]
        public DateTime? DateCleared_2 { get; set; }

        /// <summary>
        /// End text for AlertDetails, also capped at 2000 characters and not read by Search.
        /// </summary>
        [
            Display(Name = "AlertDetails"),
            MaxLength(2000)
        ]
        public string AlertDetails_2 { get; set; }

        /// <summary>
        /// Base name of the procedure. Search appends "_ALL", so by default the call begins "call
        /// SPCustomerAlert_ALL(".
        /// </summary>
        private string _SysDataSP = "SPCustomerAlert";
        /// <summary>
        /// The class-level Bind Exclude stops request data from setting this, so only code can
        /// change the procedure name.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so within the shown code only Search reads the name.
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        /// <summary>
        /// Puts the quoted user ID and session ID first, then one ",'Name','op',value" group for
        /// each filled field, in a fixed order. For example, EntryID_1=5 with EntryID_2=9 adds an
        /// EntryID "&gt;=" group for 5, then an EntryID "&lt;=" group for 9; EntryID_1=5 alone adds
        /// one "=" group. Empty fields add nothing. Integers pass through Utils.valNull with true,
        /// and dates through ToDateString and then valNull.
        /// </summary>
        public string Search() => "call " + SysDataSP + "_ALL('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) +
            $"'{(EntryID_1.HasValue ? ",'EntryID','" + (EntryID_2.HasValue ? ">=" : "=") + "'," + Utils.valNull(EntryID_1.ToString(), true) : "")}" +
            $"{(EntryID_2.HasValue ? ",'EntryID','<='," + Utils.valNull(EntryID_2.ToString(), true) : "")}" +
            $"{(CustomerFK_1.HasValue ? ",'CustomerFK','" + (CustomerFK_2.HasValue ? ">=" : "=") + "'," + Utils.valNull(CustomerFK_1.ToString(), true) : "")}" +
            $"{(CustomerFK_2.HasValue ? ",'CustomerFK','<='," + Utils.valNull(CustomerFK_2.ToString(), true) : "")}" +
            $"{(AlertTypeFK_1.HasValue ? ",'AlertTypeFK','" + (AlertTypeFK_2.HasValue ? ">=" : "=") + "'," + Utils.valNull(AlertTypeFK_1.ToString(), true) : "")}" +
            $"{(AlertTypeFK_2.HasValue ? ",'AlertTypeFK','<='," + Utils.valNull(AlertTypeFK_2.ToString(), true) : "")}" +
            $"{(DateRaised_1.HasValue ? ",'DateRaised','>='," + Utils.valNull(DateRaised_1.ToDateString()) : "")}" +
            $"{(DateRaised_2.HasValue ? ",'DateRaised','<='," + Utils.valNull(DateRaised_2.ToDateString()) : "")}" +
            $"{(DateCleared_1.HasValue ? ",'DateCleared','>='," + Utils.valNull(DateCleared_1.ToDateString()) : "")}" +
            $"{(DateCleared_2.HasValue ? ",'DateCleared','<='," + Utils.valNull(DateCleared_2.ToDateString()) : "")}";
    }
}
