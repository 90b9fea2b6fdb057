/*
 * Maps a row of tbApplicationSubmittedProcessing, which records a processing action taken on an
 * ApplicationSubmitted by an Employee, with start and completion dates and notes. The class builds
 * text rather than running commands. Its static methods return Exec strings for the shared stored
 * procedure, stamped with session values. Its instance members render the row as URL-style,
 * semicolon or quoted text. Three parent navigation properties load on first read and cache their
 * rows in the private fields declared at the top.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	// ApplicationSubmittedProcessing
	[Table("tbApplicationSubmittedProcessing", Schema = "dbo")]
	public partial class ApplicationSubmittedProcessing
	{
		/// <summary>
		/// These fields cache the navigation properties. Each is filled on the first read that
		/// finds a row, and setting the key property afterwards does not clear it.
		/// </summary>
		ApplicationSubmitted _ApplicationSubmittedApplicationSubmittedFK;
		ApplicationProcessingAction _ApplicationProcessingActionApplicationProcessingActionFK;
		Employee _EmployeeActionBy;

		#region Custom
		/// <summary>
		/// The builders below share this one value, so changing it redirects them all.
		/// </summary>
		static string _SysDataSP = "sp_LanleDex";
		public string _ModelName { get { return "ApplicationSubmittedProcessing"; } }
		public string _TableName { get { return "tbApplicationSubmittedProcessing"; } }

		public string _SelectSQL
		{
			get
			{
				// The statement has no filter or ordering, so deleted rows are included.
				return $@"
Select A.EntryID, A.ApplicationSubmittedFK, A.ApplicationProcessingActionFK, A.ActionBy, A.DateStarted
, A.DateCompleted, A.Notes, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion, A.SysRef
from tbApplicationSubmittedProcessing A";
			}
		}

		/// <summary>
		/// Every '=' is dropped, so "?EntryID=3&amp;Notes=ok&amp;" becomes "EntryID3; Notesok; ".
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("&", "; ").Replace("?", "").Replace("=", ""); }
		/// <summary>
		/// The replacements turn "=" into ":" between quotes and "; " into ", ". Because any ": "
		/// inside Notes is also rewritten, note text can add extra fields.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "; ").Replace("?", "")
			.Replace(": ", "\":\"").Replace("=", "\":\"").Replace("; ", "\", \""); }
		/// <summary>
		/// A foreign key below 1, including ActionBy, omits its key. An EntryID below 1 keeps the
		/// key with an empty value. With withParents, each parent's full parameter string is nested
		/// as the value, and each nested parent triggers its lookup.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
			 + "?" + "EntryID=" + ((this.EntryID >= 1) ? this.EntryID.ToString() : "") + "&"
			 + (this.ApplicationSubmittedFK < 1 ? "": withParents? ("ApplicationSubmittedFK=" + this.ApplicationSubmittedApplicationSubmittedFK.ToStringUrlParameters(withParents) + "&"): ("ApplicationSubmittedFK=" + this.ApplicationSubmittedFK.ToString() + "&"))
			 + (this.ApplicationProcessingActionFK < 1 ? "": withParents? ("ApplicationProcessingActionFK=" + this.ApplicationProcessingActionApplicationProcessingActionFK.ToStringUrlParameters(withParents) + "&"): ("ApplicationProcessingActionFK=" + this.ApplicationProcessingActionFK.ToString() + "&"))
			 + (this.ActionBy < 1 ? "": withParents? ("ActionBy=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&"): ("ActionBy=" + this.ActionBy.ToString() + "&"))
			 + "DateStarted=" + this.DateStarted.ToString() + "&"
			 + "DateCompleted=" + (!this.DateCompleted.HasValue ? "" : this.DateCompleted.ToString()) + "&"
			 + "Notes=" + (string.IsNullOrEmpty(this.Notes) ? "" : this.Notes) + "&"
			 + "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + "&"
			 + "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + "&"
			 + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + "&"
			 + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + "&"
			 + "IsDeleted=" + this.IsDeleted.ToString() + "&"
			 + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
			 + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef + "&")
			 + "";
		}

		public string ToStringUrl()
		{
			// Removing separators concatenates the pairs, giving
			// "EntryID=3ApplicationSubmittedFK=8...".
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		[ForeignKey("ApplicationSubmittedFK")]
		[InverseProperty("ApplicationSubmittedProcessingApplicationSubmittedFKs")]
		public virtual ApplicationSubmitted ApplicationSubmittedApplicationSubmittedFK
		{
			get
			{
				// A key below 1 returns null without a query. A lookup that finds nothing leaves
				// the field null, so the next read runs the lookup again.
				return this.ApplicationSubmittedFK < 1 ? null :
					(
					_ApplicationSubmittedApplicationSubmittedFK ??
					(_ApplicationSubmittedApplicationSubmittedFK = ErpWeb.Services.Models.DTO.ApplicationSubmitted_X("SELECT * FROM tbApplicationSubmitted WHERE EntryID=" + this.ApplicationSubmittedFK.ToString()).FirstOrDefault())
					);
			}
		}

		[ForeignKey("ApplicationProcessingActionFK")]
		[InverseProperty("ApplicationSubmittedProcessingApplicationProcessingActionFKs")]
		public virtual ApplicationProcessingAction ApplicationProcessingActionApplicationProcessingActionFK
		{
			get
			{
				return this.ApplicationProcessingActionFK < 1 ? null :
					(
					_ApplicationProcessingActionApplicationProcessingActionFK ??
					(_ApplicationProcessingActionApplicationProcessingActionFK = ErpWeb.Services.Models.DTO.ApplicationProcessingAction_X("SELECT * FROM tbApplicationProcessingAction WHERE EntryID=" + this.ApplicationProcessingActionFK.ToString()).FirstOrDefault())
					);
			}
		}

		[ForeignKey("ActionBy")]
		[InverseProperty("ApplicationSubmittedProcessingActionBys")]
		public virtual Employee EmployeeActionBy
		{
			get
			{
				// ActionBy is a plain int, so 0 stands for no employee and returns null here.
				return this.ActionBy < 1 ? null :
					(
					_EmployeeActionBy ??
					(_EmployeeActionBy = ErpWeb.Services.Models.DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.ActionBy.ToString()).FirstOrDefault())
					);
			}
		}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The method returns text only. Page numbers use the invariant culture, and the
			// session IDs are captured when the string is built.
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedProcessing_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = "+ pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedProcessing_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo = -1, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedProcessing_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo = -2, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedProcessing_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo = -3, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedProcessing_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo=-4, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
		/// <summary>
		/// The string builders and EmployeeActionBy treat values below 1 as unset.
		/// </summary>
		public int ActionBy { get; set; }
		public int ApplicationProcessingActionFK { get; set; }
		public int ApplicationSubmittedFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateCompleted { get; set; }
		public DateTime? DateStarted { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
