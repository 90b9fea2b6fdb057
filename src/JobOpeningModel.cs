using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
	//Representing a row in table [dbo].[tbJobOpening]
	[Table("tbJobOpening", Schema = "dbo")]
	public partial class JobOpening
	{
		#region Navigation Properties
		#endregion

		#region FindFK_ methods
		#endregion

		#region FetchFK_ Methods
		#endregion
		#region Table Properties
		#if REPEAT // built in JobOpening.cs
		public string _ModelName => @"JobOpening";
		public string _TableName => @"[dbo].[tbJobOpening]";
		public string _SelectSQL => @"tbJobOpening.EntryID, tbJobOpening.JobName, tbJobOpening.Summary, tbJobOpening.Description, tbJobOpening.Location, tbJobOpening.CreatedBy, tbJobOpening.CreatedOn, tbJobOpening.UpdatedBy, tbJobOpening.UpdatedOn, tbJobOpening.IsDeleted, tbJobOpening.SysRowVersion";
		#endif
		#endregion Table Properties.

		#region ToString Methods
		/// <summary>
		/// Return CSV format string
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("Is", "_Is").Replace("Obsolete_Remark", "Remark").Replace("&", "");
		}

		/// <summary>
		/// Return Json Object
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("Is", "_Is").Replace("Obsolete_Remark", "Remark").Replace("&", ",").Replace("=", ":").Replace("_IsObsolete", "Obsolete");
		}

		/// <summary>
		/// Return URL Query format string
		/// </summary>
		#if REPEAT // built in JobOpening.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return @"&" +
@"EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + @"&" +  
@"JobName=" + (string.IsNullOrEmpty(this.JobName) ? "null" : this.JobName) + @"&" + 
@"Summary=" + (string.IsNullOrEmpty(this.Summary) ? "null" : this.Summary) + @"&" + 
@"Description=" + (string.IsNullOrEmpty(this.Description) ? "null" : this.Description) + @"&" + 
@"Location=" + (string.IsNullOrEmpty(this.Location) ? "null" : this.Location) + @"&" + 
@"CreatedBy=" + (this.CreatedBy==null? "null": this.CreatedBy.ToString()) + @"&" +  
@"CreatedOn=" + (this.CreatedOn==null? "null": this.CreatedOn.ToString()) + @"&" +  
@"UpdatedBy=" + (this.UpdatedBy==null? "null": this.UpdatedBy.ToString()) + @"&" +  
@"UpdatedOn=" + (this.UpdatedOn==null? "null": this.UpdatedOn.ToString()) + @"&" +  
@"IsDeleted=" + this.IsDeleted.ToString() + @"&" +  
@"SysRowVersion=" + this.SysRowVersion.ToString() + @""; 
		}
		#endif

		/// <summary>
		/// Return parameters only
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&", "").Replace("Obsolete_Remark", "").Replace("&", "");
		}
		#endregion ToString Methods.

		#region Methods
		#region Methods to Get Child Navigation
#region Get tbJobApplicant by JobApplicantJobOpeningFKs, JobApplicant with [JobApplicant].[JobOpeningID] = [tbJobOpening].[EntryID]
/// <summary>
/// Get child JobApplicantJobOpeningFK by table tbJobApplicant, this Model.EntryID = JobApplicant.JobOpeningID
/// </summary>
#if REPEAT // built in JobOpening.cs
public virtual async Task<ICollection<JobApplicant>> JobApplicantJobOpeningFKs(string sqlFilter = "")
 { 
	return await new JobApplicant_ViewModel().JobApplicantJobOpeningFKs(this, sqlFilter);		
}
#endif

#endregion

		#endregion
		#region Methods to Get Parent Navigation
		#endregion

		#region Basic CRUD.		
		#region StoreProcedure.
		#if REPEAT // built in JobOpening.cs
		public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
		{
			return @"exec " + SysDataSP + @"_JobOpening_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in JobOpening.cs
		public static string RowFirst(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobOpening_RowFirst " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobOpening_RowLast " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobOpening_RowPrevious " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = @"")
		{
			return @"exec " + SysDataSP + @"_JobOpening_RowNext " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + @", " + MyCode.Utils.valNull(search) + @", " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		#endregion StoreProcedure.
		#endregion Basic CRUD.
		#endregion Methods
	}
}
