/*
 * Maps one job application record from dbo.tbEmploymentApplication and produces SQL text for
 * reading it and its related rows. Columns sit in private backing fields behind plain properties.
 * The text methods all start from ToStringUrlParameters and then strip or rewrite parts of its
 * output. Parent Vacancy and Noncorporate records are loaded through the DTO helpers on first
 * access and cached, while child Interview and VacancyRecruited rows are queried on every call.
 * The static methods return SQL strings scoped to the current session's user and session ID rather
 * than running them.
 */
using System;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Collections;

namespace ErpWeb.Services.Models
{
    [Table("tbEmploymentApplication", Schema = "dbo")]
    public class EmploymentApplication
    {
		/// <summary>
		/// Source named in every generated query; each query also filters it by the session's
		/// UserEntryID and SessionID, so results are limited to rows tagged for the current
		/// session.
		/// </summary>
		static string SysDataSP = "z_EmploymentApplication";
		
		#region Properties
        /// <summary>
        /// Each setter writes its field only when the new value differs, and does nothing else, so
        /// assigning the same value has no effect.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int vacancyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int noncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string coverLetter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateAccepted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateRejected;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes;

        /// <summary>
        /// Fixed names that identify this model, its table and its base select statement to
        /// callers.
        /// </summary>
        public string _ModelName { get {return "EmploymentApplication";} }
        public string _TableName { get {return "tbEmploymentApplication";} }
        public string _SelectSQL { get {return "SELECT * FROM tbEmploymentApplication";} }

		[Key]
		[JsonIgnore]
		public int EntryID { get { return entryID; } set { if (value != entryID) { entryID = value; } } }
		/// <summary>
		/// A VacancyFK of 0 fails validation with the message "Required"; NoncorporateFK carries no
		/// such range check.
		/// </summary>
		[Range(1, int.MaxValue, ErrorMessage="Required")]
		public int VacancyFK { get { return vacancyFK; } set { if (value != vacancyFK) { vacancyFK = value; } } }
		public int NoncorporateFK { get { return noncorporateFK; } set { if (value != noncorporateFK) { noncorporateFK = value; } } }
		public string CoverLetter { get { return coverLetter; } set { if (value != coverLetter) { coverLetter = value; } } }
		[JsonIgnore]
		public DateTime? DateAccepted { get { return dateAccepted; } set { if (value != dateAccepted) { dateAccepted = value; } } }
		[JsonIgnore]
		public DateTime? DateRejected { get { return dateRejected; } set { if (value != dateRejected) { dateRejected = value; } } }
		[JsonIgnore]
		public int? CreatedBy { get { return createdBy; } set { if (value != createdBy) { createdBy = value; } } }
		[JsonIgnore]
		public DateTime? CreatedOn { get { return createdOn; } set { if (value != createdOn) { createdOn = value; } } }
		[JsonIgnore]
		public int? UpdatedBy { get { return updatedBy; } set { if (value != updatedBy) { updatedBy = value; } } }
		[JsonIgnore]
		public DateTime? UpdatedOn { get { return updatedOn; } set { if (value != updatedOn) { updatedOn = value; } } }
		[JsonIgnore]
		public bool IsDeleted { get { return isDeleted; } set { if (value != isDeleted) { isDeleted = value; } } }
		[JsonIgnore]
		public long SysRowVersion { get { return sysRowVersion; } set { if (value != sysRowVersion) { sysRowVersion = value; } } }
		public string SysRef { get { return sysRef; } set { if (value != sysRef) { sysRef = value; } } }
		public string Notes { get { return notes; } set { if (value != notes) { notes = value; } } }

		#endregion


		#region Methods

		public override string ToString()
        {
            // Removes every ampersand and rewrites any }" to ?, so the name=value pairs run
            // together after the leading question mark.
            return ToStringUrlParameters(false)
					.Replace("\"{", "").Replace("}\"", "?")
					.Replace("&", "");
        }

        public string ToStringJson(bool withParents=true)
        {
            // Drops the quote-and-brace wrappers and unquotes the text null, true and false so
            // they read as literals rather than strings.
            return ToStringUrlParameters(withParents)
                    .Replace("\"{", "").Replace("}\"", "?")
                    .Replace("\"null\"", "null")
                    .Replace("\"false\"", "false")
                    .Replace("\"true\"", "true");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string ret = "?";
            // An EntryID below 1 (an unsaved record) is written as the text null rather than as 0.
            ret += "EntryID=" + (EntryID < 1 ? "null" : EntryID + "") + "&";
			// Foreign keys below 1 are left out entirely. With withParents, the parent's own
			// parameter string is nested in braces, e.g. VacancyFK={?EntryID=7&...}&, which
			// recurses into that parent's foreign keys too.
			ret += (VacancyFK >= 1 ? (!withParents ? "VacancyFK="+VacancyFK+"&" : "VacancyFK={"+VacancyVacancyFK.ToStringUrlParameters(withParents)+"}&") : "");
			ret += (NoncorporateFK >= 1 ? (withParents ? "NoncorporateFK={"+NoncorporateNoncorporateFK.ToStringUrlParameters(withParents)+"}&" : "NoncorporateFK="+NoncorporateFK+"&") : "");
			ret += "CoverLetter=" + (!string.IsNullOrEmpty(CoverLetter) ? CoverLetter : "") + "&";
			ret += "DateAccepted=" + (DateAccepted == null ? "null" : DateAccepted + "") + "&";
			ret += "DateRejected=" + (DateRejected == null ? "null" : DateRejected + "") + "&";
			ret += "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy + "") + "&";
			ret += "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn + "") + "&";
			ret += "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy + "") + "&";
			ret += "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn + "") + "&";
			ret += "IsDeleted=" + IsDeleted + "&";
			ret += "SysRowVersion=" + SysRowVersion + "&";
			ret += "SysRef=" + (!string.IsNullOrEmpty(SysRef) ? SysRef : "") + "&";
			// Unlike the other fields, Notes is followed by a trailing double quote after its
			// ampersand.
			ret += "Notes=" + (!string.IsNullOrEmpty(Notes) ? Notes : "") + "&" + "\"";


            return ret;
        }
		
