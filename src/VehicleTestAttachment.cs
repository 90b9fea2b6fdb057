/*
 * Represents one attachment row of a vehicle test and maps it to dbo.tbVehicleTestAttachment. Each
 * column is a property over a private field, and its attributes drive the mapping, display names
 * and MVC validation. Two navigation properties load their parent rows on first read by running a
 * SQL query through DTO, then keep the result in a backing field. ToStringUrlParameters builds one
 * brace-wrapped, ampersand-delimited key=value string, and ToString, ToStringJson and ToStringUrl
 * each rewrite it with plain string replacements. The static methods build exec statements for the
 * stored procedure held in the static SysDataSP, which all instances share.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
#region BaseClass

namespace ErpWeb.Services.Models {
    #region ModelClass
	[Table("tbVehicleTestAttachment", Schema="dbo")]
	public class VehicleTestAttachment
	{
		
		///<summary>
		///Default Constructor
		///</summary>	
		public VehicleTestAttachment()
		{
		}
		
		private int _EntryID;

		private int _VehicleTestFK;

		private string _Filename;

		private int? _FileSize;

		private string _MimeType;

		private string _Notes;

		private int? _AttachmentType;

		private int? _CreatedBy;

		private DateTime? _CreatedOn;

		private int? _UpdatedBy;

		private DateTime? _UpdatedOn;

		private bool _IsDeleted;

		private long _SysRowVersion;

		private string _SysRef;

		private string _Base64Data;
		
		/// <summary>
		/// These are caches for the lazy parent lookups below. A null value means the parent was
		/// either not loaded yet or not found, so the next read queries again.
		/// </summary>
		private VehicleTest _VehicleTestVehicleTestFK;
		private VehicleTestAttachmentType _VehicleTestAttachmentTypeAttachmentType;
		
		/// <summary>
		/// SysDataSP is static, so setting it changes the procedure named by ALL and the Row
		/// methods for every caller from then on. Its getter is private, so only this class reads
		/// it.
		/// </summary>
		public static String SysDataSP { private get; set; } = "dbo.spAppClsTableAdapter";
		
		/// <summary>
		/// The database assigns the identity. ToStringUrlParameters omits any EntryID below 1, so 0
		/// on a new, unsaved object produces no EntryID pair.
		/// </summary>
		[Display(Name="Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID
		{ 
		    get { return  _EntryID; }
			set { _EntryID = value; }
		}

		/// <summary>
		/// The ForeignKey attribute names the navigation property that this value feeds. A value
		/// below 1 makes that property return null without running a query.
		/// </summary>
		[Display(Name="Vehicle Test")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Required]

		[ForeignKey("VehicleTestVehicleTestFK")]
		public int VehicleTestFK
		{ 
		    get { return  _VehicleTestFK; }
			set { _VehicleTestFK = value; }
		}

		[Required]
		[DataType(DataType.MultilineText)]
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename
		{ 
		    get { return  _Filename; }
			set { _Filename = value; }
		}

		[Display(Name="File Size")]
		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		public int? FileSize
		{ 
		    get { return  _FileSize; }
			set { _FileSize = value; }
		}

		[Display(Name="Mime Type")]
		[MaxLength(150)]
		public string MimeType
		{ 
		    get { return  _MimeType; }
			set { _MimeType = value; }
		}

		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes
		{ 
		    get { return  _Notes; }
			set { _Notes = value; }
		}

		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name="Attachment Type")]
		public int? AttachmentType
		{ 
		    get { return  _AttachmentType; }
			set { _AttachmentType = value; }
		}

		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
		public int? CreatedBy
		{ 
		    get { return  _CreatedBy; }
			set { _CreatedBy = value; }
		}

		/// <summary>
		/// The dd-MMM-yyyy format applies only to display and editing. ToStringUrlParameters uses
		/// DateTime.ToString(), which follows the current culture and includes the time.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name="Created On")]
		public DateTime? CreatedOn
		{ 
		    get { return  _CreatedOn; }
			set { _CreatedOn = value; }
		}

		[RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
		[Display(Name="Updated By")]
		public int? UpdatedBy
		{ 
		    get { return  _UpdatedBy; }
			set { _UpdatedBy = value; }
		}

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[Display(Name="Updated On")]
		public DateTime? UpdatedOn
		{ 
		    get { return  _UpdatedOn; }
			set { _UpdatedOn = value; }
		}

		[Required]
		[Display(Name="Deleted?")]
		public bool IsDeleted
		{ 
		    get { return  _IsDeleted; }
			set { _IsDeleted = value; }
		}

		/// <summary>
		/// Unlike the nullable and string columns, SysRowVersion and IsDeleted are always written
		/// by ToStringUrlParameters, even when they are 0 or false.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[HiddenInput(DisplayValue=true)]
		public long SysRowVersion
		{ 
		    get { return  _SysRowVersion; }
			set { _SysRowVersion = value; }
		}

		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{ 
		    get { return  _SysRef; }
			set { _SysRef = value; }
		}

        /// <summary>
        /// Base64Data has no validation or display attributes, and ToStringUrlParameters leaves it
        /// out, so it never appears in any of the string forms.
        /// </summary>
        public string Base64Data
        {
            get { return _Base64Data; }
            set { _Base64Data = value; }
        }

        public string _ModelName { get { return "VehicleTestAttachment"; } }
        public string _TableName { get { return "tbVehicleTestAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM TB_SEARCH"; } }
        
		/// <summary>
		/// With EntryID 5, Filename "a.pdf" and everything else unset, the result is
		/// "&amp;EntryID=5&amp;&amp;Filename=a.pdf&amp;&amp;IsDeleted=False&amp;SysRowVersion=3&amp;"
		/// when SysRowVersion is 3. Only the braces are removed, and "?&amp;" collapses only when a
		/// value contains "?".
		/// </summary>
		public override string ToString()
        {
            return ToStringUrlParameters().Replace("{","").Replace("}", "").Replace("?&", "?");
        }
        
        /// <summary>
        /// withParents defaults to true here, so a set foreign key is replaced by the parent's own
        /// parameter string, and that string's braces are stripped too. Every "&amp;" becomes ", "
        /// and every "=" is dropped, so "&amp;EntryID=5&amp;" turns into ", EntryID5, ".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("?&", "?").Replace("&", ", ").Replace("=", "");
        }
        
        /// <summary>
        /// Each set value becomes "&amp;Name=value&amp;", so neighbouring pairs meet as
        /// "&amp;&amp;". Tracing EntryID 5, VehicleTestFK 0 and SysRowVersion 3 gives
        /// "{&amp;EntryID=5&amp;&amp;IsDeleted=False&amp;SysRowVersion=3&amp;}". When withParents
        /// is true, the parent objects are read through the navigation properties, which can run a
        /// query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "{"
            + ( EntryID < 1 ? "" : "&" + "EntryID=" + EntryID.ToString() + "&" ) 
            + ( VehicleTestFK < 1 ? "" : withParents ? "&" + VehicleTestVehicleTestFK.ToStringUrlParameters(withParents) : "&" + "VehicleTestFK=" + VehicleTestFK.ToString() + "&" )
            + ( string.IsNullOrEmpty(Filename) ? "" : "&" + "Filename=" + Filename + "&" )
            + ( !FileSize.HasValue ? "" : "&" + "FileSize=" + FileSize.ToString() + "&" )
            + ( string.IsNullOrEmpty(MimeType) ? "" : "&" + "MimeType=" + MimeType + "&" ) 
            + ( string.IsNullOrEmpty(Notes) ? "" : "&" + "Notes=" + Notes + "&" ) 
            + ( !AttachmentType.HasValue ? "" : withParents ? "&" + VehicleTestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : "&" + "AttachmentType=" + AttachmentType.ToString() + "&" )
            +( !CreatedBy.HasValue ? "" : "&" + "CreatedBy=" + CreatedBy.ToString() + "&" )
            +( !CreatedOn.HasValue ? "" : "&" + "CreatedOn=" + CreatedOn.ToString() + "&" )
            +( !UpdatedBy.HasValue ? "" : "&" + "UpdatedBy=" + UpdatedBy.ToString() + "&" )
            +( !UpdatedOn.HasValue ? "" : "&" + "UpdatedOn=" + UpdatedOn.ToString() + "&" )
+"&" + "IsDeleted=" + IsDeleted.ToString()
+"&" + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            +( string.IsNullOrEmpty(SysRef) ? "" : "&" + "SysRef=" + SysRef + "&" ) 
            + "}";
        }
        
        /// <summary>
        /// All braces and every "&amp;" are removed, so pairs are joined with no separator, for
        /// example "EntryID=5IsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        
		[InverseProperty("VehicleTestAttachmentVehicleTestFKs")]
        [ForeignKey("VehicleTestFK")]
        public virtual VehicleTest VehicleTestVehicleTestFK
        {
            get
            {
                // The parent row is loaded once per object and kept even if VehicleTestFK changes
                // later. FirstOrDefault yields null when no row matches, and that null is not
                // remembered, so each later read queries again.
                return VehicleTestFK < 1 ? null : _VehicleTestVehicleTestFK ?? (_VehicleTestVehicleTestFK =
                    DTO.VehicleTest_X("SELECT * FROM tbVehicleTest WHERE EntryID=" + VehicleTestFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleTestAttachmentAttachmentTypes")]
        public virtual VehicleTestAttachmentType VehicleTestAttachmentTypeAttachmentType
        {
            get
            {
                // Only HasValue is checked here, not a lower bound, so an AttachmentType of 0
                // still runs a query for EntryID=0.
                return AttachmentType.HasValue ? _VehicleTestAttachmentTypeAttachmentType ?? (_VehicleTestAttachmentTypeAttachmentType =
                    DTO.VehicleTestAttachmentType_X("SELECT * FROM tbVehicleTestAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " 'VehicleTestAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@StrSearch = '[tbVehicleTestAttachment].[SysRef] like ''%" + Utils.ReplaceQuote(Utils.ReplaceQuote(search)) + "%''', @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// The Row builders share ALL's prefix but add an EntryID comparison inside the same filter
        /// literal and send no paging values. RowFirst and RowNext use EntryID below id, while
        /// RowLast and RowPrevious use EntryID above id.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleTestAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@StrSearch = '[tbVehicleTestAttachment].[SysRef] like ''%" + Utils.ReplaceQuote(Utils.ReplaceQuote(search)) + "%'' and [tbVehicleTestAttachment].[EntryID] < " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleTestAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@StrSearch = '[tbVehicleTestAttachment].[SysRef] like ''%" + Utils.ReplaceQuote(Utils.ReplaceQuote(search)) + "%'' and [tbVehicleTestAttachment].[EntryID] > " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleTestAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@StrSearch = '[tbVehicleTestAttachment].[SysRef] like ''%" + Utils.ReplaceQuote(Utils.ReplaceQuote(search)) + "%'' and [tbVehicleTestAttachment].[EntryID] > " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " 'VehicleTestAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@StrSearch = '[tbVehicleTestAttachment].[SysRef] like ''%" + Utils.ReplaceQuote(Utils.ReplaceQuote(search)) + "%'' and [tbVehicleTestAttachment].[EntryID] < " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; }
        
 	}
    #endregion
}
#endregion
