/*
 * Maps one row of dbo.tbWasteWaterDetails, a measured value that links a tbWasteWater row to a
 * tbWasteWaterCriteria row through two foreign keys. The string methods render the columns in
 * three shapes from ToStringUrlParameters. With withParents, they pull in each parent's own
 * rendering through the lazy navigation properties, which query the parent by key on first read
 * and keep the result. The static methods compose exec statements for the list and row procedures,
 * each prefixed with the static SysDataSP and the session values for UserEntryID and SessionID.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;

# pragma warning disable 1591 // Missing XML comment warning

namespace ErpWeb.Services.Models
{
	[Table("tbWasteWaterDetails",Schema="dbo")]
	public partial class WasteWaterDetails
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _WasteWaterFK ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _WasteWaterCriteriaFK ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _MeasuredValue ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _CreatedBy ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _UpdatedBy ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool _IsDeleted ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long _SysRowVersion ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _SysRef ;
		WasteWater _WasteWaterWasteWaterFK ;
		WasteWaterCriteria _WasteWaterCriteriaWasteWaterCriteriaFK ;
		private static string _tableName= "tbWasteWaterDetails" ;
		
		public string _ModelName { get {return "WasteWaterDetails";}}
		public string _TableName { get {return "tbWasteWaterDetails";}}
		public string _SelectSQL { get {return "select cast(0 as bit) _ModelSelected,X.* from dbo.tbWasteWaterDetails X where X.IsDeleted=0 ";}}
		
		public override string ToString()
		{
			// Example: EntryID 7, WasteWaterFK 0 and WasteWaterCriteriaFK 3 give
			// "EntryID7+WasteWaterCriteriaFK3+MeasuredValue..." with no WasteWaterFK pair at all.
			// The closing "&&&" of the parameter string turns into "+++".
			return ToStringUrlParameters(false).Replace("?","").Replace("&","+").Replace("=","");
		}
		
		public string ToStringJson(bool withParents=true)
		{
			// Unlike ToString, this defaults to withParents true. It therefore renders both
			// parents and can run up to two lookup queries, and it also turns double quotes into
			// single quotes.
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&","+").Replace("=","").Replace("\"","'");
		}
		
		public string ToStringUrlParameters(bool withParents=false)
		{
			// A foreign key below 1 drops its whole Name=value pair instead of printing null. With
			// withParents, the pair's value is the parent's own parameter string, leading ?
			// included. If the parent row is not found, the navigation property is null and this
			// call throws NullReferenceException. MeasuredValue below 1, including 0, prints null,
			// and the text always ends in "&&&".
			return "?"
			 + "EntryID=" + (EntryID<1?"null":EntryID.ToString())+"&"
			 + (WasteWaterFK<1?"":withParents?"WasteWaterFK="+WasteWaterWasteWaterFK.ToStringUrlParameters(withParents)+"&":"WasteWaterFK="+WasteWaterFK.ToString()+"&")
			 + (WasteWaterCriteriaFK<1?"":withParents?"WasteWaterCriteriaFK="+WasteWaterCriteriaWasteWaterCriteriaFK.ToStringUrlParameters(withParents)+"&":"WasteWaterCriteriaFK="+WasteWaterCriteriaFK.ToString()+"&")
			 + "MeasuredValue=" + (MeasuredValue<1?"null":MeasuredValue.ToString())+"&"
			 + "Notes=" + (string.IsNullOrEmpty(Notes)?"null":Notes)+"&"
			 + "CreatedBy=" + (CreatedBy==null?"null":CreatedBy.ToString())+"&"
			 + "CreatedOn=" + (CreatedOn==null?"null":CreatedOn.ToString())+"&"
			 + "UpdatedBy=" + (UpdatedBy==null?"null":UpdatedBy.ToString())+"&"
			 + "UpdatedOn=" + (UpdatedOn==null?"null":UpdatedOn.ToString())+"&"
			 + "IsDeleted=" + IsDeleted
			 + "&"
			 + "SysRowVersion=" + SysRowVersion+"&"
			 + "SysRef=" + (string.IsNullOrEmpty(SysRef)?"null":SysRef)+"&"
			 + "&&";
		}
		
		public string ToStringUrl()
		{
			// On the closing "&&&", removing "&&" first leaves a single &, which the next replace
			// removes. Nothing is left after the SysRef value.
			return ToStringUrlParameters(false).Replace("?","").Replace("&&","").Replace("&","");
		}
		
		/// <summary>
		/// Data-annotation mapping: the property is tied to the WasteWaterFK column, and the
		/// InverseProperty name points to its counterpart on the WasteWater side.
		/// </summary>
		[InverseProperty("WasteWaterDetailsWasteWaterFKs")]
		[ForeignKey("WasteWaterFK")]
		public virtual WasteWater WasteWaterWasteWaterFK
		{
			get { 
				// No query runs when the key is below 1. Otherwise, the first row DTO.WasteWater_X
				// returns for the SELECT on that EntryID is stored in the backing field, and later
				// reads reuse it without querying. A null result is not stored, so each later read
				// runs the query again until a row comes back.
				return WasteWaterFK < 1 ? null : _WasteWaterWasteWaterFK ?? (_WasteWaterWasteWaterFK = DTO.WasteWater_X("SELECT * FROM tbWasteWater WHERE EntryID = " + WasteWaterFK.ToString()).FirstOrDefault()); 
			}
		}
		
		[InverseProperty("WasteWaterDetailsWasteWaterCriteriaFKs")]
		[ForeignKey("WasteWaterCriteriaFK")]
		public virtual WasteWaterCriteria WasteWaterCriteriaWasteWaterCriteriaFK
		{
			get { 
				// Same pattern for the criteria parent. A key of 3 sends "SELECT * FROM
				// tbWasteWaterCriteria WHERE EntryID = 3" once and keeps the first result.
				return WasteWaterCriteriaFK < 1 ? null : _WasteWaterCriteriaWasteWaterCriteriaFK ?? (_WasteWaterCriteriaWasteWaterCriteriaFK = DTO.WasteWaterCriteria_X("SELECT * FROM tbWasteWaterCriteria WHERE EntryID = " + WasteWaterCriteriaFK.ToString()).FirstOrDefault()); 
			}
		}
				

		public static string ALL(string search="",int pageNo=1,int pageSize=25)
		{
			return "exec pr_WasteWaterDetailsList "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key")
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id,string search="")
		{
			return "exec pr_WasteWaterDetailsListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=3"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id,string search="")
		{
			return "exec pr_WasteWaterDetailsListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=4"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}		

		public static string RowPrevious(int id,string search="")
		{
			return "exec pr_WasteWaterDetailsListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=1"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id,string search="")
		{
			return "exec pr_WasteWaterDetailsListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=2"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}			
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int MeasuredValue { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WasteWaterCriteriaFK { get; set; }
		public int WasteWaterFK { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	} // class

} // namespace
