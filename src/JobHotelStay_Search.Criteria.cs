/*
 * Produces the EXEC text that lists hotel stays for jobs matching a set of optional range filters.
 * Every field has a _1 lower and _2 upper auto-property. Attributes validate digits, lengths and
 * formats, and GenericCompare on each numeric or date _2 property is set to require it not to fall
 * below its _1 partner. Search pulls the user entry ID and session ID from Utils.GetSessionValue,
 * then walks the criteria in a fixed order and appends a named parameter for each one that holds a
 * value. The procedure name comes from SysDataSP, which callers may override before calling
 * Search.
 */
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class JobHotelStay_Search
    {

        /// <summary>
        /// SuppressMessage only silences a code-analysis rule for this member. It has no effect on
        /// validation, binding or the generated text, and it sits on the _1 properties only.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Upper bound of the ID range, configured against EntryID_1 with GreaterThanOrEqual; a
        /// start of 20 with an end of 15 is the inverted case the message targets.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobFK_2 { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateFK_2 { get; set; }
    
        /// <summary>
        /// Hotel key range start. HotelFK_2 below is tied to it by GenericCompare, and Search emits
        /// both right after the non-corporate bounds.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "HotelFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HotelFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "HotelFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HotelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? HotelFK_2 { get; set; }
    
        /// <summary>
        /// Hotel location key range start, independent of the hotel range: no attribute relates
        /// location bounds to hotel bounds.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "HotelLocationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HotelLocationFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "HotelLocationFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HotelLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? HotelLocationFK_2 { get; set; }
    
        /// <summary>
        /// Check-in range start, shown and edited as day, abbreviated month and four-digit year.
        /// Search turns it into text with Utils.ToDateString and then calls valNull with no flag
        /// argument.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CheckinDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CheckinDate_1 { get; set; }
        /// <summary>
        /// Check-in range end, compared only with CheckinDate_1. Nothing here compares check-in
        /// dates with check-out dates, so the two ranges are validated separately.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CheckinDate")]
        [GenericCompare(CompareToPropertyName = "CheckinDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? CheckinDate_2 { get; set; }
    
        /// <summary>
        /// Check-out range start; like every _1 property it carries no compare attribute of its
        /// own, and the ordering check sits on CheckoutDate_2.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CheckoutDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CheckoutDate_1 { get; set; }
        /// <summary>
        /// Check-out range end, compared with CheckoutDate_1 and emitted directly after it in
        /// Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CheckoutDate")]
        [GenericCompare(CompareToPropertyName = "CheckoutDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? CheckoutDate_2 { get; set; }
    
        /// <summary>
        /// Daily rate lower bound, a decimal with two-decimal display. Search writes it with the
        /// invariant culture, so 89.9 is sent as "89.9" regardless of the server's regional
        /// settings.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "DailyRate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? DailyRate_1 { get; set; }
        /// <summary>
        /// Daily rate upper bound, compared with DailyRate_1 as decimals: 80.00 to 120.00 satisfies
        /// the comparison, while 120.00 to 80.00 is the inverted case.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DailyRate")]
        [GenericCompare(CompareToPropertyName = "DailyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DailyRate_2 { get; set; }
    
        /// <summary>
        /// Currency key range start; Search emits the currency bounds between the daily-rate and
        /// amount bounds.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }
    
        /// <summary>
        /// Amount lower bound, formatted like the daily rate; no digits-only pattern is applied, so
        /// a value such as 1500.75 is not rejected by one.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? Amount_1 { get; set; }
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }
    
        /// <summary>
        /// Transaction date range start, sent after the amount bounds through the same ToDateString
        /// conversion as the stay dates.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? TransDate_1 { get; set; }
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }
    
        /// <summary>
        /// Reference filter limited to 50 characters by validation. Search sends Reference_1 with a
        /// single-argument valNull call, unlike the integer criteria, which pass true.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
        public string Reference_1 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
        public string Reference_2 { get; set; }
    
        /// <summary>
        /// Notes filter limited to 800 characters and handled in Search the same way as the
        /// reference.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get; set; }
    
        /// <summary>
        /// Guest count uses byte, so it can only hold 0 to 255. Every such value is digits when
        /// written out, so the pattern check cannot fail here, and 256 or more cannot be stored in
        /// the property at all.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "GuestCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? GuestCount_1 { get; set; }
        /// <summary>
        /// Guest count range end, compared with GuestCount_1. Search converts both with ToString,
        /// so a byte value of 4 goes out as "4" before valNull.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "GuestCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GuestCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? GuestCount_2 { get; set; }
    
        /// <summary>
        /// Cost allocation range start, an integer validated as digits only.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CostAllocation_2 { get; set; }
    
        /// <summary>
        /// Item count range start; ItemCount_1 and ItemCount_2 are the last pair Search appends.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "<Pending>")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2 { get; set; }
        /// <summary>
        /// Defaults to JobHotelStay_List through the property initializer. The private getter means
        /// callers can only replace the name, and Search inserts it unquoted after EXEC.
        /// </summary>
        public string SysDataSP { private get; set; } = "JobHotelStay_List";

        /// <summary>
        /// Only builds and returns the text; nothing here executes it. The session values are read
        /// on each call, so the result reflects whichever user and session are current when Search
        /// runs.
        /// </summary>
        public string Search()

        {
            // The session user and session go out as @UserEntryID and @UserSessionID, names any
            // procedure placed in SysDataSP must accept. Each criterion then adds " ,@Name=value"
            // only when set; the space before the comma is harmless in T-SQL. Integers and bytes
            // pass valNull with true, decimals use the invariant culture, and dates go through
            // ToDateString. With only HotelFK_1 = 12 and GuestCount_2 = 3 set, the tail is "
            // ,@HotelFK_1=" plus valNull's result for "12", then " ,@GuestCount_2=" plus its
            // result for "3".
            return
        @"EXEC " + SysDataSP +
        " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
#pragma warning disable ET026
        " ,@UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        (!this.EntryID_1.HasValue ? "" : " ,@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
        (!this.EntryID_2.HasValue ? "" : " ,@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
        (!this.JobFK_1.HasValue ? "" : " ,@JobFK_1=" + MyCode.Utils.valNull(this.JobFK_1.ToString(), true)) +
        (!this.JobFK_2.HasValue ? "" : " ,@JobFK_2=" + MyCode.Utils.valNull(this.JobFK_2.ToString(), true)) +
        (!this.NoncorporateFK_1.HasValue ? "" : " ,@NoncorporateFK_1=" + MyCode.Utils.valNull(this.NoncorporateFK_1.ToString(), true)) +
        (!this.NoncorporateFK_2.HasValue ? "" : " ,@NoncorporateFK_2=" + MyCode.Utils.valNull(this.NoncorporateFK_2.ToString(), true)) +
        (!this.HotelFK_1.HasValue ? "" : " ,@HotelFK_1=" + MyCode.Utils.valNull(this.HotelFK_1.ToString(), true)) +
        (!this.HotelFK_2.HasValue ? "" : " ,@HotelFK_2=" + MyCode.Utils.valNull(this.HotelFK_2.ToString(), true)) +
        (!this.HotelLocationFK_1.HasValue ? "" : " ,@HotelLocationFK_1=" + MyCode.Utils.valNull(this.HotelLocationFK_1.ToString(), true)) +
        (!this.HotelLocationFK_2.HasValue ? "" : " ,@HotelLocationFK_2=" + MyCode.Utils.valNull(this.HotelLocationFK_2.ToString(), true)) +
        (!this.CheckinDate_1.HasValue ? "" : " ,@CheckinDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.CheckinDate_1))) +
        (!this.CheckinDate_2.HasValue ? "" : " ,@CheckinDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.CheckinDate_2))) +
        (!this.CheckoutDate_1.HasValue ? "" : " ,@CheckoutDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.CheckoutDate_1))) +
        (!this.CheckoutDate_2.HasValue ? "" : " ,@CheckoutDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.CheckoutDate_2))) +
        (!this.DailyRate_1.HasValue ? "" : " ,@DailyRate_1=" + MyCode.Utils.valNull(this.DailyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!this.DailyRate_2.HasValue ? "" : " ,@DailyRate_2=" + MyCode.Utils.valNull(this.DailyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!this.CurrencyFK_1.HasValue ? "" : " ,@CurrencyFK_1=" + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true)) +
        (!this.CurrencyFK_2.HasValue ? "" : " ,@CurrencyFK_2=" + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true)) +
        (!this.Amount_1.HasValue ? "" : " ,@Amount_1=" + MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!this.Amount_2.HasValue ? "" : " ,@Amount_2=" + MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (!this.TransDate_1.HasValue ? "" : " ,@TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_1))) +
        (!this.TransDate_2.HasValue ? "" : " ,@TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransDate_2))) +
        (this.Reference_1 == null ? "" : " ,@Reference_1=" + MyCode.Utils.valNull(this.Reference_1)) +
        (this.Notes_1 == null ? "" : " ,@Notes_1=" + MyCode.Utils.valNull(this.Notes_1)) +
        (!this.GuestCount_1.HasValue ? "" : " ,@GuestCount_1=" + MyCode.Utils.valNull(this.GuestCount_1.ToString(), true)) +
        (!this.GuestCount_2.HasValue ? "" : " ,@GuestCount_2=" + MyCode.Utils.valNull(this.GuestCount_2.ToString(), true)) +
        (!this.CostAllocation_1.HasValue ? "" : " ,@CostAllocation_1=" + MyCode.Utils.valNull(this.CostAllocation_1.ToString(), true)) +
        (!this.CostAllocation_2.HasValue ? "" : " ,@CostAllocation_2=" + MyCode.Utils.valNull(this.CostAllocation_2.ToString(), true)) +
        (!this.ItemCount_1.HasValue ? "" : " ,@ItemCount_1=" + MyCode.Utils.valNull(this.ItemCount_1.ToString(), true)) +
        (!this.ItemCount_2.HasValue ? "" : " ,@ItemCount_2=" + MyCode.Utils.valNull(this.ItemCount_2.ToString(), true));
#pragma warning restore ET026
        }
    }
}
