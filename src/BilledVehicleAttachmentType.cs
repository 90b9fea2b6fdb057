/*
 * Describes the billed-vehicle attachment type entity, mapped to
 * dbo.tbBilledVehicleAttachmentType, with validation and display attributes, several string
 * serializations of its values, and builders that compose EXEC statements for a stored procedure
 * named in a static field. Every builder reads the current user and session from session state, so
 * calls outside a request with a session cannot fill those parameters. The companion search class
 * composes a filtered EXEC from optional range fields, and the child-collection method queries
 * attachments whose AttachmentTypeRef equals this EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Security;

namespace ErpWeb.Services.Models {
	[Table("tbBilledVehicleAttachmentType", Schema="dbo")]
	public class BilledVehicleAttachmentType {
		public BilledVehicleAttachmentType() { }
		/// <summary>
		/// Static, so one procedure name is shared by all instances and all static builders;
		/// reassigning it through SysDataSP changes every later ALL and Row call in the process.
		/// </summary>
		private static string _SysDataSP = "sp__BilledVehicleAttachmentType";

		/// <summary>
		/// Filled by the database on insert, so a new unsaved object still holds 0 here.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name="Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Display(Name="Billed Vehicle Attachment Type Name")]
		[MaxLength(150)]
		[Required()]
		public string BilledVehicleAttachmentTypeName { get; set; }

		[Display(Name="Required?")]
		[Required()]
		public bool IsRequired { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name="Created On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name="Updated On")]
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name="Deleted?")]
		[Required()]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Rendered as a hidden input so the value round-trips through edit forms.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		// friendly name of this Model used for Audit Trail.
		public string _ModelName { get { return @"Billed Vehicle Attachment Type"; } }

		public string _TableName { get { return @"tbBilledVehicleAttachmentType"; } }

		/// <summary>
		/// Soft-deleted rows are excluded by the IsDeleted = 0 filter rather than removed.
		/// </summary>
		public string _SelectSQL { get { return @"SELECT * FROM tbBilledVehicleAttachmentType WHERE IsDeleted = 0"; } }

		// Returns the string representation name of this object
		public override string ToString() {
			// Renames only the first two keys and drops every ampersand, so pairs run together:
			// EntryID 5, name Tow and IsRequired true give
			// "EntryID=5BilledVehicleAttachmentTypeName=TowsIsRequired=TruesCreatedBy=null...".
			return ToStringUrlParameters().Replace(@"sEntryID", @"EntryID").Replace(@"sBilledVehicleAttachmentTypeName", @"BilledVehicleAttachmentTypeName").Replace(@"&", @"");
		}

		public string ToStringJson(bool withParents=true) {
			// Turns each & into a comma and each = into a colon without quoting anything, so
			// EntryID 5 and name Tow yield
			// "EntryID:5,BilledVehicleAttachmentTypeName:Tow,IsRequired:True,sCreatedBy:null,..."
			// with a trailing comma.
			return ToStringUrlParameters(withParents).Replace(@"sEntryID", @"EntryID").Replace(@"sBilledVehicleAttachmentTypeName", @"BilledVehicleAttachmentTypeName").Replace(@"sIsRequired", @"IsRequired").Replace(@"&", @",").Replace(@"=", @":");
		}

		public string ToStringUrlParameters(bool withParents=false) {
			// An EntryID below 1 is written as null, as is an empty or null name or a nullable
			// field without a value; every pair, the last included, ends with &, and dates use the
			// current culture's format.
			return @"sEntryID="
			 + (EntryID >= 1 ? EntryID.ToString() + @"&" : @"null&")
			+ (string.IsNullOrEmpty(BilledVehicleAttachmentTypeName) ? @"sBilledVehicleAttachmentTypeName=null&" : @"sBilledVehicleAttachmentTypeName=" + BilledVehicleAttachmentTypeName + @"&")
			+ @"sIsRequired="
			 + IsRequired.ToString() + @"&"
			+ (!CreatedBy.HasValue ? @"sCreatedBy=null&" : @"sCreatedBy=" + CreatedBy.ToString() + @"&")
			+ (!CreatedOn.HasValue ? @"sCreatedOn=null&" : @"sCreatedOn=" + CreatedOn.ToString() + @"&")
			+ (!UpdatedBy.HasValue ? @"sUpdatedBy=null&" : @"sUpdatedBy=" + UpdatedBy.ToString() + @"&")
			+ (!UpdatedOn.HasValue ? @"sUpdatedOn=null&" : @"sUpdatedOn=" + UpdatedOn.ToString() + @"&")
			+ @"sIsDeleted="
			 + IsDeleted.ToString() + @"&"
			+ @"sSysRowVersion="
			 + SysRowVersion.ToString() + @"&"
			+ @"";
		}

		public string ToStringUrl(){
			// Strips every ampersand and every lowercase s character from the URL-parameter form.
			return ToStringUrlParameters().Replace(@"&", "").Replace(@"s", "").Replace(@"&", @"");
		}

		// Returns a collection of all Billed Vehicle Attachment requested by BilledVehicleAttachmentType
		public virtual async Task<ICollection<BilledVehicleAttachment>> BilledVehicleAttachmentAttachmentTypes(string sqlFilter="") {
			// The query build and DTO conversion run on a thread-pool task; sqlFilter is appended
			// right after the EntryID, so EntryID 7 with " AND X = 1" gives "AND AttachmentTypeRef
			// = 7 AND X = 1", and the filter must supply its own leading space.
			return await Task.Run(() => {
				return DTO.BilledVehicleAttachment_X(BilledVehicleAttachment.ALL(@"AND AttachmentTypeRef = " + EntryID + sqlFilter));
			});
		}

		public static string SysDataSP {
			// The getter is private, so outside code can replace the procedure name but cannot
			// read it.
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}

		public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25) {
			// The user id is inserted unquoted while the session id goes through
			// SingleQuotesExceptNull; page values use invariant culture, so pageNo 2 and pageSize
			// 25 always render as "@pPageNo = 2, @pPageSize = 25".
			return @"EXEC " + SysDataSP + @" " + @"@pUserEntryIDRef = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @pSearch = " + Utils.valNull(search) + @", @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
		}
		public static string RowFirst(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" " + @"@pUserEntryIDRef = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @pSearch = " + Utils.valNull(search) + @", @pRowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" " + @"@pUserEntryIDRef = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @pSearch = " + Utils.valNull(search) + @", @pRowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" " + @"@pUserEntryIDRef = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @pSearch = " + Utils.valNull(search) + @", @pRowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" " + @"@pUserEntryIDRef = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @pSearch = " + Utils.valNull(search) + @", @pRowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public int BilledVehicleAttachmentTypeID { get; set; }
		public string BilledVehicleAttachmentTypeVerbose { get; set; }
		public string BilledVehicleAttachmentType_ { get; set; }
	}
	/// <summary>
	/// Excluding SysDataSP from model binding keeps a posted form value from setting the procedure
	/// name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BilledVehicleAttachmentType_Search {
		public BilledVehicleAttachmentType_Search() {
		}
		/// <summary>
		/// Per instance here, unlike the static field on the entity, so changing it affects only
		/// this search object.
		/// </summary>
		private string _SysDataSP = "sp__BilledVehicleAttachmentType";

		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name="BilledVehicleAttachmentTypeName")]
		[MaxLength(150)]
		public string BilledVehicleAttachmentTypeName_1 { get; set; }

		[Display(Name="IsRequired")]
		public bool? IsRequired_1 { get; set; }

		/// <summary>
		/// Upper bound of the EntryID range; GenericCompare rejects a value below EntryID_1.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name="BilledVehicleAttachmentTypeName")]
		[MaxLength(150)]
		public string BilledVehicleAttachmentTypeName_2 { get; set; }

		[Display(Name="IsRequired")]
		public bool? IsRequired_2 { get; set; }

		public string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}

		public string Search() {
				// Adds a parameter only for a filter that has a value, so an empty search sends
				// just the user and session; EntryID_2 becomes @pEntryID_To, and an empty but
				// non-null name is still sent.
				return @"EXEC " + SysDataSP + @" " + @"@pUserEntryIDRef = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? @"" : @", @pEntryID = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? @"" : @", @pEntryID_To = " + Utils.valNull(EntryID_2.ToString(), true)) + (BilledVehicleAttachmentTypeName_1 == null ? @"" : @", @pBilledVehicleAttachmentTypeName = " + Utils.valNull(BilledVehicleAttachmentTypeName_1, false) + @"") + (!IsRequired_1.HasValue ? @"" : @", @pIsRequired = " + Utils.valNull(IsRequired_1.ToString(), true)) + @"";
		}
	}
}
