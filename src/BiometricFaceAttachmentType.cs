/*
 * Maps a face-attachment-type record to the dbo table tbBiometricFaceAttachmentType, with
 * validation and display attributes for MVC forms. It renders its field values as several string
 * formats and loads child BiometricFaceAttachment rows by this record's EntryID. Static builders
 * produce "exec" text for the procedure named in SysDataSP to page and navigate records. A second
 * class holds range filters and builds a similar exec string from whichever filters are set.
 * Session values are read through Utils.GetSessionValue each time a string is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Writes target the table, while _SelectSQL reads from the view vwBiometricFaceAttachmentType.
	/// </summary>
	[Table("tbBiometricFaceAttachmentType", Schema = "dbo")]
	public class BiometricFaceAttachmentType
	{
		public BiometricFaceAttachmentType() { }

		/// <summary>
		/// The database assigns this identity on insert; ToStringUrlParameters treats values below
		/// 1 as unsaved and writes null.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get; set; }

		[Display(Name = "Biometric Face Attachment Type Name")]
		[Required]
		[MaxLength(150)]
		public string BiometricFaceAttachmentTypeName { get; set; }

		[Display(Name = "Required?")]
		[Required]
		public bool IsRequired { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Defaults to 0 and is rendered as a hidden input so the value round-trips through edit
		/// forms.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public long SysRowVersion { get; set; } = 0;

		public string _ModelName
		{
			get { return "BiometricFaceAttachmentType"; }
		}
		public string _TableName
		{
			get { return "tbBiometricFaceAttachmentType"; }
		}
		public string _SelectSQL
		{
			get { return "select * from vwBiometricFaceAttachmentType"; }
		}

		/// <summary>
		/// Strips "?" and "&amp;" and turns double quotes into single, so
		/// "?EntryID=5&amp;IsRequired=True" becomes "EntryID=5IsRequired=True"; a "?" or "&amp;"
		/// inside the name is removed too.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(@"""", @"'")
				.Replace(@"?", @"")
				.Replace("&", "");
		}

		/// <summary>
		/// Each "&amp;" becomes ', " and each "=" becomes ": ' so, for example, "A=5&amp;B=6" turns
		/// into A": '5', "B": '6 after the leading "?" is dropped.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"""", @"'")
												.Replace(@"?", @"")
												.Replace(@"&", @"', """)
												.Replace(@"=", @""": '")
												.Replace(@"""'", @"""");
		}

		/// <summary>
		/// Strings and nullable values are wrapped in single quotes, missing ones become the
		/// literal null, and bools print as True or False; dates use the current culture's default
		/// ToString format. The extra properties declared at the end of the class are not included.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID >= 1 ? $"EntryID={EntryID}&" : "EntryID=null&") +
				$"BiometricFaceAttachmentTypeName={ (string.IsNullOrEmpty(BiometricFaceAttachmentTypeName) ? "null" : "'" + BiometricFaceAttachmentTypeName + "'") }&" + $"IsRequired={ IsRequired.ToString()}&" +
				$"CreatedBy={ ( !CreatedBy.HasValue ? "null" : "'" + CreatedBy.ToString() + "'" ) }&" +
				$"CreatedOn={ ( !CreatedOn.HasValue ? "null" : "'" + CreatedOn.ToString() + "'" ) }&" +
				$"UpdatedBy={ ( !UpdatedBy.HasValue ? "null" : "'" + UpdatedBy.ToString() + "'" ) }&" +
				$"UpdatedOn={ ( !UpdatedOn.HasValue ? "null" : "'" + UpdatedOn.ToString() + "'" ) }&" +
				$"IsDeleted={ IsDeleted.ToString() }&" +
				$"SysRowVersion={ SysRowVersion.ToString() }" +
				"";
		}

		/// <summary>
		/// Drops "?", "=" and "&amp;", so names run straight into values, for example
		/// "EntryID5BiometricFaceAttachmentTypeName'Face'".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(@"?", @"").Replace(@"=", @"").Replace(@"&", @"");
		}

		#region other

		/// <summary>
		/// Passing "#nochild#" returns an empty list without querying. Any other filter is appended
		/// directly after the WHERE clause, so it must start with text such as " and ..." to stay
		/// valid SQL; EntryID is sent as a parameter.
		/// </summary>
		public virtual async Task<ICollection<BiometricFaceAttachment>> BiometricFaceAttachmentAttachmentTypes(string sqlFilter = "")
		{
			return (sqlFilter == "#nochild#") ? new List<BiometricFaceAttachment>()
				: DTO.BiometricFaceAttachment(await MyCode.Utils.V("select * from BiometricFaceAttachment where AttachmentTypeID = @EntryID" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

		}

		#endregion other

		/// <summary>
		/// Static, so one value is shared by every caller of the builders below; the getter is
		/// private, so it can only be read inside this class.
		/// </summary>
		public static string SysDataSP { private get; set; } = ErpGlobal.SysDataSP;

		/// <summary>
		/// Page numbers use the invariant culture so the text does not change with the server's
		/// locale.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP +
			" @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			", @Search = " + Utils.valNull(search) +
			", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
			", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same text and differ only in which
		/// navigation parameter carries the id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP +
			" @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			", @Search = " + Utils.valNull(search) +
			", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP +
			" @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			", @Search = " + Utils.valNull(search) +
			", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP +
			" @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			", @Search = " + Utils.valNull(search) +
			", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP +
			" @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			", @Search = " + Utils.valNull(search) +
			", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// These properties have no mapping or validation attributes and appear in none of the
		/// string renderings.
		/// </summary>
		public string Description { get; set; }
		public bool IsInActive { get; set; }
		public DateTime LastRefreshDate { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		public string ValuesOrDescription { get; set; }
	}

	/// <summary>
	/// Excluding SysDataSP stops the MVC model binder from setting the procedure name from request
	/// data.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BiometricFaceAttachmentType_Search
	{
		/// <summary>
		/// Properties ending in _1 and _2 are the start and end of a range filter.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "BiometricFaceAttachmentTypeName")]
		public string BiometricFaceAttachmentTypeName_1 { get; set; }

		[Display(Name = "IsRequired")]
		public bool? IsRequired_1 { get; set; }

		/// <summary>
		/// The attribute is configured to compare this value with EntryID_1 using
		/// GreaterThanOrEqual.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "BiometricFaceAttachmentTypeName")]
		[MaxLength(150)]
		public string BiometricFaceAttachmentTypeName_2 { get; set; }

		[Display(Name = "IsRequired")]
		public bool? IsRequired_2 { get; set; }

		/// <summary>
		/// Unlike the static property on the entity, this is set per search instance.
		/// </summary>
		public string SysDataSP { private get; set; } = ErpGlobal.SysDataSP;

		/// <summary>
		/// Only filters that have values are appended, so an empty search sends just the login and
		/// session arguments. The name filter is checked for null rather than empty, so an empty
		/// string is still passed to Utils.valNull.
		/// </summary>
		public string Search()
		{
			return "exec " + SysDataSP + 
			" @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
			", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			(EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
			(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
			(BiometricFaceAttachmentTypeName_1 == null ? "" : ", @BiometricFaceAttachmentTypeName_1 = " + Utils.valNull(BiometricFaceAttachmentTypeName_1, false)) +
			(!IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true));
		}
	}
}
