/*
 * Maps one previous-employment record of an employee to the tbEmployeePreviousWorkHistory table
 * and turns it into a '#'-delimited key=value string, with escaped variants for transport. Parent
 * rows (employee, corporate company, noncorporate verifier) are loaded on first read through DTO
 * query helpers and cached in private fields. Static helpers build EXEC statements for the
 * procedure named in SysDataSP, putting the session's user id and quoted session id ahead of the
 * search text and paging or row arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table(@"tbEmployeePreviousWorkHistory", Schema = @"dbo")]

    public partial class EmployeePreviousWorkHistory
    {
        #region private variables
		private static string _sysTemplate = "(~22iu)~22min-date-time~22,~22max-date-time~22,~22min-date-time~22);";
		/// <summary>
		/// Cache behind EmployeeEmployeeFK; it is filled on first read and is not cleared when
		/// EmployeeFK changes afterwards.
		/// </summary>
		Employee _employeeEmployeeFK;
		Corporate _corporateCompany;
        #endregion
        #region constructors
        #endregion
        #region properties
        public string _ModelName => "Unit";
        public string _TableName => "";
        public string _SelectSQL => "";
        #endregion
        #region aggregations
        #endregion
        #region client
        #endregion
        #region server
        /// <summary>
        /// Uses the parent-less form, so foreign keys appear as plain ids. CRLF is replaced before
        /// lone LF, so a CRLF pair becomes one "~RN" and leaves no stray CR. Every '#', including
        /// the leading one and the trailing "~EdOr#", becomes "~HS".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\r\n", "~RN").Replace("#", "~HS").Replace("\n", "");
        }
        /// <summary>
        /// Defaults to withParents true, so parent records are nested and may trigger database
        /// reads. It also escapes '&lt;', '&gt;' and '-', but unlike ToString it leaves a lone LF
        /// in place.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\r\n", "~RN")
                                                            .Replace("#", "~HS")
                                                            .Replace("<", "~LT")
                                                            .Replace(">", "~GT")
                                                            .Replace("-", "~MO");
        }
        /// <summary>
        /// The output always starts with '#' and ends with "~EdOr#". Ids below 1 and null or empty
        /// optional values are left out, and every other field is written as "Name=value&amp;".
        /// With withParents true, a foreign key is written as the navigation name followed by that
        /// parent's own serialization and a closing '#'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            {
				// For example, EntryID 5, EmployeeFK 0 and Company 3 with withParents false give
				// "#EntryID=5&Company=3&StartDate=…". StartDate and the "~EdSD" EndDate share one
				// segment with no '&' between them, and a null EndDate leaves only the marker.
				return "#" + (
  (EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&") + 

						((   EmployeeFK < 1) ? "" : (!withParents ? ("EmployeeFK=" + EmployeeFK.ToString() + "&")       											: ("EmployeeEmployeeFK" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "#")        ) ) 
				+ (
  (Company < 1) ? "" : (withParents ?     ("CorporateCompany" + CorporateCompany.ToStringUrlParameters(withParents) + "#")       :       ("Company=" + Company.ToString() + "&")) ) 
				+ ("StartDate=" + StartDate.ToString()) 
				+ ("~EdSD" + EndDate.ToString()) 
				+ "&" 
				+ (string.IsNullOrEmpty(PositionAtLeaving) ? "" : ("PositionAtLeaving=" + PositionAtLeaving + "&")) 
				+ (
  (!DateReferenceRequested.HasValue) ? "" : ("DateReferenceRequested=" + DateReferenceRequested.ToString() + "&")) + 
						((!DateReferenceReceived.HasValue) ? "" : ("DateReferenceReceived=" + DateReferenceReceived.ToString() + "&")) 
				+ ("~EdID" + IsEmployerReferenceAttached.ToString()) 
				+ "&" 
				+ (
  (!CreatedBy.HasValue) ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&")) + 
						((!CreatedOn.HasValue) ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&")) + 
						((!UpdatedBy.HasValue) ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) + 
						((!UpdatedOn.HasValue) ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) 
				+ ("~EdBy" + IsDeleted.ToString()) 
				+ "~EdOn" + SysRowVersion.ToString() + "&" + (
  (string.IsNullOrEmpty(SysRef)) ? "" : ("SysRef=" + SysRef + "&")) 
				+ "~EdOr#";
			}
        }
        /// <summary>
        /// All '#' are stripped first, then every '&amp;', so neighbouring pairs run together and
        /// the output ends with "~EdOr". For example, "#EntryID=5&amp;Company=3&amp;…" becomes
        /// "EntryID=5Company=3…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("#", "").Replace("~EdOr#", "").Replace("&", "");
        }
        #endregion
        /// <summary>
        /// Returns null without querying when EmployeeFK is below 1. Otherwise it takes the first
        /// tbEmployee row with a matching EntryID. A query that finds no row stores null, so the
        /// next read runs the query again.
        /// </summary>
        [ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeePreviousWorkHistoryEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK { get { return (EmployeeFK < 1) ? (Employee)null : _employeeEmployeeFK ?? (_employeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Same pattern as EmployeeEmployeeFK, keyed on Company against tbCorporate.
        /// </summary>
        [ForeignKey("Company")]
        [InverseProperty("EmployeePreviousWorkHistoryCompanys")]
        public virtual Corporate CorporateCompany { get { return (Company < 1) ? (Corporate)null : _corporateCompany ?? (_corporateCompany = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + Company.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Tests VerifiedBy for null rather than for values below 1, so a VerifiedBy of 0 still
        /// runs a query.
        /// </summary>
        [ForeignKey("VerifiedBy")]
        public virtual Noncorporate NoncorporateVerifiedBy { get { return VerifiedBy == null ? null : _noncorporateVerifiedBy ?? (_noncorporateVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + VerifiedBy.ToString()).FirstOrDefault()); } }
        private Noncorporate _noncorporateVerifiedBy;

		/// <summary>
		/// Not cached; each call queries again. With EntryID 12 and filter "x", the argument is
		/// "Source12&amp;x".
		/// </summary>
		public virtual async Task<ICollection<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachmentEmployeePreviousWorkHistoryFKs(string sqlFilter = "")
		{
			return await DTO.EmployeePreviousWorkHistoryAttachment("Source" + this.EntryID.ToString() + ((sqlFilter=="")? "" : ("&" + sqlFilter)));
		}
        /// <summary>
        /// Produces "EXEC &lt;SysDataSP&gt; &lt;userId&gt;, &lt;quoted
        /// sessionId&gt;,[&lt;search&gt;],&lt;pageNo&gt;,&lt;pageSize&gt;". Numbers use the
        /// invariant culture so the output does not depend on the server's locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",[" + MyCode.Utils.valNull(search) + "]," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Same shape as ALL, with the row id in place of the two paging arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",[" + MyCode.Utils.valNull(search) + "]," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",[" + MyCode.Utils.valNull(search) + "]," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",[" + MyCode.Utils.valNull(search) + "]," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",[" + MyCode.Utils.valNull(search) + "]," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Values below 1 mean no corporate parent, both when serializing and when looking up
        /// CorporateCompany.
        /// </summary>
        public int Company { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateReferenceReceived { get; set; }
        public DateTime? DateReferenceRequested { get; set; }
        /// <summary>
        /// Values below 1 mean no employee parent; the same threshold guards the lookup and the
        /// serialization.
        /// </summary>
        public int EmployeeFK { get; set; }
        public DateTime? EndDate { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsEmployerReferenceAttached { get; set; }
        public string PositionAtLeaving { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and every statement built
        /// here.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, after the "~EdOn" marker.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? VerifiedBy { get; set; }
        public DateTime? VerifiedOn { get; set; }
    }
}
