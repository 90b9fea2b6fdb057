/*
 * Maps rows of dbo.tbDeliveryProgressAttachment to an MVC model with validation and display
 * attributes. It loads the delivery-progress parent and the attachment type by key when their
 * getters are first read. It renders an instance as "&key=value" text, and ToString, ToStringJson
 * and ToStringUrl all rework the output of ToStringUrlParameters. The static members and
 * DeliveryProgressAttachment_Search only build and return text of exec calls to the procedure
 * named in SysDataSP, for listing, row navigation and range search. They do not run those calls.
 * The session user and session ID are read each time a string is built.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Globalization;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Newtonsoft.Json;
using System.IO;
using System.Web.Security;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using ErpWeb.Services;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbDeliveryProgressAttachment", Schema = "dbo")]
	public partial class DeliveryProgressAttachment
	{

		/// <summary>
		/// Static, so one value serves every instance and request in the process, and setting it
		/// changes all later ALL and Row* strings. It can be set from outside but is read only
		/// inside this class.
		/// </summary>
		public static string SysDataSP { private get; set; } = "spSysData20231122_Light";

		public DeliveryProgressAttachment() { }

		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		public int									EntryID			{ get; set; }


		/// <summary>
		/// A value below 1 counts as no parent: the parent getter returns null and
		/// ToStringUrlParameters leaves this key out completely.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Delivery Progress")]
		[ForeignKey("DeliveryProgressDeliveryProgressFK")]
		public int									DeliveryProgressFK		{ get; set; }

		[Display(Name = "Filename")]
		[DataType(DataType.MultilineText)]
		[Required]
		[MaxLength(250)]
		public string								Filename		{ get; set; }

		[Display(Name = "File Size")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?									FileSize		{ get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string								MimeType		{ get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string								Notes		{ get; set; }

		/// <summary>
		/// Null means no type. The type getter then returns null, and ToStringUrlParameters leaves
		/// the key out instead of writing undefined as it does for most other nullable fields.
		/// </summary>
		[Display(Name = "Attachment Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?									AttachmentType		{ get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int?									CreatedBy		{ get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime?							CreatedOn		{ get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int?									UpdatedBy		{ get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime?							UpdatedOn		{ get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool									IsDeleted		{ get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long									SysRowVersion		{ get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string								SysRef		{ get; set; }

		/// <summary>
		/// ToStringUrlParameters never writes this value, so none of the string forms carry the
		/// file data.
		/// </summary>
		public string Base64Data { get; set; }

		public string _ModelName
		{
			get
			{
				return "DeliveryProgressAttachment";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbDeliveryProgressAttachment";
			}
		}

		public string _SelectSQL
		{
			get
			{
				// Returns each row's id and Filename as _ID and _Name, and the parent key and the
				// parent's Name as text. The left join keeps attachments with no matching parent,
				// giving a null _ParentName. The nolock hints read without shared locks, so
				// uncommitted rows can appear. [_where] and [_orderby] stay in the text as literal
				// tokens.
				return "select [_ID] = [@TABLE].EntryID,[_Name] = convert(nvarchar(250),[@TABLE].Filename),[_ParentID] = convert(nvarchar(50),[@TABLE].DeliveryProgressFK),[_ParentName] = convert(nvarchar(250),@TABLE_ParentName.Name) from dbo.tbDeliveryProgressAttachment [@TABLE] (nolock) left join dbo.tbDeliveryProgress @TABLE_ParentName (nolock) on [@TABLE].DeliveryProgressFK = @TABLE_ParentName.EntryID [_where] [_orderby]";
			}
		}

		public override string ToString()
		{
			// Removes the double quote that ToStringUrlParameters writes after most values, so
			// "&Id=5\"&DeliveryProgressFK=3\"" becomes "&Id=5&DeliveryProgressFK=3". It also turns
			// "[[" and "]]" into angle brackets, including inside values.
			return ToStringUrlParameters().Replace("[[", "<").Replace("]]", ">").Replace("\"", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each call reads both parent getters and may
			// query for them. Unlike ToString, the closing double quotes are kept.
			return ToStringUrlParameters(withParents).Replace("[[", "<").Replace("]]", ">").Replace("?", "{").Replace("?", "}").Replace("?", "\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Starts and ends with "&" and writes values unescaped, with dates in the current
			// culture. Empty fields mostly give "undefined". IsDeleted and SysRowVersion are
			// always written, and IsDeleted is the only value with no closing quote. An unset
			// instance with SysRowVersion 0 gives
			// "&Id=undefined&Filename=undefined&FileSize=undefined&MimeType=undefined&Notes=undefined&CreatedBy=undefined&CreatedOn=undefined&UpdatedBy=undefined&UpdatedOn=undefined&IsDeleted=False&SysRowVersion=0\"&SysRef=undefined&".
			// With withParents, each set parent key carries that parent's own parameter string
			// instead of the number, and withParents is passed on to it.
			return "&" + (EntryID < 1 ? "Id=undefined" : "Id=" + EntryID.ToString() + "\"") + ((DeliveryProgressFK >= 1) ? (!withParents) ? "&DeliveryProgressFK=" + DeliveryProgressFK.ToString() + "\"" : ("&DeliveryProgressDeliveryProgressFK=" + DeliveryProgressDeliveryProgressFK.ToStringUrlParameters(withParents) + "&") : "") + ((string.IsNullOrEmpty(Filename) ? "&Filename=undefined" : "&Filename=" + Filename + "\"")) + ((!FileSize.HasValue ? "&FileSize=undefined" : "&FileSize=" + FileSize.ToString() + "\"")) + ((string.IsNullOrEmpty(MimeType) ? "&MimeType=undefined" : "&MimeType=" + MimeType + "\"")) + ((string.IsNullOrEmpty(Notes) ? "&Notes=undefined" : "&Notes=" + Notes + "\"")) + ((!AttachmentType.HasValue) ? "" : withParents ? "&DeliveryProgressAttachmentTypeAttachmentType=" + DeliveryProgressAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : ("&AttachmentType=" + AttachmentType.ToString() + "\"")) + ((!CreatedBy.HasValue ? "&CreatedBy=undefined" : "&CreatedBy=" + CreatedBy.ToString() + "\"")) + ((!CreatedOn.HasValue ? "&CreatedOn=undefined" : "&CreatedOn=" + CreatedOn.ToString() + "\"")) + ((!UpdatedBy.HasValue ? "&UpdatedBy=undefined" : "&UpdatedBy=" + UpdatedBy.ToString() + "\"")) + ((!UpdatedOn.HasValue ? "&UpdatedOn=undefined" : "&UpdatedOn=" + UpdatedOn.ToString() + "\"")) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "\"" + ((string.IsNullOrEmpty(SysRef) ? "&SysRef=undefined" : "&SysRef=" + SysRef + "\"")) + "&";
		}

		public string ToStringUrl()
		{
			// Passes withParents false, so nothing is loaded. Dropping every "&" and quote runs
			// the pairs together, for example "Id=5DeliveryProgressFK=3Filename=a.pdf".
			return ToStringUrlParameters(withParents: false).Replace("&", "").Replace("&", "").Replace("\"", "");
		}

		[ForeignKey("DeliveryProgressFK")]
		[InverseProperty("DeliveryProgressAttachmentDeliveryProgressFKs")]
		public virtual DeliveryProgress DeliveryProgressDeliveryProgressFK
		{
			get
			{
				// Loads by key on first read and reuses the cached result afterwards, even if
				// DeliveryProgressFK is set again. Only the first row of the lookup is used. If
				// the lookup finds nothing, the cache stays null and every later read queries
				// again.
				if (DeliveryProgressFK >= 1)
				{
					if (_DeliveryProgressDeliveryProgressFK == null)
					{
						_DeliveryProgressDeliveryProgressFK = DTO.DeliveryProgress_X("SELECT * FROM tbDeliveryProgress WHERE EntryID=" + DeliveryProgressFK.ToString()).FirstOrDefault();
					}
					return _DeliveryProgressDeliveryProgressFK;
				}
				return null;
			}
		}
		/// <summary>
		/// Null until DeliveryProgressDeliveryProgressFK loads a row. Nothing in this class clears
		/// it.
		/// </summary>
		private DeliveryProgress _DeliveryProgressDeliveryProgressFK;

		[ForeignKey("AttachmentType")]
		[InverseProperty("DeliveryProgressAttachmentAttachmentTypes")]
		public virtual DeliveryProgressAttachmentType DeliveryProgressAttachmentTypeAttachmentType
		{
			get
			{
				// Works like DeliveryProgressDeliveryProgressFK, keyed on AttachmentType, with the
				// same caching and the same repeat query after an empty lookup.
				if (AttachmentType.HasValue)
				{
					if (_DeliveryProgressAttachmentTypeAttachmentType == null)
					{
						_DeliveryProgressAttachmentTypeAttachmentType = DTO.DeliveryProgressAttachmentType_X("SELECT * FROM tbDeliveryProgressAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
					}
					return _DeliveryProgressAttachmentTypeAttachmentType;
				}
				return null;
			}
		}
		private DeliveryProgressAttachmentType _DeliveryProgressAttachmentTypeAttachmentType;

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// UserEntryID is inserted as returned by the session helper, and SessionID is passed
			// through SingleQuotesExceptNull. The page numbers use the invariant culture, so
			// pageNo 2 and pageSize 25 give ",@PageNo=2,@PageSize=25".
			return "exec " + SysDataSP + " @action='ApplicationState-SearchFor',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @action='ApplicationState-SearchFor',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowTarget=1,@GoTowardsFirst=1,@RowFKValue=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @action='ApplicationState-SearchFor',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowTarget=1,@GoTowardsFirst=-1,@RowFKValue=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @action='ApplicationState-SearchFor',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowTarget=-1,@GoTowardsFirst=1,@RowFKValue=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @action='ApplicationState-SearchFor',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowTarget=-1,@GoTowardsFirst=-1,@RowFKValue=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DeliveryProgressAttachment_Search
	{

		/// <summary>
		/// Unlike the entity's static SysDataSP, this is per instance. The Bind exclusion on the
		/// class keeps MVC model binding from setting it from request data.
		/// </summary>
		public string SysDataSP { private get; set; } = "spSysData20231122_Light";

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// Each _1/_2 pair is a range. This attribute compares EntryID_2 with EntryID_1 using
		/// GreaterThanOrEqual and reports the given message, and the other numeric _2 fields follow
		/// the same pattern.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeliveryProgressFK")]
		public int? DeliveryProgressFK_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeliveryProgressFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DeliveryProgressFK")]
		public int? DeliveryProgressFK_2 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
		public int? FileSize_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "FileSize")]
		public int? FileSize_2 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }
		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "AttachmentType")]
		public int? AttachmentType_2 { get; set; }

		public DeliveryProgressAttachment_Search()
		{
		}

		public string Search()
		{
			// Adds a parameter only for a field that is not null, so an empty text field is still
			// sent while a blank number is not. Numbers go through valNull with isNumeric true and
			// text with isNumeric false. For example, only EntryID_1 = 10 gives the prefix plus
			// ",@Search_EntryID_1=" followed by valNull's result for "10".
			return "exec " + SysDataSP + " @action='ApplicationState-SearchFor',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 != null ? ",@Search_EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "") + (EntryID_2 != null ? ",@Search_EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "") + (DeliveryProgressFK_1 != null ? ",@Search_DeliveryProgressFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DeliveryProgressFK_1.ToString(), isNumeric: true) : "") + (DeliveryProgressFK_2 != null ? ",@Search_DeliveryProgressFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DeliveryProgressFK_2.ToString(), isNumeric: true) : "") + (Filename_1 != null ? ",@Search_Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, isNumeric: false) : "") + (FileSize_1 != null ? ",@Search_FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), isNumeric: true) : "") + (FileSize_2 != null ? ",@Search_FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), isNumeric: true) : "") + (MimeType_1 != null ? ",@Search_MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, isNumeric: false) : "") + (Notes_1 != null ? ",@Search_Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, isNumeric: false) : "") + (AttachmentType_1 != null ? ",@Search_AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), isNumeric: true) : "") + (AttachmentType_2 != null ? ",@Search_AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), isNumeric: true) : "");
		}
	}
}
