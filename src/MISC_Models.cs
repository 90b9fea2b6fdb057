using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbApprovalType", Schema = "dbo")]
	public partial class ApprovalType
	{
		private static string sysDataSP = "SysData.dbo.";

		public string _ModelName
		{
			get { return "ApprovalType"; }
		}

		public string _TableName
		{
			get { return "tbApprovalType"; }
		}

		public string _SelectSQL
		{
			get { return "{{TABLENAME}}: dbo.tbApprovalType"; }
		}


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "#")
				.Replace("=", "--")
				.Replace("--null", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "#")
				.Replace("=", "--")
				.Replace("--False", ":false")
				.Replace("--True", ":true")
				.Replace("--undefined", ":undefined");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			       + $"entryID={(EntryID < 1 ? "null" : $"{EntryID}")}&"
			       + $"approvalTypeName={(String.IsNullOrEmpty(ApprovalTypeName) ? "null" : $"{ApprovalTypeName}")}&"
			       + $"createdBy={(!CreatedBy.HasValue ? "null" : $"{CreatedBy}")}&"
			       + $"createdOn={(!CreatedOn.HasValue ? "null" : $"{CreatedOn}")}&"
			       + $"updatedBy={(!UpdatedBy.HasValue ? "null" : $"{UpdatedBy}")}&"
			       + $"updatedOn={(!UpdatedOn.HasValue ? "null" : $"{UpdatedOn}")}&"
			       + $"IsDeleted={IsDeleted}&"
			       + $"sysRowVersion={SysRowVersion}&"
				;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}




		#region DTO Static methods


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return
				$"EXEC {sysDataSP}APPROVALTYPE_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @pageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}


		public static string RowFirst(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALTYPE_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowID = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALTYPE_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowID = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALTYPE_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowIDref = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALTYPE_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowIDref = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string ApprovalTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ApprovalType_Search
	{
		public ApprovalType_Search()
		{
		}


		private string sysDataSP = "SysData.dbo.";

		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}



		public string Search()
		{
			return
				$"EXEC {SysDataSP}APPROVALTYPE_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}'"
				+ (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.ApprovalTypeName_1 == null ? "" : ", @ApprovalTypeName_1 = " + Utils.valNull(this.ApprovalTypeName_1, false))

				;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string ApprovalTypeName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
	}


	#if REPEAT // built in Approvals.cs
	[Table("tbApprovals", Schema = "dbo")]
	#endif
	public partial class Approvals
	{
		private static string sysDataSP = "SysData.dbo.";

		public string _ModelName
		{
			get { return "Approvals"; }
		}

		public string _TableName
		{
			get { return "tbApprovals"; }
		}

		public string _SelectSQL
		{
			get { return "{{TABLENAME}}: tbApprovals"; }
		}


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", "#")
				.Replace("=", "--")
				.Replace("--null", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", "#")
				.Replace("=", "--")
				.Replace("--False", ":false")
				.Replace("--True", ":true")
				.Replace("--undefined", ":undefined");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			       + $"entryID={(EntryID >= 1 ? $"{EntryID}&" : "null&")}"
			       + $"baseTable={(String.IsNullOrEmpty(BaseTable) ? "null" : $"{BaseTable}")}&"
			       + $"requestNotes={(String.IsNullOrEmpty(RequestNotes) ? "null" : $"{RequestNotes}")}&"
			       + $"requestSQL={(String.IsNullOrEmpty(RequestSQL) ? "null" : $"{RequestSQL}")}&"
                   + $"{(!RequestedBy.HasValue ? "" : withParents == false
                   ? $"requestedBy={RequestedBy}&"
                   : $"userDataRequestedBy={UserDataRequestedBy.ToStringUrlParameters(withParents)}#")}"
                   + $"{(!ApprovedBy.HasValue ? "" : withParents == false 
				   ? $"approvedBy={ApprovedBy}&"
				   : $"userDataApprovedBy={UserDataApprovedBy.ToStringUrlParameters(withParents)}#")}"
			       + $"approvedOn={(!ApprovedOn.HasValue ? "null" : $"{ApprovedOn}")}&"
			       + $"createdBy={(!CreatedBy.HasValue ? "null" : $"{CreatedBy}")}&"
			       + $"createdOn={(!CreatedOn.HasValue ? "null" : $"{CreatedOn}")}&"
			       + $"updatedBy={(!UpdatedBy.HasValue ? "null" : $"{UpdatedBy}")}&"
			       + $"updatedOn={(!UpdatedOn.HasValue ? "null" : $"{UpdatedOn}")}&"
			       + $"IsDeleted={IsDeleted}&"
			       + $"sysRowVersion={SysRowVersion}&"
                   + $"sysRef={(String.IsNullOrEmpty(SysRef) ? "null" : $"{SysRef}")}&"
                   + "{";
		}

		#if REPEAT // built in Approvals.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endif

		#region OBJECT Child/Foreign Reference 
		// --- GENERATED SPECIFIC FOR THIS CLASS ------- BEGIN 
		private UserData UserDataRequestedByRef;
		[ForeignKey("RequestedBy")]
        [InverseProperty("ApprovalsRequestedBys")]
		public virtual UserData UserDataRequestedBy
		{
			get { return RequestedBy.HasValue ? UserDataRequestedByRef ?? (UserDataRequestedByRef = DTO.UserData_X($"SELECT * FROM tbUserData WHERE EntryID = " + RequestedBy).FirstOrDefault()) : null; }
		}


		private UserData UserDataApprovedByRef;
		[ForeignKey("ApprovedBy")]
        [InverseProperty("ApprovalsApprovedBys")]
		public virtual UserData UserDataApprovedBy
		{
			get { return ApprovedBy.HasValue ? UserDataApprovedByRef ?? (UserDataApprovedByRef = DTO.UserData_X($"SELECT * FROM tbUserData WHERE EntryID = " + ApprovedBy).FirstOrDefault()) : null; }
		}
		// --- GENERATED SPECIFIC FOR THIS CLASS ------- END 

		#endregion




		#region DTO Static methods


		#if REPEAT // built in Approvals.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return
				$"EXEC {sysDataSP}APPROVALS_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @pageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif


		#if REPEAT // built in Approvals.cs
		public static string RowFirst(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALS_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowID = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in Approvals.cs
		public static string RowLast(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALS_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowID = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in Approvals.cs
		public static string RowPrevious(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALS_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowIDref = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in Approvals.cs
		public static string RowNext(int id, string search = "")
		{
			return
				$"EXEC {sysDataSP}APPROVALS_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}', @search = {Utils.valNull(search)}, @rowIDref = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#endregion
	}

	public partial class Approvals_Search
	{
		public Approvals_Search()
		{
		}


		private string sysDataSP = "SysData.dbo.";

		#if REPEAT // built in Approvals_Search.cs
		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		#endif



		public string Search()
		{
			return
				$"EXEC {SysDataSP}APPROVALS_ALL @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "")}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "")}'"
				+ (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.BaseTable_1 == null ? "" : ", @BaseTable_1 = " + Utils.valNull(this.BaseTable_1, false))
				+ (this.RequestNotes_1 == null ? "" : ", @RequestNotes_1 = " + Utils.valNull(this.RequestNotes_1, false))
				+ (this.RequestSQL_1 == null ? "" : ", @RequestSQL_1 = " + Utils.valNull(this.RequestSQL_1, false))
				+ (!this.RequestedBy_1.HasValue ? "" : ", @RequestedBy_1 = " + Utils.valNull(this.RequestedBy_1.ToString(), true))
				+ (!this.RequestedBy_2.HasValue ? "" : ", @RequestedBy_2 = " + Utils.valNull(this.RequestedBy_2.ToString(), true))
				+ (!this.ApprovedBy_1.HasValue ? "" : ", @ApprovedBy_1 = " + Utils.valNull(this.ApprovedBy_1.ToString(), true))
				+ (!this.ApprovedBy_2.HasValue ? "" : ", @ApprovedBy_2 = " + Utils.valNull(this.ApprovedBy_2.ToString(), true))
				+ (!this.ApprovedOn_1.HasValue ? "" : ", @ApprovedOn_1 = " + Utils.valNull(Utils.ToDateString(this.ApprovedOn_1)))
				+ (!this.ApprovedOn_2.HasValue ? "" : ", @ApprovedOn_2 = " + Utils.valNull(Utils.ToDateString(this.ApprovedOn_2)))

				;
		}
	}
}
