/*
 * Maps one row of the tbCaseInvitation table to an object that MVC views can validate and display.
 * Each column has a private backing field behind a pass-through property. Key properties drive
 * parent getters, which query DTO on first use and keep the result in a private field. They also
 * drive child-collection methods, which build a WHERE clause from EntryID. ToStringUrlParameters
 * concatenates every field into one text, and ToString, ToStringJson and ToStringUrl reshape that
 * text with Replace. Static methods compose stored-procedure call strings from the shared
 * SysDataSP value and the current session values read through Utils.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {

	/// <summary>
	/// The Table attribute binds the class to dbo.tbCaseInvitation. The class holds no database
	/// context, so each related-row lookup goes through the static DTO calls below.
	/// </summary>
	[Table("tbCaseInvitation", Schema = "dbo")]
	public class CaseInvitation {

		/// <summary>
		/// Entry ID (primary key)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;
		/// <summary>
		/// The Identity option means the database assigns this value on insert, so a new unsaved
		/// object holds 0. ToStringUrlParameters treats any value below 1 as unset and writes
		/// "EntryID = NULL". The child-collection methods put the value into their WHERE clauses
		/// unchanged.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int EntryID { 
			get => _entryID;
			set => _entryID = value; 
		}

		/// <summary>
		/// Judicial Case (Foreign Key)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _judicialCaseFK;
		/// <summary>
		/// The ForeignKey attribute names the navigation property JudicialCaseJudicialCaseFK.
		/// Because the int defaults to 0, a fresh instance has no parent: values below 1 make that
		/// getter return null without a query, and ToStringUrlParameters leaves out the segment.
		/// </summary>
		[Required]
		[ForeignKey("JudicialCaseJudicialCaseFK")]
		[Display(Name = "Judicial Case")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int JudicialCaseFK {
			get => _judicialCaseFK;
			set => _judicialCaseFK = value;
		}

		/// <summary>
		/// Invited (Foreign Key)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _invitedFK;
		/// <summary>
		/// A value below 1 counts as no invited party, both in CustomerInvitedFK and in
		/// ToStringUrlParameters.
		/// </summary>
		[Display(Name = "Invited")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int InvitedFK {
			get => _invitedFK;
			set => _invitedFK = value;
		}

		/// <summary>
		/// Expected Appearance Date
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _expectedAppearanceDate;
		/// <summary>
		/// ApplyFormatInEditMode applies the same day, abbreviated-month and four-digit-year
		/// pattern to edit fields as well as to read-only display. This is the only date marked
		/// Required.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Expected Appearance Date")]
		[Required]
		public DateTime ExpectedAppearanceDate {
			get => _expectedAppearanceDate;
			set => _expectedAppearanceDate = value;
		}

		/// <summary>
		/// Invited To (Foreign Key)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _invitedTo;
		/// <summary>
		/// The nullable key is tested with HasValue only, unlike the int keys. Null skips the
		/// AddressLocationInvitedTo lookup, but 0 still triggers a query for EntryID 0.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Invited To")]
		public int? InvitedTo {
			get => _invitedTo;
			set => _invitedTo = value;
		}

		/// <summary>
		/// Invited As (Foreign Key)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _invitedAs;
		/// <summary>
		/// As with InvitedTo, only null suppresses the AppearanceRoleInvitedAs lookup and the
		/// string segment; any value, 0 included, is queried.
		/// </summary>
		[Display(Name = "Invited As")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? InvitedAs {
			get => _invitedAs;
			set => _invitedAs = value;
		}

		/// <summary>
		/// Actual Appearnce Date
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _actualAppearnceDate;
		/// <summary>
		/// When this is null, ToStringUrlParameters writes "ActualAppearnceDate = NULL" instead of
		/// leaving the field out.
		/// </summary>
		[Display(Name = "Actual Appearnce Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ActualAppearnceDate {
			get => _actualAppearnceDate;
			set => _actualAppearnceDate = value;
		}

		/// <summary>
		/// Invited By (Foreign Key)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _invitedBy;
		/// <summary>
		/// A value below 1 makes EmployeeInvitedBy return null and leaves the employee segment out
		/// of ToStringUrlParameters.
		/// </summary>
		[Display(Name = "Invited By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int InvitedBy {
			get => _invitedBy;
			set => _invitedBy = value;
		}

		/// <summary>
		/// Entry created by
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;
		/// <summary>
		/// This and the next three audit fields are nullable; ToStringUrlParameters writes "= NULL"
		/// for any that has no value.
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? CreatedBy {
			get => _createdBy;
			set => _createdBy = value;
		}

		/// <summary>
		/// Date Entry Created
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _createdOn;
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn {
			get => _createdOn;
			set => _createdOn = value;
		}

		/// <summary>
		/// Entry updated by
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? UpdatedBy {
			get => _updatedBy;
			set => _updatedBy = value;
		}

		/// <summary>
		/// Date Entry Update
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updatedOn;
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn {
			get => _updatedOn;
			set => _updatedOn = value;
		}

		/// <summary>
		/// Is Deleted
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;
		/// <summary>
		/// Required has no effect on a bool, since it always has a value; false is the default for
		/// new objects.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted {
			get => _isDeleted;
			set => _isDeleted = value;
		}

		/// <summary>
		/// Row version (it changes every time row is updated)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;
		/// <summary>
		/// HiddenInput makes the MVC editor templates render this as a hidden field, so the value
		/// read from the row is posted back with the form.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion {
			get => _sysRowVersion;
			set => _sysRowVersion = value;
		}

		/// <summary>
		/// Reference of record that was processed (optional)
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysRef;
		/// <summary>
		/// MaxLength(150) limits validation input. A null or empty value is written as SysRef NULL
		/// in ToStringUrlParameters.
		/// </summary>
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef {
			get => _sysRef;
			set => _sysRef = value;
		}

		/// <summary>
		/// Model name
		/// </summary>
		public string _ModelName {
			get {
				// This fixed model name and the table name below do not depend on instance state.
				return "CaseInvitation";
			}
		}

		/// <summary>
		/// Db Table name
		/// </summary>
		public string _TableName {
			get { 
				return "tbCaseInvitation";
			}
		}

		/// <summary>
		/// Sql Script for processing the Db Table
		/// </summary>
		public string _SelectSQL {
			get {
				// Returns every row, highest id first, with no filter.
				return "SELECT * FROM tbCaseInvitation ORDER BY id DESC";
			}
		}


		/// <summary>
		/// Uses the compact form (withParents false), so no parent lookups run. It then deletes
		/// every double quote. For example, EntryID 7 gives text that begins "Table EntryID = 7".
		/// </summary>
		public override string ToString () {
			return ToStringUrlParameters().Replace("{ \"Error\" : \"", "Error").Replace("{ \"Table\" : \"", "Table").Replace("\"", "");
		}

		/// <summary>
		/// withParents defaults to true here. Each set key therefore calls its parent getter, which
		/// may query the database. The parent's own ToStringUrlParameters is then embedded, passing
		/// withParents on to further levels, before the listed substitutions run.
		/// </summary>
		public string ToStringJson (bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("{ \"Error\" : \"", "Error").Replace("{ \"Table\" : \"", "Table").Replace("} } }", "DataSet").Replace("}...", "Data\"").Replace("  {..", "{...");
		}

		/// <summary>
		/// Builds the text from fixed pieces in field order. Each int key below 1 or null nullable
		/// key adds nothing. With withParents false a key adds its name and number. For example,
		/// JudicialCaseFK 3 adds " { "JudicialCaseJudicialCaseFK": 3" followed by a quote. With
		/// withParents true the key adds the parent object's own text instead. Dates and numbers
		/// use the current culture's ToString.
		/// </summary>
		public string ToStringUrlParameters (bool withParents = false) {
			return "Table" 
				+ (EntryID < 1 ? " EntryID = NULL" : " EntryID = " + EntryID.ToString() + "\"") 
				+ (JudicialCaseFK < 1 ? "" : withParents ? "JudicialCaseJudicialCaseFK" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + " }" : " { \"JudicialCaseJudicialCaseFK\": " + JudicialCaseFK.ToString() + "\"") 
				+ (InvitedFK < 1 ? "" : withParents ? " }" + CustomerInvitedFK.ToStringUrlParameters(withParents) + " }" : " { \"CustomerInvitedFK\": " + InvitedFK.ToString() + "\"") 
				+ " ] , \"ExpectedAppearanceDate\": \"" + ExpectedAppearanceDate.ToString() + "\"" 
				+ (!InvitedTo.HasValue ? "" : withParents ? " }, \"InvitedTo\": { \"AddressLocationInvitedTo\": " + AddressLocationInvitedTo.ToStringUrlParameters(withParents) + " }" : " }, { \"AddressLocationInvitedTo\": " + InvitedTo.ToString() + "\"") 
				+ (!InvitedAs.HasValue ? "" : withParents ? " }, \"InvitedAs\": { \"AppearanceRoleInvitedAs\": " + AppearanceRoleInvitedAs.ToStringUrlParameters(withParents) + " }" : " }, { \"AppearanceRoleInvitedAs\": " + InvitedAs.ToString() + "\"") 
				+ (!ActualAppearnceDate.HasValue ? " ActualAppearnceDate = NULL" : " ActualAppearnceDate = " + ActualAppearnceDate.ToString() + "\"")
				+ (InvitedBy < 1 ? "" : withParents ? " }, \"InvitedBy\": { \"EmployeeInvitedBy\": " + EmployeeInvitedBy.ToStringUrlParameters(withParents) + " }" : " }, { \"EmployeeInvitedBy\": " + InvitedBy.ToString() + "\"") 
				+ (!CreatedBy.HasValue ? "  CreatedBy = NULL" : "  CreatedBy = " + CreatedBy.ToString() + "\"") 
				+ (!CreatedOn.HasValue ? "  CreatedOn = NULL" : "  CreatedOn = " + CreatedOn.ToString() + "\"") 
				+ (!UpdatedBy.HasValue ? "  UpdatedBy = NULL" : "  UpdatedBy = " + UpdatedBy.ToString() + "\"") 
				+ (!UpdatedOn.HasValue ? "  UpdatedOn = NULL" : "  UpdatedOn = " + UpdatedOn.ToString() + "\"") 
				+ " }, \"IsDeleted\": " + IsDeleted.ToString() 
				+ "  \"SysRowVersion\": " + SysRowVersion.ToString() + "\"" 
				+ (string.IsNullOrEmpty(SysRef) ? "  \"SysRef\": NULL" : "  \"SysRef\": \"" + SysRef + "\"") 
				+ "}";
		}

		/// <summary>
		/// Returns just the url with parameters' values
		/// </summary>
		public string ToStringUrl () {
			// Each Replace removes every occurrence, so "Table", closing braces and quotes are
			// also stripped from inside field values such as SysRef.
			return ToStringUrlParameters().Replace("Table", "").Replace("}", "").Replace("\"", "");
		}


		#region Child collections (by FK). For optional view by relationship

		/// <summary>
		/// Gets a collection of CaseHearing (List of CaseHearings which are FK to this record)
		/// </summary>
		public virtual async Task<ICollection<CaseHearing>> CaseHearingCaseInvitationFKs (string sqlFilter = "") {
			// sqlFilter is prefixed directly to the WHERE clause with no separator. It must be
			// empty or end in a space. With an empty filter and EntryID 12, DTO.CaseHearing
			// receives "WHERE CaseInvitationFK = 12".
			return await DTO.CaseHearing(sqlFilter + "WHERE CaseInvitationFK = " + this.EntryID);
		}

		/// <summary>
		/// Gets a collection of CaseHearingAppearance (List of CaseHearingAppearances which are FK to this record)
		/// </summary>
		public virtual async Task<ICollection<CaseHearingAppearance>> CaseHearingAppearanceCaseInvitationFKs (string sqlFilter = "") {
			// The link column in this child table is TrialInvitationFK. The filter concatenation
			// works as in the CaseHearing method above.
			return await DTO.CaseHearingAppearance(sqlFilter + "WHERE TrialInvitationFK = " + this.EntryID);
		}

		/// <summary>
		/// Gets a collection of CaseInvitationAttachment (List of CaseInvitationAttachments which are FK to this record)
		/// </summary>
		public virtual async Task<ICollection<CaseInvitationAttachment>> CaseInvitationAttachmentCaseInvitationFKs (string sqlFilter = "") {
			// Same pattern: the caller's filter, then the CaseInvitationFK match on this record's
			// EntryID.
			return await DTO.CaseInvitationAttachment(sqlFilter + "WHERE CaseInvitationFK = " + this.EntryID);
		}

		#endregion //Child collections.


		#region Parent classes (by FK). For optional view by relationship

		/// <summary>
		/// Gets JudicialCase (Foreign Key). Related to JudicialCaseFK
		/// </summary>
		private JudicialCase _judicialCase;
		/// <summary>
		/// A key below 1 yields null with no query. Otherwise the first access runs the SELECT by
		/// EntryID and stores the first row in _judicialCase; later reads return that stored
		/// object. The cache is not cleared when JudicialCaseFK changes. A lookup that finds no row
		/// stores null, so the query runs again on the next read.
		/// </summary>
		[ForeignKey("JudicialCaseFK")]
		[InverseProperty("CaseInvitationJudicialCaseFKs")]
		public virtual JudicialCase JudicialCaseJudicialCaseFK {
			get { 
				return (JudicialCaseFK < 1 ? null : _judicialCase == null ? _judicialCase = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID = " + JudicialCaseFK).FirstOrDefault() : _judicialCase);
			} 
		} 

		/// <summary>
		/// Gets Customer (Foreign Key). Related to InvitedFK
		/// </summary>
		private Customer _customerInvited;
		/// <summary>
		/// Same caching rule as the judicial case getter, keyed by InvitedFK against tbCustomer.
		/// </summary>
		[ForeignKey("InvitedFK")]
		[InverseProperty("CaseInvitationInvitedFKs")]
		public virtual Customer CustomerInvitedFK {
			get { 
				return (InvitedFK < 1 ? null : _customerInvited == null ? _customerInvited = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + InvitedFK).FirstOrDefault() : _customerInvited);
			} 
		} 

		/// <summary>
		/// Gets AddressLocation (Foreign Key). Related to InvitedTo
		/// </summary>
		private AddressLocation _addressLocationInvitedTo;
		/// <summary>
		/// Guarded by HasValue rather than a value below 1. Once loaded, the AddressLocation is
		/// reused for the life of the object.
		/// </summary>
		[ForeignKey("InvitedTo")]
		[InverseProperty("CaseInvitationInvitedTos")]
		public virtual AddressLocation AddressLocationInvitedTo {
			get { 
				return (!InvitedTo.HasValue ? null : _addressLocationInvitedTo == null ? _addressLocationInvitedTo = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + InvitedTo).FirstOrDefault() : _addressLocationInvitedTo);
			} 
		} 

		/// <summary>
		/// Gets AppearanceRole (Foreign Key). Related to InvitedAs
		/// </summary>
		private AppearanceRole _appearanceRoleInvitedAs;
		/// <summary>
		/// Loads from tbAppearanceRole on first read while InvitedAs has a value, then returns the
		/// stored object.
		/// </summary>
		[ForeignKey("InvitedAs")]
		[InverseProperty("CaseInvitationInvitedAss")]
		public virtual AppearanceRole AppearanceRoleInvitedAs {
			get { 
				return (!InvitedAs.HasValue ? null : _appearanceRoleInvitedAs == null ? _appearanceRoleInvitedAs = DTO.AppearanceRole_X("SELECT * FROM tbAppearanceRole WHERE EntryID = " + InvitedAs).FirstOrDefault() : _appearanceRoleInvitedAs);
			} 
		} 

		/// <summary>
		/// Gets Employee (Foreign Key). Related to InvitedBy
		/// </summary>
		private Employee _employeeInvitedBy;
		/// <summary>
		/// Loads from tbEmployee when InvitedBy is 1 or more and caches the result like the other
		/// parent getters.
		/// </summary>
		[ForeignKey("InvitedBy")]
		[InverseProperty("CaseInvitationInvitedBys")]
		public virtual Employee EmployeeInvitedBy {
			get { 
				return (InvitedBy < 1 ? null : _employeeInvitedBy == null ? _employeeInvitedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + InvitedBy).FirstOrDefault() : _employeeInvitedBy);
			} 
		} 

		#endregion //Parent objects.


		#region SQL strings

		#region Get SPs with parameters
		/// <summary>
		/// SP processing SQL string
		/// </summary>
		private static string _sysDataSP = "EVVABEX_sp_UserTable_SELECT_List";
		/// <summary>
		/// The backing field is static, so assigning the public setter changes the procedure name
		/// used by ALL and every Row method, for all callers in the process. Its getter is private,
		/// so only this class can read it.
		/// </summary>
		public static string SysDataSP { private get { 
			return _sysDataSP; 
		} set { 
			_sysDataSP = value; 
		} }

		/// <summary>
		/// Returns the SP for the full list paging (List<T>)
		/// </summary>
		/// <param name="search"></param>
		/// <param name="pageNo"></param>
		/// <param name="pageSize"></param>
		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25) {
			// Session values are read at call time. UserEntryID defaults to "0". SessionID also
			// defaults to "0" and passes through Utils.SingleQuotesExceptNull before insertion.
			// The page numbers are formatted with InvariantCulture so their digits do not depend
			// on the server's culture.
			return
				"SessionUI.NET_ProcessSQL @SQL = N'" + SysDataSP + "', @Search = @pSearch, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @PageIndex = @pPageIndex, @PageSize = @pPageSize" + Utils.valNull(search) + "" + pageNo.ToString(CultureInfo.InvariantCulture) + "" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the SP call to get the first record
		/// </summary>
		/// <param name="search"></param>
		public static string RowFirst (int id, string search = "") { return "SessionUI.NET_ProcessSQL @SQL = N'" + SysDataSP + "', @Search = @pSearch, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @PageIndex = @pPageIndex, @PageSize = @pPageSize" + Utils.valNull(search) + "', @Search = @pSearch, @UserEntryID = N';" + id.ToString(CultureInfo.InvariantCulture); }

		/// <summary>
		/// Returns the SP call to get the last record
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		public static string RowLast (int id, string search = "") { 
			// Built from the same prefix as ALL and the other Row methods. After the search value
			// it adds a second Search/UserEntryID fragment ending in @pRecordID, followed by id.
			return "SessionUI.NET_ProcessSQL @SQL = N'" + SysDataSP + "', @Search = @pSearch, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @PageIndex = @pPageIndex, @PageSize = @pPageSize" + Utils.valNull(search) + "', @Search = @pSearch, @UserEntryID = @pRecordID" + id.ToString(CultureInfo.InvariantCulture); 
		}

		/// <summary>
		/// Returns the SP call to get the previous record
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		public static string RowPrevious (int id, string search = "") { 
			// Identical to RowLast except that the token before id is @pPreviousID.
			return "SessionUI.NET_ProcessSQL @SQL = N'" + SysDataSP + "', @Search = @pSearch, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @PageIndex = @pPageIndex, @PageSize = @pPageSize" + Utils.valNull(search) + "', @Search = @pSearch, @UserEntryID = @pPreviousID" + id.ToString(CultureInfo.InvariantCulture); 
		}

		/// <summary>
		/// Returns the SP call to get the next record
		/// </summary>
		/// <param name="id"></param>
		/// <param name="search"></param>
		public static string RowNext (int id, string search = "") { 
			// Identical to RowLast except that the token before id is @pNextID.
			return "SessionUI.NET_ProcessSQL @SQL = N'" + SysDataSP + "', @Search = @pSearch, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @PageIndex = @pPageIndex, @PageSize = @pPageSize" + Utils.valNull(search) + "', @Search = @pSearch, @UserEntryID = @pNextID" + id.ToString(CultureInfo.InvariantCulture); 
		}

		#endregion

		#endregion // SQL strings

	}
}
