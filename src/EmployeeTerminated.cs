using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbEmployeeTerminated", Schema = "dbo")]
	public partial class EmployeeTerminated
	{
        #region Variables 
        public int EntryID { get; set; }
		public int EmployeeFK { get; set; }
		public DateTime DateTerminated { get; set; }
		public int TerminationTypeFK { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		private Employee _EmployeeEmployeeFK;
		private TerminationType _TerminationTypeTerminationTypeFK;

		#endregion Variables

		#region Model

#pragma warning disable 0067
		public string _ModelName { get { return "EmployeeTerminated"; } }

		public string _TableName { get { return "tbEmployeeTerminated"; } }

		public string _SelectSQL { get { return "SELECT * FROM [tbEmployeeTerminated]"; } }

#pragma warning restore 0067

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&quot;", "\"").Replace("'", "").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("'", "").Replace("&amp;", "&").Replace("\"", "\\\"").Replace("%20", " ");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "")
+ (EmployeeFK < 1 ? "" : withParents ? "&_EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "&EmployeeFK=" + EmployeeFK.ToString() + "&")
+ "&DateTerminated="+DateTerminated.ToString()+"&"
+ (TerminationTypeFK < 1 ? "" : withParents ? "&_TerminationTypeTerminationTypeFK=" + TerminationTypeTerminationTypeFK.ToStringUrlParameters(withParents) + "&" : "&TerminationTypeFK=" + TerminationTypeFK.ToString() + "&")
+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")
+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
+ "&IsDeleted="+IsDeleted.ToString()+"&"
+ "&SysRowVersion="+SysRowVersion.ToString()+"&"
+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
+ "'";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("'", "").Replace("&", "");
		}



		public virtual async Task<ICollection<EmployeeQuerySanction>> EmployeeQuerySanctionEmployeeTerminatedFKs(string sqlFilter = "")
		{
			return DTO.EmployeeQuerySanction_X("SELECT * FROM tbEmployeeQuerySanction WHERE EmployeeTerminatedFK=" + this.EntryID.ToString());

		}

		public virtual async Task<ICollection<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessingEmployeeTerminatedFKs(string sqlFilter = "")
		{
			return DTO.EmployeeTerminatedProcessing_X("SELECT * FROM tbEmployeeTerminatedProcessing WHERE EmployeeTerminatedFK=" + this.EntryID.ToString());

		}

		public virtual async Task<ICollection<EmployeeTerminatedProcessingException>> EmployeeTerminatedProcessingExceptionEmployeeTerminatedFKs(string sqlFilter = "")
		{
			return DTO.EmployeeTerminatedProcessingException_X("SELECT * FROM tbEmployeeTerminatedProcessingException WHERE EmployeeTerminatedFK=" + this.EntryID.ToString());

		}


		/// <summary>
		/// Parent Employee pointed by [tbEmployeeTerminated].([EmployeeFK]) 
		/// </summary>
		[ForeignKey("EmployeeFK")]
		[InverseProperty("EmployeeTerminatedEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK {
			 get {
          return this.EmployeeFK < 1 ? null : (_EmployeeEmployeeFK != null ? _EmployeeEmployeeFK : this._EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.EmployeeFK.ToString()).FirstOrDefault()); } }



		/// <summary>
		/// Parent TerminationType pointed by [tbEmployeeTerminated].([TerminationTypeFK]) 
		/// </summary>
		[ForeignKey("TerminationTypeFK")]
		[InverseProperty("EmployeeTerminatedTerminationTypeFKs")]
		public virtual TerminationType TerminationTypeTerminationTypeFK {
			 get {
          return this.TerminationTypeFK < 1 ? null : (_TerminationTypeTerminationTypeFK != null ? _TerminationTypeTerminationTypeFK : this._TerminationTypeTerminationTypeFK = DTO.TerminationType_X("SELECT * FROM tbTerminationType WHERE EntryID=" + this.TerminationTypeFK.ToString()).FirstOrDefault()); } }

		#endregion Model


		#region SelectSQLs

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NoRows=1, @AfterEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NoRows=1, @BeforEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PreviousToEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NextToEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion SelectSQLs

        public static string SysDataSP { get; set; }
    }

	public partial class EmployeeTerminated_Search
	{
        #region Variables search  

		#if REPEAT // built in Employee_Terminated.Search.cs
		public int? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public int? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public int? EmployeeFK_1 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public int? EmployeeFK_2 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public DateTime? DateTerminated_1 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public DateTime? DateTerminated_2 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public int? TerminationTypeFK_1 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public int? TerminationTypeFK_2 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public string Notes_1 { get; set; }
		#endif

		#if REPEAT // built in Employee_Terminated.Search.cs
		public string Notes_2 { get; set; }
		#endif

		#endregion

		public string Search()
		{
			return @"Exec " + SysDataSP + @"  @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
+ (!EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
+ (!EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
+ (!EmployeeFK_1.HasValue ? "" : @", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
+ (!EmployeeFK_2.HasValue ? "" : @", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
+ (!DateTerminated_1.HasValue ? "" : @", @DateTerminated_1=" + Utils.valNull(Utils.ToDateString(DateTerminated_1)))
+ (!DateTerminated_2.HasValue ? "" : @", @DateTerminated_2=" + Utils.valNull(Utils.ToDateString(DateTerminated_2)))
+ (!TerminationTypeFK_1.HasValue ? "" : @", @TerminationTypeFK_1=" + Utils.valNull(TerminationTypeFK_1.ToString(), true))
+ (!TerminationTypeFK_2.HasValue ? "" : @", @TerminationTypeFK_2=" + Utils.valNull(TerminationTypeFK_2.ToString(), true))
+ (Notes_1 == null ? "" : @", @Notes_1=" + Utils.valNull(Notes_1, false));
		}
	}
}
