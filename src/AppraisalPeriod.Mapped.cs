/*
 * Maps one appraisal period row for MVC forms and database reads. Data annotations drive
 * validation and display, and _SelectSQL supplies the read query. ToStringUrlParameters flattens
 * the property values into text marked with '~' and '|', which ToString, ToStringJson and
 * ToStringUrl each reshape with Replace calls. AppraisalAppraisalPeriodFKs loads the Appraisal
 * rows that point at this period. The static ALL and Row* builders produce execute statements for
 * the procedure held in the shared SysDataSP, each carrying an action name and the session's user
 * and session IDs.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Net.Http;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Represents object <see cref="AppraisalPeriod"/> from entity <c>AppraisalPeriod</c>.<para></para>
	/// </summary>
	[Table(name: @"tbAppraisalPeriod", Schema = "dbo")] 
	public partial class AppraisalPeriod

	{
		/// <summary>
		/// A parameterless constructor lets MVC model binding and Entity Framework create an
		/// instance before setting its properties.
		/// </summary>
		public AppraisalPeriod() { }

		/// <summary>
		/// The database assigns this identity value on insert, so an unsaved period holds 0, which
		/// ToStringUrlParameters prints as null.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; } // EntryID (Primary key)

		[MaxLength(50)]
		[Display(Name = "Period Name")]
		[Required()]
		public string PeriodName { get; set; } // PeriodName (length: 50)

		[Required()] 
		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Start Date")]
		public System.DateTime StartDate { get; set; } // StartDate

		[Required()] 
		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "End Date")]
		public System.DateTime EndDate { get; set; } // EndDate

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; } // CreatedBy

		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public System.DateTime? CreatedOn { get; set; } // CreatedOn

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; } // UpdatedBy

		[DataType(DataType.Date)] 
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public System.DateTime? UpdatedOn { get; set; } // UpdatedOn
		
		[Required()]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; } // IsDeleted

		/// <summary>
		/// HiddenInput renders this value as a hidden field, so an edit form posts it back without
		/// showing it.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public System.Int64 SysRowVersion { get; set; } // SysRowVersion

		public string _ModelName
		{
			get {
				return @"AppraisalPeriod";
			}
		}

		public string _TableName
		{
			get {
				return @"AppraisalPeriod";
			}
		}

		public string _SelectSQL
		{
			get {
				// The audit columns come first and the data columns after them; the CASE turns the
				// sentinel date stored in EndDate into NULL.
				return @"
SELECT
AppraisalPeriod.EntryID,
AppraisalPeriod.CreatedBy,
AppraisalPeriod.CreatedOn,
AppraisalPeriod.UpdatedBy,
AppraisalPeriod.UpdatedOn,
AppraisalPeriod.IsDeleted,
AppraisalPeriod.SysRowVersion, " + 
@"
AppraisalPeriod.PeriodName,
AppraisalPeriod.StartDate,
(case when AppraisalPeriod.EndDate = '1900-01-01' then null else AppraisalPeriod.EndDate end) as EndDate
" + 

@" " + 

@"
FROM dbo.AppraisalPeriod " + 
@"
" + 
@"
";			}
		}

		public override string ToString()
		{
			return ToStringUrlParameters()
				.Replace("~=?","=//")
				.Replace("~> ~<","><")
				.Replace("~|","")
				;
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("~=?","=//")
				.Replace("~> ~<","><")
				.Replace("~dddd-MM-dd~","@EntityDateTimeFormatDDMMYYYY")
				.Replace("~~= ","=  ")
				.Replace("~|{<","   ")
				;
		}

		/// <summary>
		/// Builds one string that wraps each field in '~' and '|' markers for the callers above to
		/// strip or swap. Nullable fields print as name=null when empty, and so does an EntryID
		/// below 1. Dates use the current culture's ToString. For EntryID 5 the text begins "~&gt;
		/// ~~ EntryID=5|".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return (
				"~> ~" +
				(EntryID >= 1 ? "~ EntryID=" + EntryID.ToString() + "|" : "~ EntryID=null|") +
				(string.IsNullOrEmpty(PeriodName) ? " PeriodName=null|" : (" PeriodName=\"" + PeriodName + "|")) +
				" StartDate=" + StartDate.ToString() +
				" EndDate=" + EndDate.ToString() + "|" +
				(!CreatedBy.HasValue ? " CreatedBy=null|" : (" CreatedBy=" + CreatedBy.ToString() + "|"))	+
				(!CreatedOn.HasValue ? " CreatedOn=null|" : (" CreatedOn=" + CreatedOn.ToString() + "|"))	+
				(!UpdatedBy.HasValue ? " UpdatedBy=null|" : (" UpdatedBy=" + UpdatedBy.ToString() + "|")) +
				(!UpdatedOn.HasValue ? " UpdatedOn=null|" : (" UpdatedOn=" + UpdatedOn.ToString() + "|")) +
				" IsDeleted=" + IsDeleted.ToString() + "|" +
				" SysRowVersion=" + SysRowVersion.ToString() +
				" ~<"
			);
		}

		/// <summary>
		/// Removes every '~' and '|' character, so "~&gt; ~~ EntryID=5|" becomes "&gt; EntryID=5"
		/// and the closing " ~&lt;" becomes " &lt;".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace("~","")
				.Replace("~=?","")
				.Replace("|","")
				 ;
		}

		
		/// <summary>
		/// Throws if CRUD.IsFilterCondition refuses the filter. A non-blank filter that, once
		/// trimmed, does not already start with "and" in any case gets "And " in front and is
		/// appended to the query for Appraisal rows whose AppraisalPeriodEntryID equals this
		/// EntryID, ordered by EntryID. A blank filter adds nothing.
		/// </summary>
		public virtual async Task<ICollection<Appraisal>> AppraisalAppraisalPeriodFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "")
			{
				if (!sqlFilter.Trim().ToLower().StartsWith("and"))
				{
					sqlFilter = "And " + sqlFilter;
				}
			}

			return await DTO.Appraisal("select * from [dbo].[Appraisal] where [AppraisalPeriodEntryID] = " + EntryID + sqlFilter + " order by EntryID");
		}

		/// <summary>
		/// Because the field is static, a name set through SysDataSP holds for every instance and
		/// for every later ALL or Row* call in the process.
		/// </summary>
		static string sysDataSP = @"[dbo].[AppData]";
		public static string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set { sysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "execute " + SysDataSP + (" 'AppraisalPeriod.All', " + Utils.GetSessionValue(Sessions.UserEntryID, null) + ",") + (" " + Utils.GetSessionValue(Sessions.SessionID, null) + ",") +	(" @Search = " + Utils.valNull(search) + ",") +	(" @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",") +	(" @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static string RowFirst(int id, string search = "")
		{
			return "execute " + SysDataSP + (" 'AppraisalPeriod.Row.First', " + Utils.GetSessionValue(Sessions.UserEntryID, null) + ",") + (" " + Utils.GetSessionValue(Sessions.SessionID, null) + ",") + (" @Search = " + Utils.valNull(search) + ",") + (" @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static string RowLast(int id, string search = "")
		{
			return "execute " + SysDataSP + (" 'AppraisalPeriod.Row.Last', " + Utils.GetSessionValue(Sessions.UserEntryID, null) + ",") + (" " + Utils.GetSessionValue(Sessions.SessionID, null) + ",") + (" @Search = " + Utils.valNull(search) + ",") + (" @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "execute " + SysDataSP + (" 'AppraisalPeriod.Row.Previous', " + Utils.GetSessionValue(Sessions.UserEntryID, null) + ",") + (" " + Utils.GetSessionValue(Sessions.SessionID, null) + ",") + (" @Search = " + Utils.valNull(search) + ",") + (" @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		public static string RowNext(int id, string search = "")
		{
			return "execute " + SysDataSP + (" 'AppraisalPeriod.Row.Next', " + Utils.GetSessionValue(Sessions.UserEntryID, null) + ",") + (" " + Utils.GetSessionValue(Sessions.SessionID, null) + ",") + (" @Search = " + Utils.valNull(search) + ",") + (" @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

	}
}