        public string ToStringUrl()
        {
            // Strips the question marks, double quotes and ampersands, so a record with EntryID 0
            // and VacancyFK 3 starts as EntryID=nullVacancyFK=3.
            return ToStringUrlParameters(false)
                    .Replace("?", "")
                    .Replace("\"", "")
                    .Replace("&", "");
        }

		/// <summary>
		/// Runs synchronously despite the async signature. It selects every tbInterview row whose
		/// EmploymentApplicationFK equals this EntryID and copies the result into a new list.
		/// </summary>
		public virtual async Task<ICollection<Interview>> InterviewEmploymentApplicationFKs(string sqlFilter = "")
		{
			ICollection<Interview> ret;
			
			List<Interview> list = DTO.Interview_X("SELECT * FROM tbInterview WHERE EmploymentApplicationFK=" + this.EntryID);
			ret = list.ToList();
			
			return ret;
		}

		/// <summary>
		/// Same pattern as the interview lookup, against tbVacancyRecruited and keyed on this
		/// record's EntryID.
		/// </summary>
		public virtual async Task<ICollection<VacancyRecruited>> VacancyRecruitedEmploymentApplicationFKs(string sqlFilter = "")
		{
			ICollection<VacancyRecruited> ret;
			
			List<VacancyRecruited> list = DTO.VacancyRecruited_X("SELECT * FROM tbVacancyRecruited WHERE EmploymentApplicationFK=" + this.EntryID);
			ret = list.ToList();
			
			return ret;
		}

		/// <summary>
		/// Cache for the parent Vacancy; it is never cleared here, so after a successful load the
		/// same object is returned even if VacancyFK later changes.
		/// </summary>
		private Vacancy vacancyVacancyFK;
		[ForeignKey("VacancyFK"), InverseProperty("EmploymentApplicationVacancyFKs")]
		public virtual Vacancy VacancyVacancyFK 
		{ 
			get 
			{ 
				// With no valid key (below 1) no query runs and null is returned.
				if (VacancyFK>=1)
				{
				    if (vacancyVacancyFK == null)
				    {
						// Only the first matching row is kept. If none exists, FirstOrDefault
						// yields null, the cache stays empty and the next read queries again.
						vacancyVacancyFK = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID=" + this.VacancyFK).FirstOrDefault();
				    }
					return vacancyVacancyFK;
				}
				return null;
			} 
		}

		/// <summary>
		/// Cache for the parent Noncorporate record, loaded and kept on the same terms as the
		/// Vacancy above.
		/// </summary>
		private Noncorporate noncorporateNoncorporateFK;
		[ForeignKey("NoncorporateFK"), InverseProperty("EmploymentApplicationNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK 
		{ 
			get 
			{ 
				if (NoncorporateFK>=1)
				{
				    if (noncorporateNoncorporateFK == null)
				    {
						noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.NoncorporateFK).FirstOrDefault();
				    }
					return noncorporateNoncorporateFK;
				}
				return null;
			} 
		}

		#endregion

	
		#region Stored Procedures
		
		/// <summary>
		/// Returns one page ordered by EntryID. For example, pageNo 3 with pageSize 25 skips
		/// (3-1)*25 = 50 rows and fetches rows 51 to 75. The search value must match one of the
		/// navigation keywords or be empty for any row to match.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) } and { Utils.valNull(search) } in ('first','last','next','previous','') Order By EntryID OFFSET ({ pageNo }-1)*{ pageSize } ROWS FETCH NEXT { pageSize } ROWS ONLY";
		}

        /// <summary>
        /// The four navigation queries differ only in how they compare EntryID with id. For id 10,
        /// RowFirst matches 10 and above, RowLast 10 and below, RowPrevious below 10, and RowNext
        /// above 10. None add an ORDER BY, so callers must choose the nearest row themselves.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} and { Utils.valNull(search) } in ('first','last','next','previous','') and EntryID>={ id }";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) } and { Utils.valNull(search) } in ('first','last','next','previous','') and EntryID<={ id }";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) } and { Utils.valNull(search) } in ('first','last','next','previous','') and EntryID<{ id }";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} and { Utils.valNull(search) } in ('first','last','next','previous','') and EntryID>{ id }";
        }
		#endregion
	}		
}
