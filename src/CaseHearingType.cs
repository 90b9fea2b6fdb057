/*
 * Maps the tbCaseHearingType table as an entity with validation and display attributes, and adds
 * text helpers and SQL builders for it. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and only rewrite its separators. The static command builders produce EXEC
 * strings for one shared stored procedure whose name lives in a static field, so setting SysDataSP
 * changes every later command in the process. CaseHearingCaseHearingTypeFKs loads the child
 * CaseHearing rows that point at this row's EntryID.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Collections;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// There are no comments for CaseHearingType in the schema.
	/// </summary>
	[Table("tbCaseHearingType", Schema = "dbo")]
	public class CaseHearingType
	{
		public CaseHearingType()
		{
		}

		/// <summary>
		/// Initialised once from MyCode.Consts.SysDataSP and shared by every instance, because the
		/// field is static.
		/// </summary>
		private static string CaseHearingType_SP = MyCode.Consts.SysDataSP;
		
		/// <summary>
		/// Identity key: the database assigns the value on insert, so a new unsaved object still
		/// holds 0.
		/// </summary>
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
        
        [DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Required]
		[Display(Name = "Hearing Type Name")]
		public string HearingTypeName { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
        
		/// <summary>
		/// Rendered as a hidden input so the value goes out with an edit form and comes back when
		/// it is posted.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }
        
		public string _ModelName
		{
			get { return "CaseHearingType"; }
		}
		
		public string _TableName
		{
			get { return "tbCaseHearingType"; }
		}
		
		public string _SelectSQL
		{
			get { return "SELECT t0.[EntryID],t0.[HearingTypeName],t0.[CreatedBy],t0.[CreatedOn],t0.[UpdatedBy],t0.[UpdatedOn],t0.[IsDeleted],t0.[SysRowVersion] FROM [dbo].[tbCaseHearingType] t0 "; }
		}
		
		
		public override string ToString()
		{
			// Drops "?", turns "&" into ", " and "=" into ":", so an "=" or "&" inside
			// HearingTypeName is rewritten too.
			return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ":");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Escapes double and single quotes with a backslash and turns CRLF into <br /> so the
			// text can sit inside a quoted string.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\r\n", "<br />");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// A null, empty or below-1 value adds only its key, while a present value adds its own
			// "&" ahead of the next key's "&". IsDeleted appears as True or False, and dates use
			// the current culture's format.
			return "?"
			  + "&EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString() + "&")
			  + "&HearingTypeName=" + (string.IsNullOrEmpty(this.HearingTypeName) ? "" : this.HearingTypeName + "&")
			  + "&CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString() + "&")
			  + "&CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString() + "&")
			  + "&UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString() + "&")
			  + "&UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString() + "&")
			  + "&IsDeleted=" + this.IsDeleted
			  + "&SysRowVersion=" + this.SysRowVersion
			  + "&";
		}

		public string ToStringUrl()
		{
			// Strips every "?" and "&", so keys and values run together, e.g. EntryID 5 gives
			// "EntryID=5HearingTypeName=...".
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		
		/// <summary>
		/// Returns the CaseHearing rows whose HearingTypeID equals this EntryID, and SqlHelper is
		/// disposed by the using block.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<CaseHearing>> CaseHearingCaseHearingTypeFKs(string sqlFilter = "")
		{

			using (SqlHelper sqlh = new SqlHelper())
			{
				var p1_HearingTypeID = this.EntryID;
				// The session user and session ID are sent along with the key as named parameters.
				List<sysParam> pars = new List<sysParam>
				{
					new sysParam { Name = "CaseHearingTypeID", Value = p1_HearingTypeID},
					new sysParam { Name = "LoginUserID", Value = Utils.GetSessionValue(Sessions.UserEntryID) },
					new sysParam { Name = "SessionID", Value = Utils.GetSessionValue(Sessions.SessionID) },
				};

				string sqlCommand = "SELECT t0.[EntryID],t0.[CaseID],t0.[HearingTypeID],t0.[FromDate],t0.[ToDate],t0.[SddlAuthorityID],t0.[SResult],t0.[CreatedBy],t0.[CreatedOn],t0.[UpdatedBy],t0.[UpdatedOn],t0.[IsDeleted],t0.[SysRowVersion] FROM [dbo].[tbCaseHearing] t0 WHERE t0.[HearingTypeID] = @CaseHearingTypeID ORDER BY [HearingTypeID]";
				// With a filter, the ORDER BY is removed and the query is wrapped as derived table
				// sq, since SQL Server rejects ORDER BY in a derived table without TOP. A filter
				// that starts with "order by" (any case, after trimming) is appended as it is, and
				// any other filter gets WHERE, e.g. "[SResult] = 1" yields "...) sq  WHERE
				// [SResult] = 1". Filter columns must use the bare names of the inner select, not
				// t0.
				if (!string.IsNullOrEmpty(sqlFilter))
					sqlCommand = "SELECT * FROM (" + sqlCommand.Replace(" ORDER BY [HearingTypeID]", "") + ") sq " + (sqlFilter.ToLower().Trim().StartsWith("order by") ? "" : " WHERE ") + sqlFilter;

				System.Data.DataTable dt = await sqlh.ExecCommandAsync(System.Data.CommandType.Text, sqlCommand, pars);

				// Turns each DataTable row into a CaseHearing, keeping the order the SQL returned.
				List<CaseHearing> mm = ErpWeb.Services.MyCode.Utils.ConvertClassFromDataTable<CaseHearing>(dt);

				return mm;
			}

		}
		
		/// <summary>
		/// The setter writes the static field, so all instances use the new procedure name from
		/// then on.
		/// </summary>
		public static string SysDataSP
		{
			private get { return CaseHearingType_SP; }
			set { CaseHearingType_SP = value; }
		}


		/// <summary>
		/// Page numbers use the invariant culture so no culture-specific digit grouping reaches the
		/// SQL. The session ID is quoted through SingleQuotesExceptNull, search goes through
		/// valNull, and the user ID is inserted as returned.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC [dbo].[" + SysDataSP + "] @Action='tbCaseHearingType_All'"
			+ ",@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Criteria = " + Utils.valNull(search)
			+ ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] @Action='tbCaseHearingType_Row'"
			+ ",@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Criteria = " + Utils.valNull(search)
			+ ",@CaseHearingTypeID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] @Action='tbCaseHearingType_Row'"
			+ ",@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Criteria = " + Utils.valNull(search)
			+ ",@CaseHearingTypeID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] @Action='tbCaseHearingType_Row'"
			+ ",@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Criteria = " + Utils.valNull(search)
			+ ",@CaseHearingTypeID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] @Action='tbCaseHearingType_Row'"
			+ ",@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ",@Criteria = " + Utils.valNull(search)
			+ ",@CaseHearingTypeID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public string CaseHearingTypeCode { get; set; }
		public string CaseHearingTypeName { get; set; }
	}

}
#pragma warning restore 1591
