/*
 * Defines the MissingItemReport record stored in dbo.tbMissingItemReport, with validation and
 * display attributes used by MVC forms. It can write itself out as a query-string-like text, which
 * ToString, ToStringJson and ToStringUrl then reshape by stripping characters. Its four referenced
 * parent rows are loaded lazily through DTO queries keyed on its foreign-key fields, and its
 * attachment children are fetched asynchronously. Static builders compose a call to a stored
 * procedure named by the shared SysDataSP setting, embedding the current session's user and
 * session values along with a search term, paging values or a start id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// EntryID is the key and is generated by the database, so a new report carries 0 until it is
	/// saved.
	/// </summary>
	[Table("tbMissingItemReport", Schema = "dbo")]
	public class MissingItemReport 
	{		
	    #region Constructors
		public MissingItemReport()
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Values below 1 count as "not set": ToStringUrlParameters leaves EntryID out entirely in
		/// that case.
		/// </summary>
		private int _EntryID;
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[Display(Name = @"Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int EntryID
		{
			get { return this._EntryID; }
			set { this._EntryID = value; }
		}

		private string _ItemReference;
		[Display(Name = @"Item Reference")]
		[MaxLength(150)]
		public string ItemReference
		{
			get { return this._ItemReference; }
			set { this._ItemReference = value; }
		}

		/// <summary>
		/// Paired with the NoncorporateReportedBy navigation through the ForeignKey attributes on
		/// both sides; a value below 1 makes that navigation return null without querying.
		/// </summary>
		private int _ReportedBy;
        [ForeignKey("NoncorporateReportedBy")]
		[Display(Name = @"Reported By")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int ReportedBy
		{
			get { return this._ReportedBy; }
			set { this._ReportedBy = value; }
		}

		/// <summary>
		/// Being a non-nullable DateTime, this is always written by ToStringUrlParameters, even
		/// when it still holds DateTime.MinValue, and it is formatted with the current culture
		/// there.
		/// </summary>
		private DateTime _MissingDate;
		[Display(Name = @"Missing Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime MissingDate
		{
			get { return this._MissingDate; }
			set { this._MissingDate = value; }
		}

		/// <summary>
		/// Key of the AddressLocationMissingLocation parent; as with ReportedBy, values below 1
		/// mean no parent.
		/// </summary>
		private int _MissingLocation;
		[Display(Name = @"Missing Location")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int MissingLocation
		{
			get { return this._MissingLocation; }
			set { this._MissingLocation = value; }
		}

		private DateTime? _PoliceReportDate;
		[Display(Name = @"Police Report Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? PoliceReportDate
		{
			get { return this._PoliceReportDate; }
			set { this._PoliceReportDate = value; }
		}

		private DateTime? _RecoveryDate;
		[Display(Name = @"Recovery Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? RecoveryDate
		{
			get { return this._RecoveryDate; }
			set { this._RecoveryDate = value; }
		}

		/// <summary>
		/// Nullable key: null, not a value below 1, is what suppresses the Affidavit lookup and its
		/// serialization.
		/// </summary>
		private int? _AffidavitFK;
		[Display(Name = @"Affidavit")]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? AffidavitFK
		{
			get { return this._AffidavitFK; }
			set { this._AffidavitFK = value; }
		}

		private int? _CreatedBy;
		[Display(Name = @"Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? CreatedBy
		{
			get { return this._CreatedBy; }
			set { this._CreatedBy = value; }
		}

		private DateTime? _CreatedOn;
		[Display(Name = @"Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn
		{
			get { return this._CreatedOn; }
			set { this._CreatedOn = value; }
		}

		private int? _UpdatedBy;
		[Display(Name = @"Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int? UpdatedBy
		{
			get { return this._UpdatedBy; }
			set { this._UpdatedBy = value; }
		}

		private DateTime? _UpdatedOn;
		[Display(Name = @"Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn
		{
			get { return this._UpdatedOn; }
			set { this._UpdatedOn = value; }
		}

		private bool _IsDeleted;
		[Display(Name = @"Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get { return this._IsDeleted; }
			set { this._IsDeleted = value; }
		}

		/// <summary>
		/// Marked HiddenInput so edit forms carry it back unchanged; ToStringUrlParameters always
		/// writes it, 0 included.
		/// </summary>
		private Int64 _SysRowVersion;
		[Display(Name = @"Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion
		{
			get { return this._SysRowVersion; }
			set { this._SysRowVersion = value; }
		}

		private string _SysRef;
		[Display(Name = @"Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{
			get { return this._SysRef; }
			set { this._SysRef = value; }
		}

		/// <summary>
		/// Key of the MissingItemTypeMissingItemTypeFK parent; values below 1 skip both the lookup
		/// and the serialized field.
		/// </summary>
		private int _MissingItemTypeFK;
        [ForeignKey("MissingItemTypeMissingItemTypeFK")]
		[Display(Name = @"Missing Item Type")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
		public int MissingItemTypeFK
		{
			get { return this._MissingItemTypeFK; }
			set { this._MissingItemTypeFK = value; }
		}
		#endregion

		#region Helper Properties

		/// <summary>
		/// These three helpers return constants that repeat the Table attribute's name, so a table
		/// rename must change them too.
		/// </summary>
		public string _ModelName
		{
		    get { return @"MissingItemReport"; }
		}
		
		public string _TableName
		{
		    get { return @"tbMissingItemReport"; }
		}

	    public string _SelectSQL
	    {
	        get { return @"Select * From tbMissingItemReport "; }
	    }
	    
	    /// <summary>
	    /// Removes every '?', '&amp;' and '=' from the parameter text, including any inside values.
	    /// For EntryID 7 and ItemReference "A1" the output begins
	    /// "EntryID7ItemReferenceA1MissingDate…" and always ends "First1".
	    /// </summary>
	    public override string ToString()
	    {
	        return this.ToStringUrlParameters().Replace("?", "")
		        .Replace("&", "")
		        .Replace("=", "");
	    }
	    
	    /// <summary>
	    /// withParents defaults to true here, unlike ToStringUrlParameters, so by default parent
	    /// rows are loaded and nested. After '?', '&amp;' and '=' are removed, each '&gt;' becomes
	    /// a quote followed by a colon and each '&lt;' becomes a quote, wherever those characters
	    /// occur.
	    /// </summary>
	    public string ToStringJson(bool withParents = true) {
	        return this.ToStringUrlParameters( withParents)
	                .Replace("?", "")
	                .Replace("&", "")
	                .Replace("=", "")
	                .Replace(">", "\":")
	                .Replace("<", "\"");
	    }
	    
		/// <summary>
		/// Return this MissingItemReport as a url query parameter string to pass to and from screens and web cllient, for example. 
		/// The '?' is appended to the start of this url query string.
		/// Note that Reference Children are not appended using this method. 
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) 
		{
			// Fields are appended in a fixed order, each ending with '&'. Unset integers (below
			// 1), null nullables and empty strings are skipped, while MissingDate, IsDeleted and
			// SysRowVersion are always present, and the text ends with "First=1", so it is never
			// empty. With withParents, a set key is replaced by the parent's own string, which
			// reads the navigation getter and may query the database.
			return "?" 
				+ (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
				+ (string.IsNullOrEmpty(this.ItemReference) ? "" : "ItemReference=" + this.ItemReference + "&")
				+ (this.ReportedBy < 1 ? "" : withParents ? "NoncorporateReportedBy=" + this.NoncorporateReportedBy.ToStringUrlParameters(withParents) + "&" : "ReportedBy=" + this.ReportedBy.ToString() + "&")
				+ "MissingDate=" + this.MissingDate.ToString() + "&"
				+ (this.MissingLocation < 1 ? "" : withParents ? "AddressLocationMissingLocation=" + this.AddressLocationMissingLocation.ToStringUrlParameters(withParents) + "&" : "MissingLocation=" + this.MissingLocation.ToString() + "&")
				+ (this.PoliceReportDate == null ? "" : "PoliceReportDate=" + this.PoliceReportDate.ToString() + "&")
				+ (this.RecoveryDate == null ? "" : "RecoveryDate=" + this.RecoveryDate.ToString() + "&")
				+ (this.AffidavitFK == null ? "" : withParents ? "AffidavitAffidavitFK=" + this.AffidavitAffidavitFK.ToStringUrlParameters(withParents) + "&" : "AffidavitFK=" + this.AffidavitFK.ToString() + "&")
				+ (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
				+ (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
				+ (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
				+ (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
				+ "IsDeleted=" + this.IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
				+ (this.MissingItemTypeFK < 1 ? "" : withParents ? "MissingItemTypeMissingItemTypeFK=" + this.MissingItemTypeMissingItemTypeFK.ToStringUrlParameters(withParents) + "&" : "MissingItemTypeFK=" + this.MissingItemTypeFK.ToString() + "&")
+ "First=1";		
		}
		
		/// <summary>
		/// Keeps the '=' signs but removes '?', every '&amp;' and the "First=1" terminator. For
		/// example, "?EntryID=7&amp;IsDeleted=False&amp;SysRowVersion=0&amp;First=1" comes out as
		/// "EntryID=7IsDeleted=FalseSysRowVersion=0" (MissingDate is also present in real output).
		/// </summary>
		public string ToStringUrl() 
		{
			return this.ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("First=1", "")
				.Replace("&", "");
		}

		#endregion

		#region Children

		/// <summary>
		/// Get a collection of MissingItemReportAttachment objects that are related to this object 
		/// where MissingItemReportFK == this.EntryID
		/// </summary>
		public virtual async Task<ICollection<MissingItemReportAttachment>> MissingItemReportAttachmentMissingItemReportFKs(string sqlFilter = "")
		{
			// Trimming makes a whitespace-only filter count as none. A null filter throws here,
			// because Trim is called on it.
			if (sqlFilter.Trim() != "")
			{
				// A leading "where" is matched case-insensitively, and only those five characters
				// are cut. For example, "WHERE IsDeleted = 0" becomes " AND  IsDeleted = 0". A
				// filter not starting with "where" is appended untrimmed after " AND ".
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			// The filter text is inserted between the key condition and the ORDER BY, so it can
			// only add conditions, and the results come back ordered by EntryID.
			return await DTO.MissingItemReportAttachment("SELECT * FROM tbMissingItemReportAttachment WHERE MissingItemReportFK = " + this.EntryID 
				+ sqlFilter
				+ " Order By EntryID;");
		}


		#endregion

		#region Referenced Parents

        /// <summary>
        /// Static, so a single value is shared by every instance and every request. Only this class
        /// can read it, while any code can change the procedure name used by ALL and the Row*
        /// builders.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spData";

		private Noncorporate _NoncorporateReportedBy;
		[InverseProperty("MissingItemReportReportedBys")]
        [ForeignKey("ReportedBy")]
		public virtual Noncorporate NoncorporateReportedBy	
		{
			get
			{
			    // A key below 1 returns null before the cache is consulted, so a stale cached
			    // parent is not returned once the key is cleared.
			    if (this.ReportedBy < 1) return null;
	            // The first successful load is cached in the backing field and reused afterwards,
	            // even if ReportedBy later changes to another positive id. If no row matches,
	            // FirstOrDefault gives null, nothing is cached and the next read queries again.
	            if (_NoncorporateReportedBy == null) { 
					_NoncorporateReportedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.ReportedBy.ToString()).FirstOrDefault(); 
				}
				return _NoncorporateReportedBy;
			}
		}

		private AddressLocation _AddressLocationMissingLocation;
        [ForeignKey("MissingLocation")]
		[InverseProperty("MissingItemReportMissingLocations")]
		public virtual AddressLocation AddressLocationMissingLocation	
		{
			get
			{
			    // Same load-once rule as NoncorporateReportedBy, keyed on MissingLocation.
			    if (this.MissingLocation < 1) return null;
	            if (_AddressLocationMissingLocation == null) { 
					_AddressLocationMissingLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.MissingLocation.ToString()).FirstOrDefault(); 
				}
				return _AddressLocationMissingLocation;
			}
		}

		private Affidavit _AffidavitAffidavitFK;
		[InverseProperty("MissingItemReportAffidavitFKs")]
        [ForeignKey("AffidavitFK")]
		public virtual Affidavit AffidavitAffidavitFK	
		{
			get
			{
			    // Null is the only value that skips the query here; an AffidavitFK of 0 still runs
			    // a lookup.
			    if (this.AffidavitFK== null) return null;
	            if (_AffidavitAffidavitFK == null) { 
					_AffidavitAffidavitFK = DTO.Affidavit_X("SELECT * FROM tbAffidavit WHERE EntryID = " + this.AffidavitFK.ToString()).FirstOrDefault(); 
				}
				return _AffidavitAffidavitFK;
			}
		}

		private MissingItemType _MissingItemTypeMissingItemTypeFK;
        [ForeignKey("MissingItemTypeFK")]
		[InverseProperty("MissingItemReportMissingItemTypeFKs")]
		public virtual MissingItemType MissingItemTypeMissingItemTypeFK	
		{
			get
			{
			    // Same load-once rule, keyed on MissingItemTypeFK.
			    if (this.MissingItemTypeFK < 1) return null;
	            if (_MissingItemTypeMissingItemTypeFK == null) { 
					_MissingItemTypeMissingItemTypeFK = DTO.MissingItemType_X("SELECT * FROM tbMissingItemType WHERE EntryID = " + this.MissingItemTypeFK.ToString()).FirstOrDefault(); 
				}
				return _MissingItemTypeMissingItemTypeFK;
			}
		} 
		#endregion

		#region SP SELECT Query 
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			// Builds one procedure call whose argument is a quoted XML filter holding the
			// session's user id and session id, the search text, and the page number and size.
			// Single quotes in the search are doubled so they stay inside the quoted argument,
			// turning O'Neil into O''Neil. Numbers are formatted with the invariant culture, and
			// the defaults ask for page 1 of 25 rows.
			return "asm2docs.dbo." + SysDataSP + " '<Filters><Filter><CB><![CDATA[1]]></CB><id><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			    + "]]></id><Session><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.SessionID)
			    + "]]></Session><R><![CDATA[DST]]></R><Search><![CDATA["
			    + MyCode.Utils.valNull(search).Replace("'", "''")
			    + "]]></Search><crt><![CDATA[FIRST]]></crt><Pg><![CDATA["
			    + pageNo.ToString(CultureInfo.InvariantCulture) 
			    + "]]></Pg><Sz><![CDATA["
			    + pageSize.ToString(CultureInfo.InvariantCulture)
			    + "]]></Sz></Filter></Filters>'";
		}
			    
		public static string RowFirst(int id, string search = "") 
		{
			// Same envelope as ALL, but the FIRST marker and a start_id replace the Pg and Sz
			// paging elements.
			return "asm2docs.dbo." + SysDataSP + " '<Filters><Filter><CB><![CDATA[1]]></CB><id><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			    + "]]></id><Session><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.SessionID)
			    + "]]></Session><R><![CDATA[DST]]></R><Search><![CDATA["
			    + MyCode.Utils.valNull(search).Replace("'", "''")
			    + "]]></Search><crt><![CDATA[FIRST]]></crt><start_id><![CDATA["
			    + id.ToString(CultureInfo.InvariantCulture)
			    + "]]></start_id></Filter></Filters>'";
		}
		
		public static string RowLast(int id, string search = "") 
		{
			// Identical to RowFirst except that the marker is LAST.
			return "asm2docs.dbo." + SysDataSP + " '<Filters><Filter><CB><![CDATA[1]]></CB><id><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			    + "]]></id><Session><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.SessionID)
			    + "]]></Session><R><![CDATA[DST]]></R><Search><![CDATA["
			    + MyCode.Utils.valNull(search).Replace("'", "''")
			    + "]]></Search><crt><![CDATA[LAST]]></crt><start_id><![CDATA["
			    + id.ToString(CultureInfo.InvariantCulture)
			    + "]]></start_id></Filter></Filters>'";
		}
		
		public static string RowPrevious(int id, string search = "") 
		{
			// Identical to RowFirst except that the marker is PREV.
			return "asm2docs.dbo." + SysDataSP + " '<Filters><Filter><CB><![CDATA[1]]></CB><id><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			    + "]]></id><Session><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.SessionID)
			    + "]]></Session><R><![CDATA[DST]]></R><Search><![CDATA["
			    + MyCode.Utils.valNull(search).Replace("'", "''")
			    + "]]></Search><crt><![CDATA[PREV]]></crt><start_id><![CDATA["
			    + id.ToString(CultureInfo.InvariantCulture)
			    + "]]></start_id></Filter></Filters>'";
		}
		
		public static string RowNext(int id, string search = "") 
		{
			// Identical to RowFirst except that the marker is NEXT.
			return "asm2docs.dbo." + SysDataSP + " '<Filters><Filter><CB><![CDATA[1]]></CB><id><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
			    + "]]></id><Session><![CDATA["
			    + MyCode.Utils.GetSessionValue(Sessions.SessionID)
			    + "]]></Session><R><![CDATA[DST]]></R><Search><![CDATA["
			    + MyCode.Utils.valNull(search).Replace("'", "''")
			    + "]]></Search><crt><![CDATA[NEXT]]></crt><start_id><![CDATA["
			    + id.ToString(CultureInfo.InvariantCulture)
			    + "]]></start_id></Filter></Filters>'";
		}
		
		#endregion

		// Columns BusinessLogic.MenuRole-MissingItemReport.cs reads on MissingItemReport.
		public bool Active { get; set; }
		/// <summary>
		/// These plain auto-properties have no validation or display attributes, and
		/// ToStringUrlParameters never writes them, so they are missing from every string form of
		/// the report.
		/// </summary>
		public DateTime DateMissingItemReported { get; set; }
		public string DisplayImage { get; set; }
		public int DownloadFile { get; set; }
		public string EmailAddress { get; set; }
		public int LocationFk { get; set; }
		public string MissingItemName { get; set; }
		public string MissingItemReportDescription { get; set; }
		public int OriginalImage { get; set; }
		public int RecoveredBy { get; set; }
		public string TelephoneNumber { get; set; }
		public int ThumbImage { get; set; }
	}
}
