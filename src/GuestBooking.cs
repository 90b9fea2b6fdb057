/*
 * Maps one guest booking row of dbo.tbGuestBooking for Entity Framework and carries the validation
 * and display attributes that MVC forms use for its fields. Three navigation getters load the
 * booker, the billing service item and the hotel room the first time they are read, using SQL text
 * run through DTO helpers, and keep the result in a private field. Static helpers build exec
 * strings for the stored procedure named by SysDataSP, which handle paging and first, last,
 * previous and next row moves. ToStringUrlParameters is the only serializer: ToString,
 * ToStringJson and ToStringUrl rewrite its '?', '&', '=' and quote characters by plain string
 * replacement.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
#pragma warning disable 108
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace ErpWeb.Services.Models
{

    [Table(@"tbGuestBooking", Schema = @"dbo")]
    public class GuestBooking
    {
       /// <summary>
       /// The constructor sets nothing, so new instances start at the language defaults: ints 0,
       /// DateTime values DateTime.MinValue, bools false and nullables null. The serializer prints
       /// several of these defaults as empty values.
       /// </summary>
       public GuestBooking()
       {
          #region ## manual code constructor M1; filename=""GuestBooking.constructor.cs""
          #endregion

       }
    #region PrimaryKey columns; Db == EF
    // Db type integer, sql type Int32
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    /// <summary>
    /// The key is an identity column, so it stays 0 until the database assigns it.
    /// ToStringUrlParameters prints ids below 1 as an empty value.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = @"Id")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID
    {
        get { return _EntryID; }
        set { _EntryID = value; }
    }

    #endregion

    #region Foreign key columns; Db == EF
    #endregion    

    #region Declared column - not FK; Db == EF
    // Db type integer, sql type Int32
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _BookedBy;
    /// <summary>
    /// The ForeignKey attribute pairs this column with NoncorporateBookedBy, whose getter only
    /// queries when BookedBy is at least 1.
    /// </summary>
    [Required]
    [ForeignKey(@"NoncorporateBookedBy")]
    [Display(Name = "Booked By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int BookedBy
    {
        get { return _BookedBy; }
        set { _BookedBy = value; }
    }
    // Db type integer, sql type Int32
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _AdultCount;
    /// <summary>
    /// The digits-only pattern checks the submitted text, so input such as "-2" or "1.5" fails
    /// validation before it reaches the int. An AdultCount of 0 is printed as empty by the
    /// serializer.
    /// </summary>
    [Display(Name = "Adult Count")]
    [Required]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int AdultCount
    {
        get { return _AdultCount; }
        set { _AdultCount = value; }
    }
    // Db type integer, sql type Int32, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _ChildrenCount;
    /// <summary>
    /// Unlike AdultCount, a ChildrenCount of 0 is printed as "0" by the serializer; only null is
    /// printed as empty.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Children Count")]
    public int? ChildrenCount
    {
        get { return _ChildrenCount; }
        set { _ChildrenCount = value; }
    }
    // Db type date, sql type DateTime
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime _ExpectedCheckin;
    /// <summary>
    /// The display format gives day, abbreviated month name and four-digit year, in edit fields as
    /// well as on display.
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Required]
    [Display(Name = "Expected Checkin")]
    public DateTime ExpectedCheckin
    {
        get { return _ExpectedCheckin; }
        set { _ExpectedCheckin = value; }
    }
    // Db type date, sql type DateTime
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime _ExpectedCheckout;
    /// <summary>
    /// The field is required and non-nullable, so the serializer always prints it, including
    /// DateTime.MinValue on an unsaved instance.
    /// </summary>
    [Required]
    [DataType(DataType.Date)]
    [Display(Name = "Expected Checkout")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime ExpectedCheckout
    {
        get { return _ExpectedCheckout; }
        set { _ExpectedCheckout = value; }
    }
    // Db type shortmoney, sql type decimal
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal _RoomRate;
    /// <summary>
    /// Shown with two decimals, so 85.5 displays as 85.50. A rate of exactly 0 is printed as empty
    /// by the serializer.
    /// </summary>
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "Room Rate")]
    [DataType(DataType.Currency)]
    [Required]
    public decimal RoomRate
    {
        get { return _RoomRate; }
        set { _RoomRate = value; }
    }
    // Db type integer, sql type Int32, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _BillingServiceItemFK;
    /// <summary>
    /// Nullable, so the matching navigation getter checks for null rather than for values below 1,
    /// and an id of 0 would still query.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Billing Service Item")]
    public int? BillingServiceItemFK
    {
        get { return _BillingServiceItemFK; }
        set { _BillingServiceItemFK = value; }
    }
    // Db type date, sql type DateTime, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateCancelled;
    /// <summary>
    /// Null means the booking has no cancellation date; the serializer prints null as empty.
    /// </summary>
    [Display(Name = "Date Cancelled")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? DateCancelled
    {
        get { return _DateCancelled; }
        set { _DateCancelled = value; }
    }
    // Db type textm, sql type string
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;
    /// <summary>
    /// The serializer writes Notes without quotes or escaping, so any '&amp;', '=' or '?' inside a
    /// note is rewritten by ToString, ToStringJson and ToStringUrl in the same way as the real
    /// delimiters.
    /// </summary>
    [DataType(DataType.MultilineText)]
    [MaxLength(800)]
    [Display(Name = "Notes")]
    public string Notes
    {
        get { return _Notes; }
        set { _Notes = value; }
    }
    // Db type integer, sql type Int32
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _HotelRoomFK;
    /// <summary>
    /// The ForeignKey attribute on HotelRoomHotelRoomFK points at this column; that getter queries
    /// only when the value is at least 1.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Required]
    [Display(Name = "Hotel Room")]
    public int HotelRoomFK
    {
        get { return _HotelRoomFK; }
        set { _HotelRoomFK = value; }
    }
    // Db type integer, sql type Int32, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CreatedBy;
    /// <summary>
    /// The audit fields below are all nullable and are printed as empty values while null.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public int? CreatedBy
    {
        get { return _CreatedBy; }
        set { _CreatedBy = value; }
    }
    // Db type date, sql type DateTime, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _CreatedOn;
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Created On")]
    public DateTime? CreatedOn
    {
        get { return _CreatedOn; }
        set { _CreatedOn = value; }
    }
    // Db type integer, sql type Int32, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _UpdatedBy;
    [Display(Name = "Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy
    {
        get { return _UpdatedBy; }
        set { _UpdatedBy = value; }
    }
    // Db type date, sql type DateTime, null
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _UpdatedOn;
    [DataType(DataType.Date)]
    [Display(Name = "Updated On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn
    {
        get { return _UpdatedOn; }
        set { _UpdatedOn = value; }
    }
    // Db type bitx, sql type Boolean
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDeleted;
    /// <summary>
    /// Printed as True or False by the serializer, with no blank case.
    /// </summary>
    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted
    {
        get { return _IsDeleted; }
        set { _IsDeleted = value; }
    }
    // Db type rowversion, sql type Int64
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;
    /// <summary>
    /// HiddenInput sends the value back and forth through edit forms as a hidden field rather than
    /// as an editable one.
    /// </summary>
    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion
    {
        get { return _SysRowVersion; }
        set { _SysRowVersion = value; }
    }
    // Db type varcharn, sql type string
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysRef;
    /// <summary>
    /// SysRef is the only value the serializer wraps in single quotes; ToStringJson turns those
    /// quotes into double quotes and ToStringUrl turns them into %27.
    /// </summary>
    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef
    {
        get { return _SysRef; }
        set { _SysRef = value; }
    }
    // Db type Boolean, sql type Boolean
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsHourly;
    /// <summary>
    /// These rate-period flags are independent bools, and the serializer prints each one as True or
    /// False.
    /// </summary>
    [Display(Name = "Hourly?")]
    [Required]
    public bool IsHourly
    {
        get { return _IsHourly; }
        set { _IsHourly = value; }
    }
    // Db type Boolean, sql type Boolean
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsDaily;
    [Display(Name = "Daily?")]
    [Required]
    public bool IsDaily
    {
        get { return _IsDaily; }
        set { _IsDaily = value; }
    }
    // Db type Boolean, sql type Boolean
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsWeekly;
    [Required]
    [Display(Name = "Weekly?")]
    public bool IsWeekly
    {
        get { return _IsWeekly; }
        set { _IsWeekly = value; }
    }
    // Db type Boolean, sql type Boolean
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsMonthly;
    [Display(Name = "Monthly?")]
    [Required]
    public bool IsMonthly
    {
        get { return _IsMonthly; }
        set { _IsMonthly = value; }
    }
    // Db type Boolean, sql type Boolean
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsAnnual;
    [Display(Name = "Annual?")]
    [Required]
    public bool IsAnnual
    {
        get { return _IsAnnual; }
        set { _IsAnnual = value; }
    }
    #endregion

    #region join Fields; Db == EF
    /// <summary>
    /// Holds the loaded booker after its first successful read; the getter never clears it.
    /// </summary>
    private Noncorporate _NoncorporateBookedBy;
    [ForeignKey("BookedBy")]
    [InverseProperty("GuestBookingBookedBys")]
    public virtual Noncorporate NoncorporateBookedBy
    {
        get
        {
            // Ids below 1, including the default 0, return null without touching the database.
            if (BookedBy >= 1)
            {
                if (_NoncorporateBookedBy == null)
                {
                    // The integer id is added to the SQL as text, so a BookedBy of 42 gives "...
                    // WHERE EntryID = 42". FirstOrDefault gives null when no row matches, and
                    // because the cache stays null the next read queries again.
                    _NoncorporateBookedBy = DTO.Noncorporate_X(@"SELECT * FROM tbNoncorporate WHERE EntryID = " + BookedBy.ToString()).FirstOrDefault();
                }
                // Once loaded, the cached object is returned even if BookedBy is changed later,
                // because the cache is not tied to the id it was loaded for.
                return _NoncorporateBookedBy;
            }
            return null;
        }
    }
    private BillingServiceItem _BillingServiceItemBillingServiceItemFK;
    [ForeignKey("BillingServiceItemFK")]
    [InverseProperty("GuestBookingBillingServiceItemFKs")]
    public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK
    {
        get
        {
            if (BillingServiceItemFK != null)
            {
                if (_BillingServiceItemBillingServiceItemFK == null)
                {
                    // ToString on the nullable int gives the digits of its value, which the null
                    // check above guarantees is present.
                    _BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X(@"SELECT * FROM tbBillingServiceItem WHERE EntryID = " + BillingServiceItemFK.ToString()).FirstOrDefault();
                }
                return _BillingServiceItemBillingServiceItemFK;
            }
            return null;
        }
    }
    private HotelRoom _HotelRoomHotelRoomFK;
    [InverseProperty("GuestBookingHotelRoomFKs")]
    [ForeignKey("HotelRoomFK")]
    public virtual HotelRoom HotelRoomHotelRoomFK
    {
        get
        {
            if (HotelRoomFK >= 1)
            {
                if (_HotelRoomHotelRoomFK == null)
                {
                    // Loaded and cached in the same way as the booker, so a missing room row is
                    // queried again on every read.
                    _HotelRoomHotelRoomFK = DTO.HotelRoom_X(@"SELECT * FROM tbHotelRoom WHERE EntryID = " + HotelRoomFK.ToString()).FirstOrDefault();
                }
                return _HotelRoomHotelRoomFK;
            }
            return null;
        }
    }
    #endregion

    #region ToString, ToStringJson, ToStringUrl 
    /// <summary>
    /// The getter is private, so only the helpers below read the procedure name, while any caller
    /// can change it. Setting it redirects all five builders at once.
    /// </summary>
    public static string SysDataSP { private get; set; } = @"sysdata_fv02";
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return $"exec {SysDataSP} @cmd=6,  @user={Utils.GetSessionValue(Sessions.UserEntryID,"1")}, @sess={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1"))}, @search={Utils.valNull(search)}, @pageno={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pagesize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowFirst(int id, string search = "")
    {
        return $"exec {SysDataSP} @cmd=0,  @user={Utils.GetSessionValue(Sessions.UserEntryID,"1")}, @sess={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1"))}, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowLast(int id, string search = "")
    {
        return $"exec {SysDataSP} @cmd=1,  @user={Utils.GetSessionValue(Sessions.UserEntryID,"1")}, @sess={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1"))}, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowPrevious(int id, string search = "")
    {
        return $"exec {SysDataSP} @cmd=2,  @user={Utils.GetSessionValue(Sessions.UserEntryID,"1")}, @sess={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1"))}, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowNext(int id, string search = "")
    {
        return $"exec {SysDataSP} @cmd=3,  @user={Utils.GetSessionValue(Sessions.UserEntryID,"1")}, @sess={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"1"))}, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public override string ToString()
    {
        // Turns "?Entry_ID=5&Booked_By=3...?" into "Entry_ID:5, Booked_By:3...". Every '?' is
        // removed, including any inside Notes.
        return ToStringUrlParameters().Replace("&", ", ").Replace("=", ":").Replace("?", "");
    }
    /// <summary>
    /// withParents defaults to true here, so each parent's own parameter string is nested in
    /// brackets. "[?" and "?]" become "[{" and "}]", which turns those nested strings into objects.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        var s = ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", ":").Replace("'", "\"").Replace("[?", "[{").Replace("?]", "}]");
        // Substring drops the leading and trailing '?' of the outer string, so "?Entry_ID:5, ...?"
        // becomes "{Entry_ID:5, ...}".
        return "{" + s.Substring(1, s.Length - 2) + "}";
    }
    /// <summary>
    /// Builds "?key=value&amp;key=value...?" with the leading and trailing '?' that the other
    /// serializers strip or replace. With withParents true, each set foreign key is replaced by the
    /// bracketed parameter string of the loaded parent, which reads that navigation property and
    /// may query the database.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "?"
               + $"Entry_ID={(EntryID < 1 ? "" : $"{EntryID}")}"
               + $"&Booked_By={(BookedBy < 1 ? "" : (withParents ? $"[{NoncorporateBookedBy.ToStringUrlParameters(withParents)}]" : $"{BookedBy}"))}"
               + $"&Adult_Count={(AdultCount < 1 ? "" : $"{AdultCount}")}"
               + $"&Children_Count={(ChildrenCount == null ? "" : $"{ChildrenCount}")}"
               + $"&Expected_Checkin={ExpectedCheckin}"
               + $"&Expected_Checkout={ExpectedCheckout}"
               + $"&Room_Rate={( RoomRate == 0 ? "" : $"{RoomRate}")}"
               + $"&Billing_Service_Item={(BillingServiceItemFK == null ? "" : (withParents ? $"[{BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents)}]" : $"{BillingServiceItemFK}"))}"
               + $"&Date_Cancelled={(DateCancelled == null ? "" : $"{DateCancelled}")}"
               + $"&Notes={(string.IsNullOrEmpty(Notes) ? "" : $"{Notes}")}"
               + $"&Hotel_Room={(HotelRoomFK < 1 ? "" : (withParents ? $"[{HotelRoomHotelRoomFK.ToStringUrlParameters(withParents)}]" : $"{HotelRoomFK}"))}"
               + $"&Created_By={(CreatedBy == null ? "" : $"{CreatedBy}")}"
               + $"&Created_On={(CreatedOn == null ? "" : $"{CreatedOn}")}"
               + $"&Updated_By={(UpdatedBy == null ? "" : $"{UpdatedBy}")}"
               + $"&Updated_On={(UpdatedOn == null ? "" : $"{UpdatedOn}")}"
               + $"&Is_Deleted={IsDeleted}"
               + $"&Sys_Row_Version={SysRowVersion}"
               + $"&Sys_Ref={(string.IsNullOrEmpty(SysRef) ? "" : $"'{SysRef}'")}"
               + $"&Is_Hourly={IsHourly}"
               + $"&Is_Daily={IsDaily}"
               + $"&Is_Weekly={IsWeekly}"
               + $"&Is_Monthly={IsMonthly}"
               + $"&Is_Annual={IsAnnual}"
               + "?";
    }
    public string ToStringUrl()
    {
        // Removes every '?', encodes quotes as %27 and turns '&' into '?', so
        // "?Entry_ID=5&Booked_By=3...?" becomes "Entry_ID=5?Booked_By=3...".
        return (ToStringUrlParameters()).Replace("?", "").Replace("'", "%27").Replace("&", "?");
    }
    #endregion

    #region SelectSQL
    /// <summary>
    /// The model name, table name and select text are exposed as instance properties for other code
    /// to read.
    /// </summary>
    public string _ModelName { get {return @"GuestBooking";}}
    public string _TableName { get {return @"tbGuestBooking";}}
    public string _SelectSQL { get {return @"select * from dbo.[fnGuestBooking](@user, @sess)";}}
    #endregion
    #region virtual collections / one to many; Table and Views and SP
    public virtual async System.Threading.Tasks.Task<ICollection<GuestRegistration>> GuestRegistrationGuestBookingFKs(string sqlFilter="")
    {
           return DTO.GuestRegistration(await ErpWeb.Services.MyCode.Utils.V(@"SELECT * FROM [dbo].[tbGuestRegistration] WHERE GuestBookingFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
    }
    #endregion
    }
} // ErpWeb.Services.Models
#pragma warning restore 219
#pragma warning restore 108
#pragma warning restore 109
#pragma warning restore 162
