/*
 * Maps the filing-type table to an MVC-bound entity and builds the SQL text run against it. The
 * static builders compose EXEC calls to one stored procedure. Each call passes the model name and
 * the session's user and session id, then paging or row-navigation arguments. The procedure name
 * is read from SysDataSP at call time, so setting it affects every later call. Instance members
 * render a row as key=value text, and the child methods load related rows keyed by EntryID. The
 * search class turns posted range inputs into the same EXEC form.
 */
namespace ErpWeb.Services.Models
{


	using System;

	using System.Collections.Generic;

	using System.ComponentModel.DataAnnotations;

	using System.ComponentModel.DataAnnotations.Schema;

	using System.Linq;

	using System.Web;

	using System.Web.Mvc;


	[Table("tbCaseFilingType", Schema = "dbo")]
	public class CaseFilingType
	{
		#region Constructors
		public CaseFilingType()
		{
		}
		#endregion

		#region Properties
		[Display(Name = "Id")]
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// Static, so one value is shared by every instance and request. The getter is private, so
		/// only this class reads it, while any code may assign it.
		/// </summary>
		public static string SysDataSP { private get; set;} = "SysWebApiTableRow";



		[Display(Name = "Filing Type Name")]
		[MaxLength(400)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string FilingTypeName { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public Nullable<System.DateTime> CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public Nullable<System.DateTime> UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		#endregion

		#region Generated methods

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// Paging values are formatted with the invariant culture, so digits carry no locale
			// separators. For example, pageNo 2 and pageSize 25 end the command with ", 2, 25".
			// The search text passes through valNull before being concatenated.
			return "EXEC [dbo]." + SysDataSP + " 'CaseFilingType', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The four navigation builders differ only in the literal placed before id: 0 here, 1 for
		/// last, -1 for previous and 2 for next. The id is the row being navigated from.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " 'CaseFilingType', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + MyCode.Utils.valNull(search) + ", 0 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " 'CaseFilingType', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + MyCode.Utils.valNull(search) + ", 1 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " 'CaseFilingType', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + MyCode.Utils.valNull(search) + ", -1 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC [dbo]." + SysDataSP + " 'CaseFilingType', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + MyCode.Utils.valNull(search) + ", 2 , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public string _ModelName { get { return "CaseFilingType"; } }
		public string _TableName { get { return "erp.tbCaseFilingType"; } }
		public string _SelectSQL { get { return "select EntryID, FilingTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion from erp.tbCaseFilingType"; } }


		public override string ToString()
		{
			// With EntryID 5, FilingTypeName "Appeal", IsDeleted false and SysRowVersion 0, the
			// parameter text loses "CaseFilingType" and every "&". The result is
			// "EntryID=5FilingTypeName=AppealIsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters().Replace("'CaseFilingType'", "'CaseFilingType$qx'").Replace("CaseFilingType", "").Replace("&", "");

		}

		public string ToStringJson(bool withParents = true)
		{
			// After removing the model name, this strips every single quote and tightens ", " to
			// ",". It then replaces each "null" substring, including one inside a name, with an
			// escaped empty-quote pair.
			return ToStringUrlParameters(withParents).Replace("'CaseFilingType'", "'CaseFilingType$qx'").Replace("CaseFilingType", "").Replace("'", "").Replace(", ", ",").Replace("null", "\\\"\\\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// If EntryID is below 1, the EntryID key is omitted. Null or empty fields are skipped,
			// and IsDeleted and SysRowVersion are always written. The last pair has no trailing
			// "&". Values are inserted unescaped, so an "&" inside FilingTypeName is
			// indistinguishable from a separator.
			return "CaseFilingType" +
				((EntryID >= 1)? "&EntryID=" + EntryID.ToString() + "&" : "&") +

				(string.IsNullOrEmpty(FilingTypeName)? "" : "FilingTypeName=" + FilingTypeName + "&") +

				(!CreatedBy.HasValue? "": "CreatedBy=" + CreatedBy.ToString() + "&") +

				(!CreatedOn.HasValue? "": "CreatedOn=" + CreatedOn.ToString() + "&") +

				(!UpdatedBy.HasValue? "": "UpdatedBy=" + UpdatedBy.ToString() + "&") +

				(!UpdatedOn.HasValue? "": "UpdatedOn=" + UpdatedOn.ToString() + "&") +

				"IsDeleted=" +IsDeleted.ToString() + "&" +

				"SysRowVersion=" +SysRowVersion.ToString();
		}

		public string ToStringUrl()
		{
			// Removing "&EntryID=" leaves the id as a bare leading value. For the row above, the
			// output is "5FilingTypeName=AppealIsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters().Replace("CaseFilingType", "").Replace("&EntryID=", "").Replace("&", "");

		}
		#endregion

		#region Children

		public virtual async System.Threading.Tasks.Task<ICollection<CaseFiling>> CaseFilingFilingTypeFKs(string sqlFilter = "")
		{
			// EntryID is bound as a SQL parameter. A null or empty sqlFilter adds nothing;
			// otherwise it is appended inside "AND ( )" so it cannot widen the foreign-key match.
			// Rows returned by V are converted by DTO.CaseFiling.
			return DTO.CaseFiling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCaseFiling] WHERE FilingTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		public virtual async System.Threading.Tasks.Task<ICollection<CaseFilingFee>> CaseFilingFeeCaseFilingTypeFKs(string sqlFilter = "")
		{
			return DTO.CaseFilingFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCaseFilingFee] WHERE CaseFilingTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
		}

		#endregion Children

	}


	/// <summary>
	/// MVC model binding skips SysDataSP, so a posted form leaves it at its default value.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CaseFilingType_Search

	{
		#region Constructors
		public CaseFilingType_Search()
		{
		}
		#endregion
		public string SysDataSP { private get; set; } = "SysWebApiTableRow";


		#region Properties
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }


		[MaxLength(400)]
		[Display(Name = "FilingTypeName")]
		public string FilingTypeName_1 { get; set; }

		/// <summary>
		/// Validation fails when EntryID_2 is below EntryID_1. For example, a start of 10 and an
		/// end of 5 is rejected.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }


		[MaxLength(400)]
		[Display(Name = "FilingTypeName")]
		public string FilingTypeName_2 { get; set; }

		#endregion


		#region Generated methods

		public string Search()
		{
			// The two id bounds go through valNull with true, and a null bound is passed as
			// whatever valNull yields for null. Only FilingTypeName_1 is added to the command.
			return "EXEC [dbo]." + SysDataSP + " 'CaseFilingType', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
				", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true) + "" + 
				", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true) +
				", " + MyCode.Utils.valNull(FilingTypeName_1);
		}

		#endregion

	}

}
