/*
 * Maps the dbo.tbMissingItemType table as an Entity Framework entity, with MVC validation and
 * display metadata on each column, and builds text forms of a record. Every ToString variant
 * starts from ToStringUrlParameters and then strips or swaps characters in that one string. The
 * static ALL and Row* helpers build exec statements against the procedure name held in the static
 * SysDataSP. Each statement passes the current user and session from session state, then the
 * search text and either paging or navigation arguments. Because SysDataSP is static, setting it
 * changes the statements built by every later caller in the process.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbMissingItemType", Schema = "dbo")]
	public class MissingItemType
	{
		#region Properties


		/// <summary>
		/// The database assigns the value on insert because of the Identity option. An unsaved
		/// entity keeps 0, which ToStringUrlParameters renders as '!null' because it only prints
		/// values of 1 or more.
		/// </summary>
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		[Required]
		[MaxLength(150)]
		[Display(Name = "Missing Item Type Name")]
		public string MissingItemTypeName { get; set; }
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		/// <summary>
		/// The value is carried through forms as a hidden field, so the value read with the record
		/// is posted back unchanged.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		public string _ModelName
		{
			get { return "MissingItemType"; }
		}
		public string _TableName
		{
			get { return "tbMissingItemType"; }
		}
		/// <summary>The table the CRUD methods read and save (CRUD.MissingItemType.cs).</summary>
		public const string Q = "LR_MissingItemType";
		public string _SelectSQL
		{
			// This selects every row and column with no filter, so rows with IsDeleted set are
			// included.
			get { return "SELECT * FROM [tbMissingItemType]"; }
		}
		#endregion

		#region OthersProperties

		public override string ToString()
		{
			// Removes braces and &quot; from ToStringUrlParameters but keeps the !null markers,
			// giving text such as EntryID:'7', CreatedBy:'!null'.
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&quot;", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Backslashes become forward slashes, double quotes become single quotes and line
			// breaks become spaces, so the result holds no double quote, backslash or line break.
			return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\\", "/").Replace("\"", "'").Replace("\r", " ").Replace("\n", " ");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{

			// With EntryID 7, name "Box", nothing else set and a new row, this yields
			// {EntryID:'7', MissingItemTypeName:'Box', CreatedBy:'!null', CreatedOn:'!null',
			// UpdatedBy:'!null', UpdatedOn:'!null', IsDeleted:'False', SysRowVersion:'0'}. Dates
			// are formatted with the current culture.
			return "{" + "EntryID:'" + (this.EntryID >= 1 ? this.EntryID.ToString() + "'" : "!null'") + ", " + "MissingItemTypeName:'" + (string.IsNullOrEmpty(this.MissingItemTypeName) ? "!string.empty" : (this.MissingItemTypeName + "'")) + ", " + "CreatedBy:'" + (!this.CreatedBy.HasValue ? "!null'" : this.CreatedBy.ToString() + "'") + ", " + "CreatedOn:'" + (!this.CreatedOn.HasValue ? "!null'" : this.CreatedOn.ToString() + "'") + ", " + "UpdatedBy:'" + (!this.UpdatedBy.HasValue ? "!null'" : this.UpdatedBy.ToString() + "'") + ", " + "UpdatedOn:'" + (!this.UpdatedOn.HasValue ? "!null'" : this.UpdatedOn.ToString() + "'") + ", " + "IsDeleted:'" + this.IsDeleted.ToString() + "'" + ", " + "SysRowVersion:'" + this.SysRowVersion.ToString() + "'" + "}";
		}
		public string ToStringUrl()
		{
			// Removing !null leaves unset values as empty quotes, for example CreatedBy:''.
			return this.ToStringUrlParameters().Replace("{", "").Replace("!null", "").Replace("&quot;", "");
		}
		#endregion

		#region Helper


		/// <summary>
		/// The field is static and shared by all callers. The setter is public but the getter is
		/// private, so outside code can redirect the procedure name without reading it back.
		/// </summary>
		static string SysDataSP1 = "sprcMissingItemType_RecordSearch";
		public static string SysDataSP
		{
			private get { return SysDataSP1; }
			set { SysDataSP1 = value; }
		}

		#endregion

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The arguments go in this order: user id, quoted session id, search text through
			// valNull, page number and page size. Numbers use the invariant culture, so pageNo 2
			// and pageSize 25 always end the statement with ", 2, 25".
			return "exec [" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			// The Row* methods share the ALL prefix, but in place of paging they pass a direction
			// word and the current id. For id 5, this one ends with ", 'first', 5".
			return "exec [" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", 'first', " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec [" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", 'last', " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec [" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", 'previous', " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			// Same as RowFirst, but with the direction 'next'.
			return "exec [" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", 'next', " + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
