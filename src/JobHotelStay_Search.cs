/*
 * Builds the text of one T-SQL exec statement that calls a hotel-stay search stored procedure,
 * whose name is held in SysDataSP. Callers fill the nullable filter properties, for example
 * through MVC model binding, and then call Search; the Bind attribute keeps model binding away
 * from SysDataSP. Search always passes the current user and session values first. It then appends
 * one named argument for each filter property that is not null, so an all-null object yields a
 * call with only those two arguments.
 */
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class <c>JobHotelStay_Search</c> implements how search is done for <c>JobHotelStay</c>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobHotelStay_Search
    {
        /// <summary>
        /// First filter set: each non-null property here becomes an argument whose name matches the
        /// property, including the _1 ending.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? HotelFK_1 { get; set; }
        public int? HotelLocationFK_1 { get; set; }
        /// <summary>
        /// Search runs date filters through ToDateString before valNull and gives valNull no second
        /// argument, unlike the numeric and text filters.
        /// </summary>
        public DateTime? CheckinDate_1 { get; set; }
        public DateTime? CheckoutDate_1 { get; set; }
        /// <summary>
        /// Search writes decimal filters with the invariant culture, so a rate of 12.5 appears as
        /// 12.5, not 12,5, whatever the thread culture.
        /// </summary>
        public decimal? DailyRate_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        /// <summary>
        /// Search passes text filters to valNull unchanged with false as the second argument, while
        /// numeric filters pass true.
        /// </summary>
        public string Reference_1 { get; set; }
        public string Notes_1 { get; set; }
        /// <summary>
        /// This filter is a byte, so it holds 0 to 255 and is written as plain digits.
        /// </summary>
        public byte? GuestCount_1 { get; set; }
        public int? CostAllocation_1 { get; set; }
        public int? ItemCount_1 { get; set; }

        /// <summary>
        /// Second filter set, mirroring the first; its arguments end in _2, and Search emits each
        /// one right after its _1 partner.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? HotelFK_2 { get; set; }
        public int? HotelLocationFK_2 { get; set; }
        public DateTime? CheckinDate_2 { get; set; }
        public DateTime? CheckoutDate_2 { get; set; }
        public decimal? DailyRate_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_2 { get; set; }
        public byte? GuestCount_2 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_2 { get; set; }

        /// <summary>
        /// Default procedure name; replacing it through the setter runs a different procedure with
        /// the same argument list.
        /// </summary>
        private string _SysDataSP = "Job_JobHotelStay_Search";
        /// <summary>
        /// The getter is private, so only this class can read the name, while any caller may set
        /// it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        /// <summary>
        /// Returns the statement to search rows for <c>JobHotelStay</c> object according to the given parameters
        /// </summary>
        public string Search()
        {
            // Example: with only JobFK_1 = 12 set, the result is exec, the procedure name,
            // @UserFk= the session user value, and @SessionFk= the session ID after
            // SingleQuotesExceptNull. Then comes ", @JobFK_1=" plus valNull's rendering of "12".
            // GetSessionValue receives the text null as its second argument for both session
            // values. Every argument is named, so the interleaved _1/_2 order does not have to
            // follow the procedure's declared parameter order.
            return "exec " + SysDataSP
                + " @UserFk=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", @SessionFk=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (JobFK_1 == null ? "" : ", @JobFK_1=" + MyCode.Utils.valNull(JobFK_1.ToString(), true))
                + (JobFK_2 == null ? "" : ", @JobFK_2=" + MyCode.Utils.valNull(JobFK_2.ToString(), true))
                + (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                + (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
                + (HotelFK_1 == null ? "" : ", @HotelFK_1=" + MyCode.Utils.valNull(HotelFK_1.ToString(), true))
                + (HotelFK_2 == null ? "" : ", @HotelFK_2=" + MyCode.Utils.valNull(HotelFK_2.ToString(), true))
                + (HotelLocationFK_1 == null ? "" : ", @HotelLocationFK_1=" + MyCode.Utils.valNull(HotelLocationFK_1.ToString(), true))
                + (HotelLocationFK_2 == null ? "" : ", @HotelLocationFK_2=" + MyCode.Utils.valNull(HotelLocationFK_2.ToString(), true))
                + (CheckinDate_1 == null ? "" : ", @CheckinDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CheckinDate_1)))
                + (CheckinDate_2 == null ? "" : ", @CheckinDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CheckinDate_2)))
                + (CheckoutDate_1 == null ? "" : ", @CheckoutDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CheckoutDate_1)))
                + (CheckoutDate_2 == null ? "" : ", @CheckoutDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(CheckoutDate_2)))
                + (DailyRate_1 == null ? "" : ", @DailyRate_1=" + MyCode.Utils.valNull(DailyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DailyRate_2 == null ? "" : ", @DailyRate_2=" + MyCode.Utils.valNull(DailyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", @Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (TransDate_1 == null ? "" : ", @TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : ", @TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)))
                + (Reference_1 == null ? "" : ", @Reference_1=" + MyCode.Utils.valNull(Reference_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false))
                + (GuestCount_1 == null ? "" : ", @GuestCount_1=" + MyCode.Utils.valNull(GuestCount_1.ToString(), true))
                + (GuestCount_2 == null ? "" : ", @GuestCount_2=" + MyCode.Utils.valNull(GuestCount_2.ToString(), true))
                + (CostAllocation_1 == null ? "" : ", @CostAllocation_1=" + MyCode.Utils.valNull(CostAllocation_1.ToString(), true))
                + (CostAllocation_2 == null ? "" : ", @CostAllocation_2=" + MyCode.Utils.valNull(CostAllocation_2.ToString(), true))
                + (ItemCount_1 == null ? "" : ", @ItemCount_1=" + MyCode.Utils.valNull(ItemCount_1.ToString(), true))
                + (ItemCount_2 == null ? "" : ", @ItemCount_2=" + MyCode.Utils.valNull(ItemCount_2.ToString(), true));
        }
    }
}
