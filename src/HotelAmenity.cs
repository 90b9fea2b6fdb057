/*
 * Represents one row of the tbHotelAmenity table, with annotations that drive validation, keys and
 * display formatting. It loads its parent Hotel and Amenity rows lazily through DTO queries and
 * caches them. Static builders produce stored-procedure command text for paging and for single-row
 * navigation, and instance methods fetch child rows. The user and session values are read from
 * Utils.GetSessionValue each time a command is built, so they reflect the session current at that
 * call. The debug methods flatten the properties into query-string text, optionally nesting the
 * parent rows' own text.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    /// <summary>
	/// The Model Class 'HotelAmenity' that represents the table 'dbo.tbHotelAmenity'.
	/// </summary>
	[Table("tbHotelAmenity", Schema="dbo")]
	public class HotelAmenity
	{

        /// <summary>
        /// Leaves every field at its default: 0 for the int keys, null for the nullable columns and
        /// strings, and false for the flags. A fresh instance therefore has HotelFK and AmenityFK
        /// below 1, so both parent properties return null and ToStringUrlParameters omits both
        /// keys.
        /// </summary>
        public HotelAmenity() 
        {
        }
		
		/// <summary>
		/// Static, so one value is shared by every HotelAmenity and every thread. Only the static
		/// builders below read it; the child-row methods write the procedure name into their text
		/// directly and ignore this value.
		/// </summary>
		private static string _SysDataSP = "APIErpGetTableEntry";
		/// <summary>
		/// Write-only from outside the class because the getter is private. Assigning it redirects
		/// ALL, RowFirst, RowLast, RowPrevious and RowNext for all later calls in the process.
		/// </summary>
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		/// <summary>
		/// Backing fields are hidden from the debugger's variable view, so only the public
		/// properties appear there and each value is not shown twice.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _HotelFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _AmenityFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _Capacity;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _DateSupplied;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _DateRemoved;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Notes;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _SysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SysRef;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _Quantity;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _NameOrSerialNo;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsRoomAmenity;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal? _HourlyRate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal? _DailyRate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal? _WeeklyRate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal? _MonthlyRate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal? _AnnualRate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _MinimumHours;

		#region Model Properties 

		/// <summary>
		/// Key plus DatabaseGenerated Identity marks the database as the source of this value. A
		/// new, unsaved instance keeps 0, which ToStringUrlParameters treats as absent because it
		/// tests for values below 1.
		/// </summary>
		[Display(Name="Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}


		/// <summary>
		/// The ForeignKey attribute names the HotelHotelFK navigation property. Required adds
		/// little on a non-nullable int, since the value is never null. A value of 0 still passes
		/// and only means that no parent is loaded.
		/// </summary>
		[Display(Name="Hotel")]
		[Required]
		[ForeignKey("HotelHotelFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int HotelFK
		{
			get { return _HotelFK; }
			set { _HotelFK = value; }
		}


		[Display(Name="Amenity")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int AmenityFK
		{
			get { return _AmenityFK; }
			set { _AmenityFK = value; }
		}


		/// <summary>
		/// The digits-only pattern admits only non-negative whole numbers as text input, so a
		/// negative value typed into a form fails validation even though the int? type could hold
		/// it.
		/// </summary>
		[Display(Name="Capacity")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? Capacity
		{
			get { return _Capacity; }
			set { _Capacity = value; }
		}


		/// <summary>
		/// Shown and edited as day, abbreviated month and four-digit year; the same format is
		/// applied to the other date columns below.
		/// </summary>
		[Display(Name="Date Supplied")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateSupplied
		{
			get { return _DateSupplied; }
			set { _DateSupplied = value; }
		}


		[Display(Name="Date Removed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateRemoved
		{
			get { return _DateRemoved; }
			set { _DateRemoved = value; }
		}


		/// <summary>
		/// The 250-character limit comes from MaxLength; nothing in this class trims or checks the
		/// text before it is used in the debug strings.
		/// </summary>
		[Display(Name="Notes")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}


		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}


		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}


		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}


		[Display(Name="Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}


		/// <summary>
		/// A soft-delete flag. ToStringUrlParameters always writes it, as True or False, because a
		/// bool has no empty state to test for.
		/// </summary>
		[Display(Name="Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}


		/// <summary>
		/// Rendered as a hidden form input so it travels through an edit round trip unchanged.
		/// ToStringUrlParameters always writes it, even when it is 0.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}


		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{
			get { return _SysRef; }
			set { _SysRef = value; }
		}


		[Display(Name="Quantity")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}


		[Display(Name="Name Or Serial No")]
		[MaxLength(150)]
		public string NameOrSerialNo
		{
			get { return _NameOrSerialNo; }
			set { _NameOrSerialNo = value; }
		}


		[Display(Name="Room Amenity?")]
		[Required]
		public bool IsRoomAmenity
		{
			get { return _IsRoomAmenity; }
			set { _IsRoomAmenity = value; }
		}


		/// <summary>
		/// All five rate columns display with two decimal places, for example 12.5 shown as 12.50.
		/// They stay null when unset and are then left out of the debug strings.
		/// </summary>
		[Display(Name="Hourly Rate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? HourlyRate
		{
			get { return _HourlyRate; }
			set { _HourlyRate = value; }
		}


		[Display(Name="Daily Rate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? DailyRate
		{
			get { return _DailyRate; }
			set { _DailyRate = value; }
		}


		[Display(Name="Weekly Rate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? WeeklyRate
		{
			get { return _WeeklyRate; }
			set { _WeeklyRate = value; }
		}


		[Display(Name="Monthly Rate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? MonthlyRate
		{
			get { return _MonthlyRate; }
			set { _MonthlyRate = value; }
		}


		[Display(Name="Annual Rate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? AnnualRate
		{
			get { return _AnnualRate; }
			set { _AnnualRate = value; }
		}


		[Display(Name="Minimum Hours")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? MinimumHours
		{
			get { return _MinimumHours; }
			set { _MinimumHours = value; }
		}


		#endregion
		#region Join model properties 

		/// <summary>
		/// The three underscore-prefixed properties return fixed text for this model and have no
		/// setters, so they are never mapped from query results.
		/// </summary>
		public string _ModelName
		{ get { return "HotelAmenity";} }

		public string _TableName
		{ get { return "tbHotelAmenity"; } }

		/// <summary>
		/// Selects every row and column with no filter or paging, unlike ALL, which goes through
		/// the stored procedure with session and page arguments.
		/// </summary>
		public string _SelectSQL
		{ get { return "select * from dbo.tbHotelAmenity"; } }

		#endregion


        #region Debug Helpers

        /// <summary>
        /// Takes the query-string form without parents, drops every '?' and '=' and turns '&amp;'
        /// into ';'. For example, with EntryID 5 and AmenityFK 3 the text starts
        /// ";EntryID5;AmenityFK3;IsDeletedFalse". The name and value run together, and any '?', '='
        /// or '&amp;' inside Notes or SysRef is altered as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ";").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {

            // withParents defaults to true here, so calling this triggers the parent lookups and
            // can run database queries. Each '=' becomes ': ' and every brace is doubled, which
            // also applies to the braces inside the nested parent text.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ";").Replace("=", ": ").Replace("{", "{{").Replace("}", "}}");
        }

        /// <summary>
        /// Builds the text by appending one "&amp;Name=Value" segment per property. Keys below 1
        /// and null or empty values are skipped. IsDeleted, SysRowVersion and IsRoomAmenity are
        /// always written. The output always begins with "?&amp;" unless every optional part is
        /// skipped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true and a key is at least 1, the parent's own
            // ToStringUrlParameters output, with its leading '?', replaces the raw key. That call
            // goes through the lazy parent property and may hit the database. If the parent row is
            // missing, the property returns null and the call on it throws.
            return $"?"
                                            + $"{(EntryID<1?"" : $"&EntryID={EntryID}")}"
                                            + $"{(HotelFK<1 ? "" : withParents ?  $"&Hotel={HotelHotelFK.ToStringUrlParameters(withParents)}" : $"&HotelFK={HotelFK}")}" 
                                            + $"{(AmenityFK<1 ? "" : withParents ?  $"&Amenity={AmenityAmenityFK.ToStringUrlParameters(withParents)}" : $"&AmenityFK={AmenityFK}")}" 
                                            + $"{(Capacity==null?"" : $"&Capacity={Capacity}")}"
                                            + $"{(DateSupplied==null?"" : $"&DateSupplied={DateSupplied}")}"
                                            + $"{(DateRemoved==null?"" : $"&DateRemoved={DateRemoved}")}"
                                            + $"{(string.IsNullOrEmpty(Notes)?"" : $"&Notes={Notes}")}"
                                            + $"{(CreatedBy==null?"" : $"&CreatedBy={CreatedBy}")}"
                                            + $"{(CreatedOn==null?"" : $"&CreatedOn={CreatedOn}")}"
                                            + $"{(UpdatedBy==null?"" : $"&UpdatedBy={UpdatedBy}")}"
                                            + $"{(UpdatedOn==null?"" : $"&UpdatedOn={UpdatedOn}")}"
                                            + $"&IsDeleted={IsDeleted}"
                                            + $"&SysRowVersion={SysRowVersion}"
                                            + $"{(string.IsNullOrEmpty(SysRef)?"" : $"&SysRef={SysRef}")}"
                                            + $"{(Quantity==null?"" : $"&Quantity={Quantity}")}"
                                            + $"{(string.IsNullOrEmpty(NameOrSerialNo)?"" : $"&NameOrSerialNo={NameOrSerialNo}")}"
                                            + $"&IsRoomAmenity={IsRoomAmenity}"
                                            + $"{(HourlyRate==null?"" : $"&HourlyRate={HourlyRate}")}"
                                            + $"{(DailyRate==null?"" : $"&DailyRate={DailyRate}")}"
                                            + $"{(WeeklyRate==null?"" : $"&WeeklyRate={WeeklyRate}")}"
                                            + $"{(MonthlyRate==null?"" : $"&MonthlyRate={MonthlyRate}")}"
                                            + $"{(AnnualRate==null?"" : $"&AnnualRate={AnnualRate}")}"
                                            + $"{(MinimumHours==null?"" : $"&MinimumHours={MinimumHours}")}"
;
        }

        /// <summary>
        /// Strips every '?' and '&amp;' but keeps '='. EntryID 5 and AmenityFK 3 give
        /// "EntryID=5AmenityFK=3IsDeleted=False…" with no separators between segments.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        #endregion


        #region Child Models

	// Model HotelAmenity, Child	
		
		public virtual async Task<ICollection<GuestBookingAmenity>> GuestBookingAmenityHotelAmenityFKs(string sqlFilter = "")
		{
			// Passes this row's EntryID as @TargetEntryID with the child table name as the first
			// argument. An unsaved instance sends 0. The filter goes through Utils.valNull, and
			// the empty default is passed the same way.
			return await DTO.GuestBookingAmenity("EXEC APIErpGetTableEntry "
				+ "'tbGuestBookingAmenity', "
				+ $"@TargetEntryID = {EntryID}, "
				+ $"@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, "
				+ $"@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}', "
				+ $"@SqlFilter = {Utils.valNull(sqlFilter)}" );
		}

	// Model HotelAmenity, Child	
		
		public virtual async Task<ICollection<HotelAmenityMtce>> HotelAmenityMtceHotelAmenityFKs(string sqlFilter = "")
		{
			// Same command shape as the other child methods, differing only in the table name and
			// the DTO method that runs it. The procedure name is hard-coded and does not follow
			// SysDataSP.
			return await DTO.HotelAmenityMtce("EXEC APIErpGetTableEntry "
				+ "'tbHotelAmenityMtce', "
				+ $"@TargetEntryID = {EntryID}, "
				+ $"@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, "
				+ $"@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}', "
				+ $"@SqlFilter = {Utils.valNull(sqlFilter)}" );
		}

	// Model HotelAmenity, Child	
		
		public virtual async Task<ICollection<HotelRoomAmenity>> HotelRoomAmenityHotelAmenityFKs(string sqlFilter = "")
		{
			// Same pattern again for the room-level child table. The session values are read at
			// call time, so awaiting this outside a request session depends on what
			// Utils.GetSessionValue returns there.
			return await DTO.HotelRoomAmenity("EXEC APIErpGetTableEntry "
				+ "'tbHotelRoomAmenity', "
				+ $"@TargetEntryID = {EntryID}, "
				+ $"@UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, "
				+ $"@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}', "
				+ $"@SqlFilter = {Utils.valNull(sqlFilter)}" );
		}

		#endregion
		#region Parent Models

		/// <summary>
		/// Cache for the Hotel parent. It is filled on the first read of HotelHotelFK and never
		/// cleared by this class.
		/// </summary>
		private Hotel _HotelHotelFK;

		[ForeignKey("HotelFK")]
		[InverseProperty("HotelAmenityHotelFKs")]
		public virtual Hotel HotelHotelFK
		{
			// Returns null without querying when HotelFK is below 1. Otherwise it returns the
			// cached Hotel or queries tbHotel by EntryID and stores the first match. A missing row
			// gives null, which is not cached, so every later read queries again. Changing HotelFK
			// after a successful load still returns the previously cached Hotel.
			get { return HotelFK >= 1 ? _HotelHotelFK ?? (_HotelHotelFK = DTO.Hotel_X("SELECT * FROM tbHotel WHERE EntryID=" + HotelFK).FirstOrDefault()) : null; }
		}

		private Amenity _AmenityAmenityFK;

		[ForeignKey("AmenityFK")]
		[InverseProperty("HotelAmenityAmenityFKs")]
		public virtual Amenity AmenityAmenityFK
		{
			// Same lazy rule for the Amenity parent. AmenityFK below 1 yields null, a found row is
			// cached in _AmenityAmenityFK, and a null lookup result is retried on each access.
			get { return AmenityFK >= 1 ? _AmenityAmenityFK ?? (_AmenityAmenityFK = DTO.Amenity_X("SELECT * FROM tbAmenity WHERE EntryID=" + AmenityFK).FirstOrDefault()) : null; }
		}

// Model Hotel is a Parent of HotelAmenity		

// Model Amenity is a Parent of HotelAmenity		

		#endregion
        /// <summary>
        /// Builds the command that gets all records as per the other parameters and the search criteria
        /// </summary>
        /// <param name="search">
        /// format: "?"{&filter=[propName[ eq|!eq|lt|le|gt|ge|startsWith|endsWith|contains][null|Numeric|'String'][ and|or]}"
        /// example: "?propSomething eq '98' and propOneThing gt 'abc'"
        /// </param>
        /// <param name="pageNo">page number for pagination</param>
        /// <param name="pageSize">page size for pagination</param>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page values are formatted with the invariant culture so digits never pick up
            // locale formatting. They are not range-checked, so 0 or negative values pass through
            // as written. For example, ALL("", 2, 25) ends with ", @PageNo = 2, @PageSize = 25"
            // after the session and filter arguments.
            return "EXEC "
                        + SysDataSP
                        + $" @TargetTableName = 'tbHotelAmenity'"
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}"
                        + $", @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                        + $", @SqlFilter = {Utils.valNull(search)}"
                        + $", @PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}"
                        + $", @PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}"
                        ;
        }
		
		
        /// <summary>
        /// Builds the command that gets the first row for id
        /// </summary>
        /// <param name="search">
        /// format: "?"{&filter=[propName[ eq|!eq|lt|le|gt|ge|startsWith|endsWith|contains][null|Numeric|'String'][ and|or]}"
        /// example: "?propSomething eq '98' and propOneThing gt 'abc'"
        /// </param>
        public static string RowFirst(int id, string search = "")
        {
            // Fixes the page to one row and adds @TargetEntryID. The sort text 'EntryID' carries
            // no direction; RowNext spells out 'EntryID ASC' and RowLast 'EntryID DESC'. The
            // search filter goes through Utils.valNull exactly as in ALL.
            return  "EXEC "
                        + SysDataSP
                        + $" @TargetTableName = 'tbHotelAmenity'"
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}"
                        + $", @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                        + $", @SqlFilter = {Utils.valNull(search)}"
                        + $", @SortBy = 'EntryID'"
                        + $", @PageNo = 1"
                        + $", @PageSize = 1"
						+ $", @TargetEntryID = {id.ToString(CultureInfo.InvariantCulture)}"
                        ;
        }

        /// <summary>
        /// Builds the command that gets the last row for id
        /// </summary>
        /// <param name="search">
        /// format: "?"{&filter=[propName[ eq|!eq|lt|le|gt|ge|startsWith|endsWith|contains][null|Numeric|'String'][ and|or]}"
        /// example: "?propSomething eq '98' and propOneThing gt 'abc'"
        /// </param>
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except for the 'EntryID DESC' sort, so the choice between the
            // two rests only on that sort text and the id passed.
            return "EXEC "
                        + SysDataSP
                        + $" @TargetTableName = 'tbHotelAmenity'"
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}"
                        + $", @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                        + $", @SqlFilter = {Utils.valNull(search)}"
                        + $", @SortBy = 'EntryID DESC'"
                        + $", @PageNo = 1"
                        + $", @PageSize = 1"
						+ $", @TargetEntryID = {id.ToString(CultureInfo.InvariantCulture)}"
                        ;
        }

        /// <summary>
        /// Builds the command that gets the previous row for id
        /// </summary>
        /// <param name="search">
        /// format: "?"{&filter=[propName[ eq|!eq|lt|le|gt|ge|startsWith|endsWith|contains][null|Numeric|'String'][ and|or]}"
        /// example: "?propSomething eq '98' and propOneThing gt 'abc'"
        /// </param>
        public static string RowPrevious(int id, string search = "")
        {
            // Uses the same 'EntryID DESC' sort and arguments as RowLast, so for equal id and
            // search the two methods return the same command text.
            return "EXEC "
                        + SysDataSP
                        + $" @TargetTableName = 'tbHotelAmenity'"
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}"
                        + $", @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                        + $", @SqlFilter = {Utils.valNull(search)}"
                        + $", @SortBy = 'EntryID DESC'"
                        + $", @PageNo = 1"
                        + $", @PageSize = 1"
						+ $", @TargetEntryID = {id.ToString(CultureInfo.InvariantCulture)}"
                        ;
        }

        /// <summary>
        /// Builds the command that gets the next row for id
        /// </summary>
        /// <param name="search">
        /// format: "?"{&filter=[propName[ eq|!eq|lt|le|gt|ge|startsWith|endsWith|contains][null|Numeric|'String'][ and|or]}"
        /// example: "?propSomething eq '98' and propOneThing gt 'abc'"
        /// </param>
        public static string RowNext(int id, string search = "")
        {
            // Uses an explicit 'EntryID ASC' sort with one row per page and the given id as
            // @TargetEntryID. Apart from the sort text it builds the same arguments as RowFirst.
            return "EXEC "
                        + SysDataSP
                        + $" @TargetTableName = 'tbHotelAmenity'"
                        + $", @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}"
                        + $", @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                        + $", @SqlFilter = {Utils.valNull(search)}"
                        + $", @SortBy = 'EntryID ASC'"
                        + $", @PageNo = 1"
                        + $", @PageSize = 1"
						+ $", @TargetEntryID = {id.ToString(CultureInfo.InvariantCulture)}"
                        ;
        }
        /// <summary>
        /// These auto-properties have no backing fields or annotations and are left out of
        /// ToStringUrlParameters, so they never appear in the debug strings. HotelHotelName is
        /// independent of the HotelHotelFK navigation property and is not filled from it here.
        /// </summary>
        public bool? Active { get; set; }
        public int? DepartmentFK { get; set; }
        public string HotelHotelName { get; set; }
        public int? StandardItemFK { get; set; }
        public int? StandardItemStandardItemFK { get; set; }
        public int? UnitFK { get; set; }
        public int? UnitUnitFK { get; set; }
    }
}
