/*
 * Maps a row of dbo.tbInsuranceRatingItem, with its audit columns, deletion flag and row version,
 * and builds text forms of the row and stored-procedure calls for listing and moving between
 * records. ToStringUrlParameters writes the field values in a query-string shape, and ToString,
 * ToStringJson and ToStringUrl reshape that text by string replacement. The static builders share
 * one settable procedure name, SysDataSP. Each of them puts the session's user and session IDs
 * ahead of its own named arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbInsuranceRatingItem", Schema = "dbo")]
	public class InsuranceRatingItem
	{
		/// <summary>
		/// Identity key assigned by the database. ToStringUrlParameters treats any value below 1 as
		/// unsaved and writes "null" for it.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		/// <summary>
		/// Required, up to 250 characters. The parameter string writes an empty name as "null", the
		/// same as a null name.
		/// </summary>
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Insurance Rating Item Name")]
		[Required]
		public string InsuranceRatingItemName { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Required flag. It is always written into the parameter string as True or False, using
		/// bool.ToString.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput keeps it in edit forms without showing it. It is always written into the
		/// parameter string, as 0 when unset.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		public string _ModelName
		{
			get {
				return "InsuranceRatingItem";
			}
		}

		public string _TableName
		{
			get {
				return "tbInsuranceRatingItem";
			}
		}

		/// <summary>The table of the entity, for the static save helpers (CRUD.InsurancePlanPremium-InsuranceRatingItem.cs).</summary>
		public const string tbl = "tbInsuranceRatingItem";

		public string _SelectSQL
		{
			get {
				return "select * from InsuranceRatingItem";
			}
		}

		/// <summary>
		/// Drops every '?', including any inside the name. For example,
		/// "?EntryID=3&amp;InsuranceRatingItemName=Why?&amp;..." becomes
		/// "EntryID=3&amp;InsuranceRatingItemName=Why&amp;...".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("&&", "&")
				.Replace("?&", "?")
				.Replace("?", "");
		}

		/// <summary>
		/// Keeps the leading '?'. Values wrapped as '{...}' are turned into |#1...#1| markers, and
		/// the sequence "`, `" is tightened to "`,`".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("&&", "&")
				.Replace("?&", "?")
				.Replace("'{", "|#1")
				.Replace("}'", "#1|")
				.Replace("`, `", "`,`");
		}

		/// <summary>
		/// Writes every column in a fixed order as Name=value joined by '&amp;', with "null" for
		/// missing values. CreatedOn and UpdatedOn use DateTime's current-culture ToString, so
		/// their text depends on the server culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
				+ "?" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "null")
															+ "&" + "InsuranceRatingItemName=" + (string.IsNullOrEmpty(InsuranceRatingItemName) ? "null" : InsuranceRatingItemName + "")
					+ "&" + "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString() + "")
					+ "&" + "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString() + "")
					+ "&" + "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString() + "")
					+ "&" + "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString() + "")
					+ "&" + "IsDeleted=" + IsDeleted.ToString()
					+ "&" + "SysRowVersion=" + SysRowVersion.ToString() + ""
				+ "";
		}

		/// <summary>
		/// Removes every '?', so the result starts with "EntryID=".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&InsuranceRatingItemID", "&id")
				.Replace("?", "")
				;
		}



		public virtual async System.Threading.Tasks.Task<ICollection<InsuranceCompanyRating>> InsuranceCompanyRatingInsuranceRatingItemFKs(string sqlFilter = "")
		{
			var child = new List<InsuranceCompanyRating>();
			return child;
		}

		/// <summary>
		/// Static, so setting it changes the procedure used by ALL and all four Row builders for
		/// every later call in the application.
		/// </summary>
		public static string SysDataSP { private get; set; } = "spSearch_InsuranceRatingItem_All";

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP
				 + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
				 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				 + ", @Search=N" + Utils.valNull(search)
				 + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				 + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Has the same head as ALL but sends no paging arguments. The four Row builders differ
		/// only in which named argument carries id, so the procedure decides which row to return.
		/// The invariant culture keeps the integer free of group separators.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP
				 + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
				 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				 + ", @Search=N" + Utils.valNull(search)
				 + ", @SelectedID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP
				 + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
				 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				 + ", @Search=N" + Utils.valNull(search)
				 + ", @SelectedID_Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP
				 + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
				 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				 + ", @Search=N" + Utils.valNull(search)
				 + ", @SelectedID_Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP
				 + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
				 + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
				 + ", @Search=N" + Utils.valNull(search)
				 + ", @SelectedID_Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static int ById { get; set; }
	}

}
