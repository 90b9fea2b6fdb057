using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	//Entity(Model) Class Of tbSchoolFeesMain Table   
	[Table("tbSchoolFeesMain", Schema="dbo")]
	public partial class SchoolFeesMain
	{
		public SchoolFeesMain(){}		
		 private static string sysDataSP = @"spSchoolFeesMain_";				
		public string _ModelName { get { return @"SchoolFeesMain"; } }				
		public string _TableName { get { return @"tbSchoolFeesMain"; } }				
		public string _SelectSQL { get { return @"select * from vSchoolFeesMain"; } }				

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;  //pk  insert 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int schoolFK;  //fk  	 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int billItemFK;  //fk  	 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal amount;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime dateStarted;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateStopped;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool oncePerAdmission;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool oncePerYear;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool oncePerAcademicPeriod;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;  
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string sysRef;  
		private School _SchoolSchoolFK;  
		private InvoiceItem _InvoiceItemBillItemFK;  
		
		
		public override string ToString() {
			return ToStringUrlParameters(false).Replace(@"?", @"").Replace(@"&" , "&").Replace(@"""", "");
		}
		
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace(@"?", @"").Replace(@"&" , "&").Replace(@"""", @"""").Replace(@" ",  @"").Replace(@"=",  @":");
		}
		
		public string ToStringUrlParameters(bool withParents=false) {
			return @"?" +
			 (EntryID < 1 ? "" : "&entryID=" + EntryID.ToString() + @"""") +
			 (SchoolFK < 1 ? "" : withParents ? "&schoolSchoolFK=" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "" : "&schoolFK=" + SchoolFK.ToString() + @"""") +
			 (BillItemFK < 1 ? "" : withParents ? "&invoiceItemBillItemFK=" + InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + "" : "&billItemFK=" + BillItemFK.ToString() + @"""") +
			 (Amount == 0 ? "" : "&amount=" + Amount.ToString() + @"""") +
			 "&dateStarted=" + DateStarted.ToString() + @"""" +
			 (DateStopped == null ? "" : "&dateStopped=" + DateStopped.ToString() + @"""") +
			"&oncePerAdmission=" + OncePerAdmission.ToString() + @"""" +
			"&oncePerYear=" + OncePerYear.ToString() + @"""" +
			"&oncePerAcademicPeriod=" + OncePerAcademicPeriod.ToString() + @"""" +
			 (CreatedBy == null ? "" : "&createdBy=" + CreatedBy.ToString() + @"""") +
			 (CreatedOn == null ? "" : "&createdOn=" + CreatedOn.ToString() + @"""") +
			 (UpdatedBy == null ? "" : "&updatedBy=" + UpdatedBy.ToString() + @"""") +
			 (UpdatedOn == null ? "" : "&updatedOn=" + UpdatedOn.ToString() + @"""") +
			"&isDeleted=" + IsDeleted.ToString() + @"""" +
			"&sysRowVersion=" + SysRowVersion.ToString() + @"""" +
			 (string.IsNullOrEmpty(SysRef) ? "" : "&sysRef=" + SysRef + @"""") +
			@"""";
		}
		
		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace(@"?", @"").Replace(@"""", "").Replace(@"&" , "");
		}
		
		
		/// <summary>
		/// Entity(table) relationship
		/// schoolSchoolFK have [schoolFK] Pointer  To parent School ([entryID])
		/// </summary>
		[InverseProperty("SchoolFeesMainSchoolFKs")]
		[ForeignKey("SchoolFK")]
		public virtual School SchoolSchoolFK { //fk, i am " children", have parent pointer
			get { if (SchoolFK < 1) return null;
				if (_SchoolSchoolFK == null) {
					_SchoolSchoolFK = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID = " + SchoolFK.ToString()).FirstOrDefault();
				}
				return _SchoolSchoolFK; } //pointer
		}
		
			
		/// <summary>
		/// Entity(table) relationship
		/// invoiceItemBillItemFK have [billItemFK] Pointer  To parent InvoiceItem ([entryID])
		/// </summary>
		[InverseProperty("SchoolFeesMainBillItemFKs")]
		[ForeignKey("BillItemFK")]
		public virtual InvoiceItem InvoiceItemBillItemFK { //fk, i am " children", have parent pointer
			get { if (BillItemFK < 1) return null;
				if (_InvoiceItemBillItemFK == null) {
					_InvoiceItemBillItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + BillItemFK.ToString()).FirstOrDefault();
				}
				return _InvoiceItemBillItemFK; } //pointer
		}
		
	
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "  exec " + SysDataSP + @"GET  @webUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",  @webSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @search=" + Utils.valNull(search) + @",  @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",  @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "  exec " + SysDataSP + @"GET  @webUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",  @webSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @search=" + Utils.valNull(search) + @",  @first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "  exec " + SysDataSP + @"GET  @webUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",  @webSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @search=" + Utils.valNull(search) + @",  @last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "  exec " + SysDataSP + @"GET  @webUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",  @webSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @search=" + Utils.valNull(search) + @",  @previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "  exec " + SysDataSP + @"GET  @webUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",  @webSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @search=" + Utils.valNull(search) + @",  @next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public decimal Amount { get; set; }
		public int BillItemFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime DateStarted { get; set; }
		public DateTime? DateStopped { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool OncePerAcademicPeriod { get; set; }
		public bool OncePerAdmission { get; set; }
		public bool OncePerYear { get; set; }
		public int SchoolFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	public partial class SchoolFeesMain_Search {
		public SchoolFeesMain_Search(){}	
		private string sysDataSP = @"spSchoolFeesMain_";				

		#if REPEAT // built in SchoolFeesMain_Search.cs
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		#endif

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? schoolFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? schoolFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? billItemFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? billItemFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? amount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? amount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateStarted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateStarted_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateStopped_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? dateStopped_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? oncePerAdmission_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? oncePerYear_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? oncePerAcademicPeriod_1;
		
		public string Search() {
			return "  exec " + SysDataSP + @"GET  @webUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",  @webSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : "  , @entryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
				(EntryID_2 == null ? "" : "  , @entryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
				(SchoolFK_1 == null ? "" : "  , @schoolFK_1=" + Utils.valNull(SchoolFK_1.ToString(), true)) + 
				(SchoolFK_2 == null ? "" : "  , @schoolFK_2=" + Utils.valNull(SchoolFK_2.ToString(), true)) + 
				(BillItemFK_1 == null ? "" : "  , @billItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true)) + 
				(BillItemFK_2 == null ? "" : "  , @billItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true)) + 
				(Amount_1 == null ? "" : "  , @amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(Amount_2 == null ? "" : "  , @amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(DateStarted_1 == null ? "" : "  , @dateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) + 
				(DateStarted_2 == null ? "" : "  , @dateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) + 
				(DateStopped_1 == null ? "" : "  , @dateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) + 
				(DateStopped_2 == null ? "" : "  , @dateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) + 
				(OncePerAdmission_1 == null ? "" : "  , @oncePerAdmission_1=" + Utils.valNull(OncePerAdmission_1.ToString(), true)) + 
				(OncePerYear_1 == null ? "" : "  , @oncePerYear_1=" + Utils.valNull(OncePerYear_1.ToString(), true)) + 
				(OncePerAcademicPeriod_1 == null ? "" : "  , @oncePerAcademicPeriod_1=" + Utils.valNull(OncePerAcademicPeriod_1.ToString(), true)) + 
			"";
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? oncePerAdmission_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? oncePerYear_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? oncePerAcademicPeriod_2;
	}
}
