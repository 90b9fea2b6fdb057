/*
 * An entity model mapped to dbo.tbNotifyAttachmentType that holds a type name, a required flag,
 * audit fields, a soft-delete flag and a row-version counter. Its data-annotation attributes drive
 * validation and MVC display. Its string renderings all start from ToStringUrlParameters, which
 * writes "||"-separated pairs with "==" before the id, and then rewrite that text by plain
 * replacement. NotifyAttachmentAttachmentTypes loads related NotifyAttachment rows through DTO.
 * The static helpers build SQL that calls the function named in SysDataSP, passing the current
 * session's user and session IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
	[Table("tbNotifyAttachmentType", Schema = "dbo")]
	public class NotifyAttachmentType
	{
		/// <summary>
		/// Starts at 0 until the database assigns the identity value, and ToStringUrlParameters
		/// reports any id below 1 as invalid.
		/// </summary>
		private int _EntryID = 0;
		private string _NotifyAttachmentTypeName;
		private bool _IsRequired = false;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted = false;
		private long _SysRowVersion = 0;
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key()]
		public int EntryID { get => _EntryID; set => _EntryID = value; }

		[Required()]
		[Display(Name = "Notify Attachment Type Name")]
		[MaxLength(150)]
		public string NotifyAttachmentTypeName { get => _NotifyAttachmentTypeName; set => _NotifyAttachmentTypeName = value; }

		[Required()]
		[Display(Name = "Required?")]
		public bool IsRequired { get => _IsRequired; set => _IsRequired = value; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

		[Required()]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

		/// <summary>
		/// HiddenInput keeps the version in edit forms so it is posted back with the other fields.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }
		/// <summary>
		/// These get-only members expose the model name, the bracketed table name and a select over
		/// all nine mapped columns.
		/// </summary>
		public string _ModelName { get => "NotifyAttachmentType"; }

		public string _TableName { get => "[dbo].[tbNotifyAttachmentType]"; }

		public string _SelectSQL { get => "select [EntryID],[NotifyAttachmentTypeName],[IsRequired],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion] from [dbo].[tbNotifyAttachmentType]"; }

		public override string ToString()
		{
			// For example, id 5 and name X become "?==5||NotifyAttachmentTypeName=X||…", then
			// "?&Id=5&NotifyAttachmentTypeName=X&…", and finally the "?" is dropped. Every "?" is
			// removed, including any inside field values.
			return ToStringUrlParameters(false).Replace("||", "&").Replace("==", "&Id=").Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// This keeps the leading "?" and rewrites the $OR:, $FOR: and $AND: markers into
			// //OR//, //FOR// and //AND//.
			return ToStringUrlParameters(withParents).Replace("||", "&").Replace("==", "&Id=").Replace("$OR:", "//OR//").Replace("$FOR:", "//FOR//").Replace("$AND:", "//AND//");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Null or out-of-range values are written as "Invalid data" instead of being left out,
			// so all nine keys appear. Dates use DateTime.ToString in the current culture.
			return "?" +
				(EntryID < 1 ? "==Invalid data||" : "==" + EntryID.ToString() + "||") +
				(string.IsNullOrEmpty(NotifyAttachmentTypeName) ? "NotifyAttachmentTypeName=Invalid data||" : "NotifyAttachmentTypeName=" + NotifyAttachmentTypeName + "||") +
				"IsRequired=" + IsRequired.ToString() + "||" +
				(CreatedBy == null ? "CreatedBy=Invalid data||" : "CreatedBy=" + CreatedBy.ToString() + "||") +
				(CreatedOn == null ? "CreatedOn=Invalid data||" : "CreatedOn=" + CreatedOn.ToString() + "||") +
				(UpdatedBy == null ? "UpdatedBy=Invalid data||" : "UpdatedBy=" + UpdatedBy.ToString() + "||") +
				(UpdatedOn == null ? "UpdatedOn=Invalid data||" : "UpdatedOn=" + UpdatedOn.ToString() + "||") +
				"IsDeleted=" + IsDeleted.ToString() + "||" +
				"SysRowVersion=" + SysRowVersion.ToString() + "||";
		}

		public string ToStringUrl()
		{
			// This removes the "||" separators, so pairs run together, as in
			// "==5NotifyAttachmentTypeName=X…".
			return ToStringUrlParameters(false).Replace("?", "").Replace("InvalidData", "").Replace("||", "");
		}
		public virtual async Task<ICollection<NotifyAttachment>> NotifyAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// The filter must pass CRUD.IsFilterCondition, or an exception is thrown before any
			// SQL is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// A filter that does not start with "and" gets " and " in front. With EntryID 7 and
			// "x=1", the statement is "select * from App_DataFunction(7 and x=1)". An empty filter
			// gives "App_DataFunction(7)".
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
			{
				sqlFilter = " and " + sqlFilter;
			}
			return await DTO.NotifyAttachment("select * from App_DataFunction(" + EntryID.ToString() + sqlFilter + ")");
		}

		private static string _SysDataSP = "App_DataFunction";

		/// <summary>
		/// Because the field is static with a public setter, assigning it changes the function used
		/// by every later ALL and Row* call.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// The user and session values are quoted as string literals, and search goes through
		/// Utils.valNull. Paging uses invariant culture, so the defaults end the call with "1,
		/// 25)".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "select * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// This takes one id in place of the page number and page size.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "select * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Builds the same text as RowFirst for the same id and search.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "select * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Builds the same text as RowFirst for the same id and search.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "select * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}

		/// <summary>
		/// Builds the same text as RowFirst for the same id and search.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "select * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}
}
