using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using Microsoft.SqlServer.Server;

namespace ErpWeb.Services.Models
{
	#region TaxAuditProcessing
	[Table(name: "tbTaxAuditProcessing", Schema = "dbo")]
	public partial class TaxAuditProcessing 
	{
	
	#region Class Methods
		public string _ModelName { get { return "TaxAuditProcessing"; } }
		public string _TableName { get { return "tbTaxAuditProcessing"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbTaxAuditProcessing"; } }
		public override string ToString(){ return ToStringUrlParameters().Replace("?EntryID=0", "?EntryID=").Replace("&ParentFK=0", "&ParentFK=").Replace(" ", "");	}
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?EntryID=0", "?EntryID=").Replace("&ParentFK=0", "&ParentFK=").Replace("'", "&#39;").Replace(@"""", "&quot;").Replace(@"\n", " "); }
		public string ToStringUrlParameters(bool withParents = false) { return "" + "?EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "") + (TaxAuditFK < 1 ? "" : withParents ? "&TaxAuditFK.EntryID=" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) +"" : "&TaxAuditFK=" + TaxAuditFK.ToString() + "") + (TaxAuditProcessingActionFK < 1 ? "" : withParents ? "&TaxAuditProcessingActionFK.EntryID=" + TaxAuditProcessingActionTaxAuditProcessingActionFK.ToStringUrlParameters(withParents) +"" : "&TaxAuditProcessingActionFK=" + TaxAuditProcessingActionFK.ToString() + "") + (ActionBy < 1 ? "" : withParents ? "&ActionBy.EntryID=" + EmployeeActionBy.ToStringUrlParameters(withParents) +"" : "&ActionBy=" + ActionBy.ToString() + "") + "&DateStarted=" + DateStarted.ToString() + "" + (!DateCompleted.HasValue ? "&DateCompleted" : "&DateCompleted=" + DateCompleted.ToString() + "") + (string.IsNullOrEmpty(Notes) ? "&Notes" : "&Notes=" + Notes + "") + (!CreatedBy.HasValue ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString() + "") + (!CreatedOn.HasValue ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString() + "") + (!UpdatedBy.HasValue ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + (!UpdatedOn.HasValue ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + "&IsDeleted=" + IsDeleted.ToString() + "" + "&SysRowVersion=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ? "&SysRef" : "&SysRef=" + SysRef + "") + "";					  }
		public string ToStringUrl() { return ToStringUrlParameters().Replace(" ", "").Replace("''", "").Replace("\"\"", ""); }
	#endregion
		#region Default Property Values
		public int EntryID { get; set; }
		public int TaxAuditFK { get; set; }
		public int TaxAuditProcessingActionFK { get; set; }
		public int ActionBy { get; set; }
		public System.DateTime DateStarted { get; set; }
		public System.DateTime? DateCompleted { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public System.DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public System.DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endregion
		#region Properties
		
		public virtual async Task<System.Collections.Generic.ICollection<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessmentTaxAuditProcessingFKs(string sqlFilter="") { return DTO.TaxAuditProcessingAssessment(await MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxAuditProcessingAssessment] WHERE [TaxAuditProcessingFK] = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));}
			private TaxAudit _taxAuditTaxAuditFK;
		[InverseProperty("TaxAuditProcessingTaxAuditFKs")]
		[ForeignKey("TaxAuditFK")]
		public virtual TaxAudit TaxAuditTaxAuditFK {get {return TaxAuditFK < 1 ? null : _taxAuditTaxAuditFK = _taxAuditTaxAuditFK ?? DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID=" + TaxAuditFK.ToString()).FirstOrDefault();}}
			
		private TaxAuditProcessingAction _taxAuditProcessingActionFK;
		[InverseProperty("TaxAuditProcessingTaxAuditProcessingActionFKs")]
		[ForeignKey("TaxAuditProcessingActionFK")]
		public virtual TaxAuditProcessingAction TaxAuditProcessingActionTaxAuditProcessingActionFK {get {return TaxAuditProcessingActionFK < 1 ? null : _taxAuditProcessingActionFK = _taxAuditProcessingActionFK ?? DTO.TaxAuditProcessingAction_X("SELECT * FROM tbTaxAuditProcessingAction WHERE EntryID=" + TaxAuditProcessingActionFK.ToString()).FirstOrDefault();}}
			
		private Employee _employeeActionBy;
		[InverseProperty("TaxAuditProcessingActionBys")]
		[ForeignKey("ActionBy")]
		public virtual Employee EmployeeActionBy {get {return ActionBy < 1 ? null : _employeeActionBy = _employeeActionBy ?? DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault();}}
			
		#endregion
		#region Services
		private static string _defaultSelectSQL = "SELECT * FROM tbTaxAuditProcessing WHERE IsDeleted = 0 ";
		public static string ALL(string search="",int pageNo=1,int pageSize=25) { return "EXEC [dbo].[" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
		public static string RowFirst(int id,string search="") { return "EXEC [dbo].[" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 1, 1, '', " + id.ToString(CultureInfo.InvariantCulture); }
		public static string RowLast(int id,string search="") { return "EXEC [dbo].[" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 2, 1, '', " + id.ToString(CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id,string search="") { return "EXEC [dbo].[" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 3, 1, '', " + id.ToString(CultureInfo.InvariantCulture); }
		public static string RowNext(int id,string search="") { return "EXEC [dbo].[" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 4, 1, '', " + id.ToString(CultureInfo.InvariantCulture); }
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	#endregion
	#region TaxAuditProcessing_Search
public partial class TaxAuditProcessing_Search
	{
		#region Properties Search First
		public int? EntryID_1
		{
			get;set;
		}
		public int? EntryID_2
		{
			get;set;
		}
		public int? TaxAuditFK_1
		{
			get;set;
		}
		public int? TaxAuditFK_2
		{
			get;set;
		}
		public int? TaxAuditProcessingActionFK_1
		{
			get;set;
		}
		public int? TaxAuditProcessingActionFK_2
		{
			get;set;
		}
		public int? ActionBy_1
		{
			get;set;
		}
		public int? ActionBy_2
		{
			get;set;
		}
		public System.DateTime? DateStarted_1
		{
			get;set;
		}
		#if REPEAT // built in TaxAuditProcessing_Search.cs
		public System.DateTime? DateStarted_2
		{
			get;set;
		}
		#endif
		public System.DateTime? DateCompleted_1
		{
			get;set;
		}
		#if REPEAT // built in TaxAuditProcessing_Search.cs
		public System.DateTime? DateCompleted_2
		{
			get;set;
		}
		#endif
		public string Notes_1
		{
			get;set;
		}
		public string Notes_2
		{
			get;set;
		}

		#endregion
		private string _defaultSelectSQL = "SELECT * FROM tbTaxAuditProcessing WHERE IsDeleted = 0 ";
		#if REPEAT // built in TaxAuditProcessing_Search.cs
		public string Search()
		{
			string SearchQuery = "" + "EXEC [dbo].[" + SysDataSP + "] '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
			+(EntryID_1.HasValue ? "@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) : "")
			+(!EntryID_2.HasValue ? "" : "&@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
			+(!TaxAuditFK_1.HasValue ? "" : "&@TaxAuditFK_1=" + Utils.valNull(TaxAuditFK_1.ToString(),true))
			+(!TaxAuditFK_2.HasValue ? "" : "&@TaxAuditFK_2=" + Utils.valNull(TaxAuditFK_2.ToString(),true))
			+(!TaxAuditProcessingActionFK_1.HasValue ? "" : "&@TaxAuditProcessingActionFK_1=" + Utils.valNull(TaxAuditProcessingActionFK_1.ToString(),true))
			+(!TaxAuditProcessingActionFK_2.HasValue ? "" : "&@TaxAuditProcessingActionFK_2=" + Utils.valNull(TaxAuditProcessingActionFK_2.ToString(),true))
			+(!ActionBy_1.HasValue ? "" : "&@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(),true))
			+(!ActionBy_2.HasValue ? "" : "&@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(),true))
			+(!DateStarted_1.HasValue ? "" : "&@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
			+(!DateStarted_2.HasValue ? "" : "&@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
			+(!DateCompleted_1.HasValue ? "" : "&@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
			+(!DateCompleted_2.HasValue ? "" : "&@DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
			+(Notes_1 == null ? "" : "&@Notes_1=" + Utils.valNull(Notes_1));
			return SearchQuery;
		}
		#endif
	}
	#endregion
}
