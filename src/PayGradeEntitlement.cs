using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Diagnostics;
namespace ErpWeb.Services.Models {
	[Table("tbPayGradeEntitlement",Schema="dbo")]
	public partial class PayGradeEntitlement {
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private int _EntryID_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private int _PayGradeFK_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private int _PayEntitlementFK_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private int _FrequencyFK_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private int _Limit_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _LimitBasis_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _Notes_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _CreatedBy_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<DateTime> _CreatedOn_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _UpdatedBy_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<DateTime> _UpdatedOn_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private bool _IsDeleted_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private long _SysRowVersion_;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _SysRef_;
		private static string _WithNoLock = "";
		public string _ModelName { get { return "PayGradeEntitlement"; } } 
		public string _TableName { get { return "tbPayGradeEntitlement"; } } 
		public string _SelectSQL { get { return "SELECT [dbo].[tbPayGradeEntitlement].* FROM [dbo].[tbPayGradeEntitlement]"; } } 
		public override string ToString() {
 			return ToStringUrlParameters (withParents:false).Replace ("{&q;","\"").Replace ("{&a;","?").Replace("&", ""); 
		}
		public string ToStringJson(bool withParents = true) {
 			return ToStringUrlParameters (withParents).Replace("{&q;", "\"").Replace("{&a;", "?").Replace("{&b;", "{").Replace("{&c;", "}").Replace ("?&","");
		} 
		public string ToStringUrlParameters(bool withParents = false) {
			return	"?" +
				(EntryID < 1 ? "&EntryID=null" : "&EntryID=" +  EntryID.ToString() + "&") +
				(PayGradeFK < 1 ? "" :  (withParents  ? "&PayGradeFK=" +
				PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&" :
				"&PayGradeFK=" + PayGradeFK.ToString() + "&") ) + 
				(PayEntitlementFK < 1 ? "" :  (withParents  ? "&PayEntitlementFK=" +
				PayEntitlementPayEntitlementFK.ToStringUrlParameters(withParents) + "&" :
				"&PayEntitlementFK=" + PayEntitlementFK.ToString() + "&") ) + 
				(FrequencyFK < 1 ? "" :  (withParents  ? "&FrequencyFK=" +
				FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&" :
				"&FrequencyFK=" + FrequencyFK.ToString() + "&") ) + 
				(Limit < 1 ? "&Limit=null" : "&Limit=" +  Limit.ToString() + "&") +
				(string.IsNullOrEmpty(LimitBasis) ? "&LimitBasis=null" : "&LimitBasis=" + LimitBasis + "&") +
				(string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + "&") +
				(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy + "&") +
				(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn + "&") +
				(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy + "&") +
				(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn + "&") +
				"&IsDeleted=" + IsDeleted + "&" + 
				"&SysRowVersion=" + SysRowVersion + "&" +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "&") +
			"?";
		}
		public string ToStringUrl() {
 			return ToStringUrlParameters (withParents:false).Replace("?","").Replace("?","").Replace("&", ""); 
		}
		// ToMany Table PayGradeEntitlementUtilised
		public virtual async Task<ICollection<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilisedPayGradeEntitlementFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			int parentFK = EntryID ;
			if (sqlFilter != "") sqlFilter = " AND " + sqlFilter;
			return (await DTO.PayGradeEntitlementUtilised("SELECT * FROM tbPayGradeEntitlementUtilised WHERE PayGradeEntitlementFK = " + parentFK.ToString() + sqlFilter));
		}
		private PayGrade _PayGradePayGradeFK_;
		// FromMany PayGrade
		[InverseProperty(@"PayGradeEntitlementPayGradeFKs")]
		[ForeignKey(@"PayGradeFK")]
		public virtual PayGrade PayGradePayGradeFK {
			get {
				return (PayGradeFK >= 1) ?  
					_PayGradePayGradeFK_ ?? 
					(_PayGradePayGradeFK_ = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + PayGradeFK.ToString()).FirstOrDefault()) : null;
			} // get {...}
		} 
		private PayEntitlement _PayEntitlementPayEntitlementFK_;
		// FromMany PayEntitlement
		[InverseProperty(@"PayGradeEntitlementPayEntitlementFKs")]
		[ForeignKey(@"PayEntitlementFK")]
		public virtual PayEntitlement PayEntitlementPayEntitlementFK {
			get {
				return (PayEntitlementFK >= 1) ?  
					_PayEntitlementPayEntitlementFK_ ?? 
					(_PayEntitlementPayEntitlementFK_ = DTO.PayEntitlement_X("SELECT * FROM tbPayEntitlement WHERE EntryID = " + PayEntitlementFK.ToString()).FirstOrDefault()) : null;
			} // get {...}
		} 
		private Frequency _FrequencyFrequencyFK_;
		// FromMany Frequency
		[InverseProperty(@"PayGradeEntitlementFrequencyFKs")]
		[ForeignKey(@"FrequencyFK")]
		public virtual Frequency FrequencyFrequencyFK {
			get {
				return (FrequencyFK >= 1) ?  
					_FrequencyFrequencyFK_ ?? 
					(_FrequencyFrequencyFK_ = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault()) : null;
			} // get {...}
		} 
		static public string   ALL(string search = "",int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + " 'PayGradeEntitlement_X','{&quot;sessionUserID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" + 
					',&quot;sessionID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0") + @" + 
					',&quot;searchwords&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(search) + @" + 
					',&quot;pageNo&quot;:' + " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @" + 
					',&quot;pageSize&quot;:' + " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public string   RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " 'PayGradeEntitlement_X','{&quot;sessionUserID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" + 
				 ',&quot;sessionID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0") + @" + 
				',&quot;searchwords&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(search) + @" + 
				',&quot;first&quot;:' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public string   RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " 'PayGradeEntitlement_X','{&quot;sessionUserID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" + 
				',&quot;sessionID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0") + @" + 
				',&quot;searchwords&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(search) + @" + 
				',&quot;last&quot;:' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public string   RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " 'PayGradeEntitlement_X','{&quot;sessionUserID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" + 
				',&quot;sessionID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0") + @" + 
				',&quot;searchwords&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(search) + @" + 
				',&quot;previous&quot;:' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		static public string   RowNext(int id, string search = "") {			
			return "EXEC " + SysDataSP + " 'PayGradeEntitlement_X','{&quot;sessionUserID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" + 
				',&quot;sessionID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0") + @" + 
				',&quot;searchwords&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(search) + @" + 
				',&quot;next&quot;:' + " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public int FrequencyFK { get; set; }
		public bool IsDeleted { get; set; }
		public int Limit { get; set; }
		public string LimitBasis { get; set; }
		public string Notes { get; set; }
		public int PayEntitlementFK { get; set; }
		public int PayGradeFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	public partial class PayGradeEntitlement_Search {
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _EntryID_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _EntryID_2;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _PayGradeFK_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _PayGradeFK_2;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _PayEntitlementFK_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _PayEntitlementFK_2;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _FrequencyFK_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _FrequencyFK_2;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _Limit_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private Nullable<int> _Limit_2;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _LimitBasis_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _LimitBasis_2;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _Notes_1;
		[DebuggerBrowsableAttribute  (DebuggerBrowsableState.Never)] private string _Notes_2;

		string _WithNoLock = "";
		public string _ModelName { get { return "PayGradeEntitlement"; } } 

		#if REPEAT // built in PayGradeEntitlement_Search.cs
		public string Search() { 
			return	"EXEC " + SysDataSP + " 'PayGradeEntitlement_X','{&quot;sessionUserID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @" + 
				',&quot;sessionID&quot;:' + " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0") + 
				(EntryID_1 == null ? "" : " + ',&quot;EntryID_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isSearch:true)) + 
				(EntryID_2 == null ? "" : " + ',&quot;EntryID_2&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isSearch:true)) + 
				(PayGradeFK_1 == null ? "" : " + ',&quot;PayGradeFK_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(PayGradeFK_1.ToString(), isSearch:true)) + 
				(PayGradeFK_2 == null ? "" : " + ',&quot;PayGradeFK_2&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(PayGradeFK_2.ToString(), isSearch:true)) + 
				(PayEntitlementFK_1 == null ? "" : " + ',&quot;PayEntitlementFK_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(PayEntitlementFK_1.ToString(), isSearch:true)) + 
				(PayEntitlementFK_2 == null ? "" : " + ',&quot;PayEntitlementFK_2&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(PayEntitlementFK_2.ToString(), isSearch:true)) + 
				(FrequencyFK_1 == null ? "" : " + ',&quot;FrequencyFK_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), isSearch:true)) + 
				(FrequencyFK_2 == null ? "" : " + ',&quot;FrequencyFK_2&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), isSearch:true)) + 
				(Limit_1 == null ? "" : " + ',&quot;Limit_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(Limit_1.ToString(), isSearch:true)) + 
				(Limit_2 == null ? "" : " + ',&quot;Limit_2&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(Limit_2.ToString(), isSearch:true)) + 
				(LimitBasis_1 == null ? "" : " + ',&quot;LimitBasis_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(LimitBasis_1, isSearch:false)) + 
				(Notes_1 == null ? "" : " + ',&quot;Notes_1&quot;:' + " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, isSearch:false)); 
		} 
		#endif
	}
}
