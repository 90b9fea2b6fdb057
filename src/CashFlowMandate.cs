using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Globalization;
using Microsoft.SqlServer.Server;


namespace ErpWeb.Services.Models
{
	// CashFlowMandate

	#if REPEAT // built in CashFlowMandate.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbCashFlowMandate", Schema = "dbo")]
	#endif
	public partial class CashFlowMandate
	{

		#if REPEAT // built in CashFlowMandate.Mapped.cs
		static string _SysDataSP = "spSysBase";
		#endif
		public string _ModelName
		{
			get
			{
				return "CashFlowMandate";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbCashFlowMandate";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM [dbo].[tbCashFlowMandate]";
			}
		}


		
		/* fields ------------------------------------------------------ */

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CashFlowFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CustomerMandateFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateConfirmed;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _RequestedAmount;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;


		/* end of fields ----------------------------------------------- */
		#if REPEAT // built in CashFlowMandate.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
		}
		#endif

		#if REPEAT // built in CashFlowMandate.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"", "").Replace("'", "").Replace("\r", "\\r");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			// for urls that should not contain nulls
			return "{" + 
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",") +
                (CashFlowFK < 1 ? "" : withParents ? "\"CashFlowCashFlowFK\":" + CashFlowCashFlowFK.ToStringUrlParameters(withParents) + "," : "\"CashFlowFK\":" + CashFlowFK.ToString() + ",") +
                (CustomerMandateFK < 1 ? "" : withParents ? "\"CustomerMandateCustomerMandateFK\":" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "," : "\"CustomerMandateFK\":" + CustomerMandateFK.ToString() + ",") +
				"\"DateConfirmed\":" + DateConfirmed.ToString() + "" +
				(RequestedAmount == 0 ? "" : ",\"RequestedAmount\":" + RequestedAmount.ToString() + "") +
				(!CreatedBy.HasValue ? "" : ",\"CreatedBy\":" + CreatedBy.ToString() + "") +
				(!CreatedOn.HasValue ? "" : ",\"CreatedOn\":" + CreatedOn.ToString() + "") +
				(!UpdatedBy.HasValue ? "" : ",\"UpdatedBy\":" + UpdatedBy.ToString() + "") +
				(!UpdatedOn.HasValue ? "" : ",\"UpdatedOn\":" + UpdatedOn.ToString() + "") +
				",\"IsDeleted\":" + IsDeleted.ToString().ToLower() +
				",\"SysRowVersion\":" + SysRowVersion.ToString() + "" +
				(string.IsNullOrEmpty(SysRef) ? "" : ",\"SysRef\":\"" + SysRef + "\"") +
				"}";
		}

		public string ToStringUrl()
		{
			// for urls that should not contain nulls
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
		}

		/* Referenced By  ------------------------------------------------------ */
		#if REPEAT // built in CashFlowMandate.Mapped.cs
		public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalCashFlowMandateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.CustomerMandateApproval_X("SELECT * FROM tbCustomerMandateApproval WHERE CashFlowMandateFK = " + EntryID.ToString() + (sqlFilter == "" ? "" : " AND " + sqlFilter));
		}
		#endif



		/* references ------------------------------------------------------ */
		#if REPEAT // built in CashFlowMandate.Mapped.cs
		[ForeignKey("CashFlowFK")]
		[InverseProperty("CashFlowMandateCashFlowFKs")]

		public virtual CashFlow CashFlowCashFlowFK
		{
			get
			{
				return CashFlowFK < 1 ? null : _CashFlowCashFlowFK ?? (_CashFlowCashFlowFK = DTO.CashFlow_X("SELECT * FROM tbCashFlow WHERE EntryID = " + CashFlowFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		private CashFlow _CashFlowCashFlowFK;


		#if REPEAT // built in CashFlowMandate.Mapped.cs
		[ForeignKey("CustomerMandateFK")]

		[InverseProperty("CashFlowMandateCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				return CustomerMandateFK < 1 ? null : _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		private CustomerMandate _CustomerMandateCustomerMandateFK;


		/* for paging and searching ------------------------------------------------------ */

		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + @"_Data @Method=
				'CashFlowMandate_X',@TableName='CashFlowMandate',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",@Search=N" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @"_Data @Method=
				'CashFlowMandate_X1',@TableName='CashFlowMandate',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",@Search=N" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @"_Data @Method=
				'CashFlowMandate_Xn',@TableName='CashFlowMandate',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",@Search=N" + Utils.valNull(search) + ",@count=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @"_Data @Method=
				'CashFlowMandate_Xp',@TableName='CashFlowMandate',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",@Search=N" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + @"_Data @Method=
				'CashFlowMandate_Xn',@TableName='CashFlowMandate',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",@Search=N" + Utils.valNull(search) + ",@id=" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
