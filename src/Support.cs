/*
 * Support maps one row of dbo.tbSupport and adds string builders and lazily loaded related
 * records. Each foreign-key column has a navigation property. Its getter runs a one-row SELECT
 * through DTO on first read and keeps the result in a private field, so later reads return that
 * object without a query. ToStringUrlParameters writes the columns as query-string pairs and can
 * nest related records by calling the same method on them; ToString, ToStringJson and ToStringUrl
 * strip separators from that output. The static ALL and Row methods return exec statements for the
 * procedure named in SysDataSP, which must be set before they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbSupport", Schema="dbo")]
	public partial class Support
	{
		// Inverse navigations named by [InverseProperty] on the child classes.
		public virtual ICollection<SqlDeleteAudit> SqlDeleteAuditSupportFKs { get; set; }
		public string _ModelName { get { return "Support"; } }
		public string _TableName { get { return "tbSupport";} }
		public string _SelectSQL { get { return "select * from dbo.tbSupport_X(0) "; } }
		private static string tbliSP = "tbSupport_Y";

		/// <summary>
		/// Removes every ?, &amp; and = from the non-nested parameter string, so EntryID 5 with
		/// summary "x" starts as "entryID5issueSummaryx".
		/// </summary>
		public override string ToString()
			{ return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("=",""); }

		/// <summary>
		/// Defaults to nesting related records. After "=" is stripped, each nested block reads
		/// "name&gt;...&lt;", and any braces in values become angle brackets.
		/// </summary>
		public string ToStringJson(bool withParents = true)
			{ return ToStringUrlParameters(withParents).Replace("?","").Replace("&","").Replace("=","").Replace("{","<")
				.Replace("}",">"); }
		
		/// <summary>
		/// With withParents false, each foreign key is written as its id. With it true, the related
		/// record's own string is placed between "=&gt;" and "&lt;", and that record nests its own
		/// relations in turn. Nested output therefore reads navigation properties and can trigger
		/// database queries down the whole chain, including through ParentFK to every ancestor
		/// Support. Unset foreign keys are left out entirely, while plain columns always write
		/// their key, with an empty value when null.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// EntryID below 1 is written as "entryID=&" rather than being left out, so the key is
			// always present.
			return "?"
				+ (EntryID >= 1 ? "entryID="+ EntryID.ToString() + "&" : "entryID=&")
				+ (ReportedBy < 1 ? "" : withParents ? "reportedBy=>" +NoncorporateReportedBy.ToStringUrlParameters(withParents) + "<&" : "reportedBy="+ ReportedBy.ToString() + "&")
				+ (!CustomerAffectedFK.HasValue ? "" : withParents ? "customerCustomerAffectedFK=>" +CustomerCustomerAffectedFK.ToStringUrlParameters(withParents) + "<&" : "customerAffectedFK="+ CustomerAffectedFK.ToString() + "&")
				+ (IssueCategoryFK < 1 ? "" : withParents ? "issueCategoryIssueCategoryFK=>" +IssueCategoryIssueCategoryFK.ToStringUrlParameters(withParents) + "<&" : "issueCategoryFK="+ IssueCategoryFK.ToString() + "&")
				+ (string.IsNullOrEmpty(IssueSummary) ? "issueSummary=&" : "issueSummary="+ IssueSummary + "&")
				+ (string.IsNullOrEmpty(IssueDetails) ? "issueDetails=&" : "issueDetails="+ IssueDetails + "&")
				+ (!ParentFK.HasValue ? "" : withParents ? "supportParentFK=>" +SupportParentFK.ToStringUrlParameters(withParents) + "<&" : "parentFK="+ ParentFK.ToString() + "&")
				+ (!PriorityFK.HasValue ? "" : withParents ? "priorityPriorityFK=>" +PriorityPriorityFK.ToStringUrlParameters(withParents) + "<&" : "priorityFK="+ PriorityFK.ToString() + "&")
				+ (!ChatGroupFK.HasValue ? "" : withParents ? "chatGroupChatGroupFK=>" +ChatGroupChatGroupFK.ToStringUrlParameters(withParents) + "<&" : "chatGroupFK="+ ChatGroupFK.ToString() + "&")
				+ (!DateResolved.HasValue ? "dateResolved=&" : "dateResolved="+ DateResolved.ToString() + "&")
				+ (!ReviewedByFK.HasValue ? "" : withParents ? "noncorporateReviewedByFK=>" +NoncorporateReviewedByFK.ToStringUrlParameters(withParents) + "<&" : "reviewedByFK="+ ReviewedByFK.ToString() + "&")
				+ (!DateReviewed.HasValue ? "dateReviewed=&" : "dateReviewed="+ DateReviewed.ToString() + "&")
				+ (!ConfirmedBy.HasValue ? "" : withParents ? "noncorporateConfirmedBy=>" +NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "<&" : "confirmedBy="+ ConfirmedBy.ToString() + "&")
				+ (!DateConfirmed.HasValue ? "dateConfirmed=&" : "dateConfirmed="+ DateConfirmed.ToString() + "&")
				+ (!ProjectFK.HasValue ? "" : withParents ? "projectProjectFK=>" +ProjectProjectFK.ToStringUrlParameters(withParents) + "<&" : "projectFK="+ ProjectFK.ToString() + "&")
				+ (!CreatedBy.HasValue ? "createdBy=&" : "createdBy="+ CreatedBy.ToString() + "&")
				+ (!CreatedOn.HasValue ? "createdOn=&" : "createdOn="+ CreatedOn.ToString() + "&")
				+ (!UpdatedBy.HasValue ? "updatedBy=&" : "updatedBy="+ UpdatedBy.ToString() + "&")
				+ (!UpdatedOn.HasValue ? "updatedOn=&" : "updatedOn="+ UpdatedOn.ToString() + "&")
				+ "isDeleted="+ IsDeleted + "&"
				+ "sysRowVersion="+ SysRowVersion + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "sysRef=&" : "sysRef="+ SysRef + "&")
				+ (!AddressLocationFK.HasValue ? "" : withParents ? "addressLocationAddressLocationFK=>" +AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "<&" : "addressLocationFK="+ AddressLocationFK.ToString() + "&")
				+ (!ClientFK.HasValue ? "" : withParents ? "departmentClientFK=>" +DepartmentClientFK.ToStringUrlParameters(withParents) + "<&" : "clientFK="+ ClientFK.ToString() + "&")
				+ (!BillDetailsFK.HasValue ? "" : withParents ? "billDetailsBillDetailsFK=>" +BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "<" : "billDetailsFK="+ BillDetailsFK.ToString() + "&")
				+ "";
		}
		/// <summary>
		/// Keeps "=" but drops ? and &amp;, so pairs run together, as in "entryID=5issueSummary=x".
		/// </summary>
		public string ToStringUrl()
			{ return ToStringUrlParameters().Replace("?","").Replace("&",""); }

		/// <summary>
		/// ReportedBy is a non-nullable int, so values below 1 stand for "no reporter" and return
		/// null without a query. A lookup that finds no row leaves the cache null, so every later
		/// read queries again.
		/// </summary>
		[InverseProperty("SupportReportedBys")]
		[ForeignKey("ReportedBy")]
		public virtual Noncorporate NoncorporateReportedBy
			{ get { return ReportedBy < 1 ? null : _noncorporateReportedBy ?? (_noncorporateReportedBy=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE (entryID="+ReportedBy.ToString()+")").FirstOrDefault()); } } 
		
		/// <summary>
		/// The cache is never cleared, so changing CustomerAffectedFK after the first read still
		/// returns the customer loaded for the old id.
		/// </summary>
		[ForeignKey("CustomerAffectedFK")]
		[InverseProperty("SupportCustomerAffectedFKs")]
		public virtual Customer CustomerCustomerAffectedFK
			{ get { return !CustomerAffectedFK.HasValue ? null : _customerCustomerAffectedFK ??  
				(_customerCustomerAffectedFK=DTO.Customer_X("SELECT * FROM tbCustomer WHERE (entryID="+CustomerAffectedFK.ToString()+")").FirstOrDefault()); } } 
		
		/// <summary>
		/// Like ReportedBy, IssueCategoryFK is non-nullable and treats values below 1 as unset.
		/// </summary>
		[InverseProperty("SupportIssueCategoryFKs")]
		[ForeignKey("IssueCategoryFK")]
		public virtual IssueCategory IssueCategoryIssueCategoryFK
			{ get { return IssueCategoryFK < 1 ? null : _issueCategoryIssueCategoryFK ??  
				(_issueCategoryIssueCategoryFK=DTO.IssueCategory_X("SELECT * FROM tbIssueCategory WHERE (entryID="+IssueCategoryFK.ToString()+")").FirstOrDefault()); } } 
		
		/// <summary>
		/// Loads another Support row, the parent of this one, by its entryID.
		/// </summary>
		[ForeignKey("ParentFK")]
		[InverseProperty("SupportParentFKs")]
		public virtual Support SupportParentFK
			{ get { return !ParentFK.HasValue ? null : _supportParentFK ??  
				(_supportParentFK=DTO.Support_X("SELECT * FROM tbSupport WHERE (entryID="+ParentFK.ToString()+")").FirstOrDefault()); } } 
		
		[InverseProperty("SupportPriorityFKs")]
		[ForeignKey("PriorityFK")]
		public virtual Priority PriorityPriorityFK
			{ get { return !PriorityFK.HasValue ? null : _priorityPriorityFK ??  
				(_priorityPriorityFK=DTO.Priority_X("SELECT * FROM tbPriority WHERE (entryID="+PriorityFK.ToString()+")").FirstOrDefault()); } } 
		
		[ForeignKey("ChatGroupFK")]
		[InverseProperty("SupportChatGroupFKs")]
		public virtual ChatGroup ChatGroupChatGroupFK
			{ get { return !ChatGroupFK.HasValue ? null : _chatGroupChatGroupFK ??  
				(_chatGroupChatGroupFK=DTO.ChatGroup_X("SELECT * FROM tbChatGroup WHERE (entryID="+ChatGroupFK.ToString()+")").FirstOrDefault()); } } 
		
		/// <summary>
		/// Reviewer, confirmer and reporter all load from tbNoncorporate but use separate caches,
		/// so the same person can be fetched up to three times.
		/// </summary>
		[ForeignKey("ReviewedByFK")]
		[InverseProperty("SupportReviewedByFKs")]
		public virtual Noncorporate NoncorporateReviewedByFK
			{ get { return !ReviewedByFK.HasValue ? null : _noncorporateReviewedByFK ??  
				(_noncorporateReviewedByFK=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE (entryID="+ReviewedByFK.ToString()+")").FirstOrDefault()); } } 
		
		[ForeignKey("ConfirmedBy")]
		[InverseProperty("SupportConfirmedBys")]
		public virtual Noncorporate NoncorporateConfirmedBy
			{ get { return !ConfirmedBy.HasValue ? null : _noncorporateConfirmedBy ??  
				(_noncorporateConfirmedBy=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE (entryID="+ConfirmedBy.ToString()+")").FirstOrDefault()); } } 
		
		[InverseProperty("SupportProjectFKs")]
		[ForeignKey("ProjectFK")]
		public virtual Project ProjectProjectFK
			{ get { return !ProjectFK.HasValue ? null : _projectProjectFK ??  
				(_projectProjectFK=DTO.Project_X("SELECT * FROM tbProject WHERE (entryID="+ProjectFK.ToString()+")").FirstOrDefault()); } } 
		
		[InverseProperty("SupportAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		public virtual AddressLocation AddressLocationAddressLocationFK
			{ get { return !AddressLocationFK.HasValue ? null : _addressLocationAddressLocationFK ??  
				(_addressLocationAddressLocationFK=DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE (entryID="+AddressLocationFK.ToString()+")").FirstOrDefault()); } } 
		
		/// <summary>
		/// ClientFK resolves to a Department row from tbDepartment.
		/// </summary>
		[ForeignKey("ClientFK")]
		[InverseProperty("SupportClientFKs")]
		public virtual Department DepartmentClientFK
			{ get { return !ClientFK.HasValue ? null : _departmentClientFK ??  
				(_departmentClientFK=DTO.Department_X("SELECT * FROM tbDepartment WHERE (entryID="+ClientFK.ToString()+")").FirstOrDefault()); } } 
		
		[InverseProperty("SupportBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK
			{ get { return !BillDetailsFK.HasValue ? null : _billDetailsBillDetailsFK ??  
				(_billDetailsBillDetailsFK=DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE (entryID="+BillDetailsFK.ToString()+")").FirstOrDefault()); } } 
		

		/// <summary>
		/// Returns child Support rows whose parentFK equals this EntryID. sqlFilter is appended
		/// straight after the closing parenthesis, so it must begin with its own connector, for
		/// example " AND isDeleted=0". The query runs before the task is returned.
		/// </summary>
		public virtual async Task<ICollection<Support>> SupportParentFKs(string sqlFilter = "")
			{ return DTO.Support_X("SELECT * FROM tbSupport WHERE (parentFK="+EntryID.ToString()+")"+sqlFilter); }
		
		/// <summary>
		/// Returns the attachments whose supportFK equals this EntryID, with sqlFilter appended in
		/// the same way.
		/// </summary>
		public virtual async Task<ICollection<SupportAttachment>> SupportAttachmentSupportFKs(string sqlFilter = "")
			{ return DTO.SupportAttachment_X("SELECT * FROM tbSupportAttachment WHERE (supportFK="+EntryID.ToString()+")"+sqlFilter); }
		

		public static string ALL(
			string search = "",
			int pageNo  = 1,
			int pageSize = 25
		)
		{
			return
				"exec "+SysDataSP+" "+
				"'Support',"+
				"'"+Utils.GetSessionValue(Sessions.UserEntryID)+"',"+
				"'"+Utils.GetSessionValue(Sessions.SessionID)+"',"+
				"'',"+
				"'"+SqlTextLiteral(search)+"',"+
				"@pageNo = "+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+","+
				"@pageSize = "+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	
		/// <summary>
		/// Uses the same first five arguments as ALL, then the direction word 'first' and the
		/// anchor id, both positional. The other Row methods differ only in that word.
		/// </summary>
		public static string RowFirst(
			int id,
			string search = "")
			{
			return
				"exec "+SysDataSP+" "+
				"'Support',"+
				"'"+Utils.GetSessionValue(Sessions.UserEntryID)+"',"+
				"'"+Utils.GetSessionValue(Sessions.SessionID)+"',"+
				"'',"+
				"'"+SqlTextLiteral(search)+"',"+
				"'first',"+
				id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
	
		/// <summary>
		/// Same call as RowFirst with direction 'last'.
		/// </summary>
		public static string RowLast(
			int id,
			string search = "")
		{
			return
				"exec "+SysDataSP+" "+
				"'Support',"+
				"'"+Utils.GetSessionValue(Sessions.UserEntryID)+"',"+
				"'"+Utils.GetSessionValue(Sessions.SessionID)+"',"+
				"'',"+
				"'"+SqlTextLiteral(search)+"',"+
				"'last',"+
				id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
	
		/// <summary>
		/// Same call with direction 'previous'; id is the row the step starts from.
		/// </summary>
		public static string RowPrevious(
			int id,
			string search = "")
		{
			return
				"exec "+SysDataSP+" "+
				"'Support',"+
				"'"+Utils.GetSessionValue(Sessions.UserEntryID)+"',"+
				"'"+Utils.GetSessionValue(Sessions.SessionID)+"',"+
				"'',"+
				"'"+SqlTextLiteral(search)+"',"+
				"'previous',"+
				id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
	
		/// <summary>
		/// Same call with direction 'next'; id is formatted with the invariant culture so no group
		/// separators appear.
		/// </summary>
		public static string RowNext(
			int id,
			string search = "")
			{
			return
				"exec "+SysDataSP+" "+
				"'Support',"+
				"'"+Utils.GetSessionValue(Sessions.UserEntryID)+"',"+
				"'"+Utils.GetSessionValue(Sessions.SessionID)+"',"+
				"'',"+
				"'"+SqlTextLiteral(search)+"',"+
				"'next',"+
				id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
	
		/// <summary>
		/// Doubles each single quote so the text stays inside one SQL string literal, so "it's"
		/// becomes "it''s". Appending "" turns null into an empty string before Replace runs.
		/// </summary>
		private static string SqlTextLiteral(string value)
		{
			return (value + "").Replace("'", "''");
		}
	
		#region Instance Fields
		/// <summary>
		/// These private fields back the navigation properties. Each is filled by the first lookup
		/// that finds a row and is never reset.
		/// </summary>
		private Noncorporate _noncorporateReportedBy;
		private Customer _customerCustomerAffectedFK;
		private IssueCategory _issueCategoryIssueCategoryFK;
		private Support _supportParentFK;
		private Priority _priorityPriorityFK;
		private ChatGroup _chatGroupChatGroupFK;
		private Noncorporate _noncorporateReviewedByFK;
		private Noncorporate _noncorporateConfirmedBy;
		private Project _projectProjectFK;
		private AddressLocation _addressLocationAddressLocationFK;
		private Department _departmentClientFK;
		private BillDetails _billDetailsBillDetailsFK;
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? AddressLocationFK { get; set; }
		/// <summary>
		/// Nullable foreign keys like this one count as unset only when they have no value; unlike
		/// ReportedBy, zero would still be looked up.
		/// </summary>
		public int? BillDetailsFK { get; set; }
		public int? ChatGroupFK { get; set; }
		public int? ClientFK { get; set; }
		public int? ConfirmedBy { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CustomerAffectedFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public DateTime? DateResolved { get; set; }
		public DateTime? DateReviewed { get; set; }
		/// <summary>
		/// Primary key. ToStringUrlParameters treats values below 1 as empty, and both child
		/// queries filter on it.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Non-nullable, so 0 means no category, both in the navigation getter and in the parameter
		/// string.
		/// </summary>
		public int IssueCategoryFK { get; set; }
		public string IssueDetails { get; set; }
		public string IssueSummary { get; set; }
		public int? ParentFK { get; set; }
		public int? PriorityFK { get; set; }
		public int? ProjectFK { get; set; }
		/// <summary>
		/// Non-nullable reporter id; values below 1 are left out of the parameter string.
		/// </summary>
		public int ReportedBy { get; set; }
		public int? ReviewedByFK { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written to the parameter string, even when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
