using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models{
	#if REPEAT // built in PensionPayment.Mapped.cs
	[Table("tbPensionPayment", Schema = "dbo")]
	#endif
	public partial class PensionPayment {
		#if REPEAT // built in PensionPayment.Mapped.cs
		public string _ModelName { get { return "PensionPayment"; } }
		public string _TableName { get { return "tbPensionPayment"; } }
		public string _SelectSQL { get { return _sql_select; } }
		#endif
		private static string _sql_select = "SELECT [EntryID],[PensionerFK],[pYear],[pMonth],[DueDate],[PaidDate],[PaymentRef],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysUser],[SysDate],[SysRowVersion],[SysRef] FROM [tbPensionPayment]";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32 _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32 _PensionerFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int16 _pYear;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Byte _pMonth;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.DateTime _DueDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.DateTime? _PaidDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.String _PaymentRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private global::System.String _SysRef;
		#if REPEAT // built in PensionPayment.Mapped.cs
		public override string ToString() {return ToStringUrlParameters(withParents: false).Replace("%2f", "/").Replace("%3d", "=").Replace("#", ""); }
		public string ToStringJson(Boolean withParents=true) { return ToStringUrlParameters(withParents: withParents).Replace("%2f", "/").Replace("%3d", "=").Replace("{", "%7b").Replace("}", "%7d").Replace("\"", "%22"); }
		public string ToStringUrlParameters(Boolean withParents = false) {
			return "#" + (EntryID < 1 ? "" : "entryID=" + EntryID + "#") + (PensionerFK < 1 ? "" : withParents ? "PensionerFK=" + PensionerPensionerFK.ToStringUrlParameters(withParents) + "#" : "PensionerFK=" + PensionerFK + "#") + (pYear < 1 ? "pYear=#" : "pYear=" + pYear + "#") + (pMonth < 1 ? "pMonth=#" : "pMonth=" + pMonth + "#") + "DueDate=" + DueDate + "#" + (PaidDate == null ? "paidDate=#" : "paidDate=" + PaidDate + "#") + (String.IsNullOrEmpty(PaymentRef) ? "paymentRef=#" : "paymentRef=" + PaymentRef + "#") + (CreatedBy == null ? "createdBy=#" : "createdBy=" + CreatedBy + "#") + (CreatedOn == null ? "createdOn=#" : "createdOn=" + CreatedOn + "#") + (UpdatedBy == null ? "updatedBy=#" : "updatedBy=" + UpdatedBy + "#") + (UpdatedOn == null ? "updatedOn=#" : "updatedOn=" + UpdatedOn + "#") + "isDeleted=" + IsDeleted + "#sysRowVersion=" + SysRowVersion + "#" + (String.IsNullOrEmpty(SysRef) ? "sysRef=#" : "sysRef=" + SysRef + "#") + "";
		}
		public string ToStringUrl() { return ToStringUrlParameters(withParents: false).Replace("#", "").Replace("#", ""); }
		private Pensioner _PensionerPensionerFK;
		[ForeignKey("PensionerFK"), InverseProperty("PensionPaymentPensionerFKs")]
		public virtual Pensioner PensionerPensionerFK { get { return PensionerFK < 1 ? null : _PensionerPensionerFK ?? (_PensionerPensionerFK = DTO.Pensioner_X($" AND Pensioner.EntryID = " + (PensionerFK)).FirstOrDefault()); } }
		#endif

		#if REPEAT // built in PensionPayment.Mapped.cs
		public static string ALL(string search = "", int pageNo=1, int pageSize=25){ return "SELECT * FROM " + SysDataSP +"UI_PensionPayments WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [Block] OFFSET FORMAT((("+pageNo.ToString(CultureInfo.InvariantCulture)+" - 1) * "+pageSize.ToString(CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_PensionPayments WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] ASC OFFSET "+id.ToString(CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_PensionPayments WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] OFFSET "+id.ToString(CultureInfo.InvariantCulture);}
		public static string RowPrevious(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_PensionPayments WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] ASC OFFSET "+id.ToString(CultureInfo.InvariantCulture);}
		public static string RowNext(int id, string search = ""){ return "SELECT * FROM " + SysDataSP +"UI_PensionPayments WHERE SysUser = "+Utils.GetSessionValue(Sessions.UserEntryID)+" AND SysDate = "+Utils.GetSessionValue(Sessions.SessionID)+" AND [TableName] = "+Utils.valNull(search)+" ORDER BY [EntryID] ASC OFFSET "+id.ToString(CultureInfo.InvariantCulture); }
		#endif
	}
}
