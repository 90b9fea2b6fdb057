using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbIceCheckDate", Schema = "dbo")]
	public partial class IceCheckDate
	{
		public IceCheckDate() { }
		static string _SysDataSP = "[scmIceCheckDate]"; 
	 	public string _ModelName { get { return "IceCheckDate"; } }
	 	public string _TableName { get { return "tbIceCheckDate"; } }
	 	public string _SelectSQL { get { return "SELECT \"tbIceCheckDate\".* FROM \"scm\".\"tbIceCheckDate\" \"tbIceCheckDate\""; } }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int _IceCheckFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime _CurrentPaymentDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime _NewPaymentDate;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _Notes;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _ReviewedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _ReviewedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _ApprovedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _ApprovedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private Int64 _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private string _SysRef;
		public override string ToString() { return this.ToStringUrlParameters().Replace("SysDataSP=","@SysData=").Replace("&var=","&").Replace("?var=",""); }
		public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("SysDataSP=","@SysData=").Replace("&var=","&").Replace("&var=","@return @JSON=\',\'").Replace("?var=","SELECT '").Replace("&","','"); }
		public string ToStringUrlParameters(bool withParents = false)
		{
		return "var="
			+(EntryID<1 ? "" : "&EntryID="+EntryID.ToString()+"")
			+(IceCheckFK<1 ? "" : withParents ? "&IceCheckIceCheckFK="+this.IceCheckIceCheckFK.ToStringUrlParameters(withParents)+"" : "&IceCheckFK="+IceCheckFK.ToString()+"")
			+"&CurrentPaymentDate="+CurrentPaymentDate.ToString()
			+"&NewPaymentDate="+NewPaymentDate.ToString()+""
			+(!Notes.HasValue ? "&Notes=" : "&Notes="+Notes.ToString()+"")
			+(!ReviewedBy.HasValue ? "" : withParents ? "&NoncorporateReviewedBy="+this.NoncorporateReviewedBy.ToStringUrlParameters(withParents)+"" : "&ReviewedBy="+ReviewedBy.ToString()+"")
			+(!ReviewedOn.HasValue ? "&ReviewedOn=" : "&ReviewedOn="+ReviewedOn.ToString()+"")
			+(!ApprovedBy.HasValue ? "" : withParents ? "&NoncorporateApprovedBy="+this.NoncorporateApprovedBy.ToStringUrlParameters(withParents)+"" : "&ApprovedBy="+ApprovedBy.ToString()+"")
			+(!ApprovedOn.HasValue ? "&ApprovedOn=" : "&ApprovedOn="+ApprovedOn.ToString()+"")
			//SYS
			+(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy="+CreatedBy.ToString()+"")
			+(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn="+CreatedOn.ToString()+"")
			+(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy="+UpdatedBy.ToString()+"")
			+(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn="+UpdatedOn.ToString()+"")
			+"&IsDeleted="+IsDeleted.ToString()
			+"&SysRowVersion="+SysRowVersion.ToString()+""
			+(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef="+SysRef+"")
		+"";
		}
		public string ToStringUrl()		{ return this.ToStringUrlParameters().Replace("var=","").Replace("SysDataSP=","").Replace("?var=",""); }
        
        IceCheck _IceCheckIceCheckFK;
        [InverseProperty("IceCheckDateIceCheckFKs")]
        [ForeignKey("IceCheckFK")]
        public virtual IceCheck IceCheckIceCheckFK { get { if (IceCheckFK < 1) return null; if (this._IceCheckIceCheckFK == null) { this._IceCheckIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID="+IceCheckFK.ToString()).FirstOrDefault(); } return this._IceCheckIceCheckFK; } }
        Noncorporate _NoncorporateReviewedBy;
        [ForeignKey("ReviewedBy")]
        [InverseProperty("IceCheckDateReviewedBys")]
        public virtual Noncorporate NoncorporateReviewedBy { get { if (!ReviewedBy.HasValue) return null; if (this._NoncorporateReviewedBy == null) { this._NoncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID="+ReviewedBy.ToString()).FirstOrDefault(); } return this._NoncorporateReviewedBy; } }
        Noncorporate _NoncorporateApprovedBy;
        [ForeignKey("ApprovedBy")]
        [InverseProperty("IceCheckDateApprovedBys")]
        public virtual Noncorporate NoncorporateApprovedBy { get { if (!ApprovedBy.HasValue) return null; if (this._NoncorporateApprovedBy == null) { this._NoncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID="+ApprovedBy.ToString()).FirstOrDefault(); } return this._NoncorporateApprovedBy; } }
        			
			// S Y S T E M
			public static string SysDataSP {private get {return _SysDataSP;} set{_SysDataSP = value;}}

			public static string ALL(string search="", int pageNo=1, int pageSize=25)
			{
				return "EXEC "+SysDataSP+" @UserEntryID=" + Sessions.UserEntryID.GetSessionValue("NULL") + ",@SessionID=" + Sessions.SessionID.GetSessionValue("NULL") + ",@Search=" + search.valNull() + ",@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			
			public static string RowFirst(int id, string search = "")
			{
				return "EXEC " + SysDataSP + " @UserEntryID=" + Sessions.UserEntryID.GetSessionValue("NULL") + ",@SessionID=" + Sessions.SessionID.GetSessionValue("NULL") + ",@Search=" + search.valNull() + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			
			public static string RowLast(int id, string search = "")
			{
				return "EXEC " + SysDataSP + " @UserEntryID=" + Sessions.UserEntryID.GetSessionValue("NULL") + ",@SessionID=" + Sessions.SessionID.GetSessionValue("NULL") + ",@Search=" + search.valNull() + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			
			public static string RowPrevious(int id, string search = "")
			{
				return "EXEC " + SysDataSP + " @UserEntryID=" + Sessions.UserEntryID.GetSessionValue("NULL") + ",@SessionID=" + Sessions.SessionID.GetSessionValue("NULL") + ",@Search=" + search.valNull() + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			
			public static string RowNext(int id, string search = "")
			{
				return "EXEC " + SysDataSP + " @UserEntryID=" + Sessions.UserEntryID.GetSessionValue("NULL") + ",@SessionID=" + Sessions.SessionID.GetSessionValue("NULL") + ",@Search=" + search.valNull() + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		public decimal AmountPaid { get; set; }
		public int? ApprovedBy { get { return _ApprovedBy; } set { _ApprovedBy = value; } }
		public DateTime? ApprovedOn { get { return _ApprovedOn; } set { _ApprovedOn = value; } }
		public decimal? AssessmentAmount { get; set; }
		public int? AssessmentCurrencyFK { get; set; }
		public int? AssessmentLocationFK { get; set; }
		public string AssessmentReference { get; set; }
		public int? BeneficiaryTaxID { get; set; }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime CurrentPaymentDate { get { return _CurrentPaymentDate; } set { _CurrentPaymentDate = value; } }
		public DateTime? EmailSentDate { get; set; }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		// Read by BusinessLogic.IcePaymentEscrow-IceCheckDate.cs; not columns of this table
		public string PaymentBeneficiary { get; set; }
		public string PaymentTo { get; set; }
		public DateTime? AssessmentPeriodStart { get; set; }
		public DateTime? AssessmentPeriodEnd { get; set; }
		public int IceCheckFK { get { return _IceCheckFK; } set { _IceCheckFK = value; } }
		public int? IceCheckMandateFK { get; set; }
		public int? IceCheckPurposeFK { get; set; }
		public string IceReference { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public DateTime NewPaymentDate { get { return _NewPaymentDate; } set { _NewPaymentDate = value; } }
		public int? Notes { get { return _Notes; } set { _Notes = value; } }
		public int? PaymentCount { get; set; }
		public int? ReviewedBy { get { return _ReviewedBy; } set { _ReviewedBy = value; } }
		public DateTime? ReviewedOn { get { return _ReviewedOn; } set { _ReviewedOn = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public DateTime? TransactDate { get; set; }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public decimal? WhtContractAmount { get; set; }
		public int? WhtContractTypeFK { get; set; }
		public int? ChequeNo { get; set; }
		public decimal? WhtRatePercent { get; set; }
	}
    public partial class IceCheckDate_Search
    {
        #if REPEAT // built in IceCheckDate_Search.cs
        public IceCheckDate_Search() { }
        #endif
        string _SysDataSP = "[scmIceCheckDate]"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _IceCheckFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _IceCheckFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _CurrentPaymentDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _CurrentPaymentDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _NewPaymentDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _NewPaymentDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _Notes_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _Notes_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _ReviewedBy_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _ReviewedBy_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _ReviewedOn_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _ReviewedOn_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _ApprovedBy_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private int? _ApprovedBy_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _ApprovedOn_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 	private DateTime? _ApprovedOn_2;
        #if REPEAT // built in IceCheckDate_Search.cs
        public string Search() {
        return "EXEC "+SysDataSP
			//SYS
			+ " @UserEntryID=" + Sessions.UserEntryID.GetSessionValue("NULL") + ",@SessionID=" + Sessions.SessionID.GetSessionValue("NULL")
            +(!EntryID_1.HasValue ? "" : ",@EntryID_1="+EntryID_1.ToString().valNull(true))
            +(!EntryID_2.HasValue ? "" : ",@EntryID_2="+EntryID_2.ToString().valNull(true))
            +(!IceCheckFK_1.HasValue ? "" : ",@IceCheckFK_1="+IceCheckFK_1.ToString().valNull(true))
            +(!IceCheckFK_2.HasValue ? "" : ",@IceCheckFK_2="+IceCheckFK_2.ToString().valNull(true))
            +(!CurrentPaymentDate_1.HasValue ? "" : ",@CurrentPaymentDate_1="+CurrentPaymentDate_1.ToDateString().valNull())
            +(!CurrentPaymentDate_2.HasValue ? "" : ",@CurrentPaymentDate_2="+CurrentPaymentDate_2.ToDateString().valNull())
            +(!NewPaymentDate_1.HasValue ? "" : ",@NewPaymentDate_1="+NewPaymentDate_1.ToDateString().valNull())
            +(!NewPaymentDate_2.HasValue ? "" : ",@NewPaymentDate_2="+NewPaymentDate_2.ToDateString().valNull())
            +(!Notes_1.HasValue ? "" : ",@Notes_1="+Notes_1.ToString().valNull(true))
            +(!Notes_2.HasValue ? "" : ",@Notes_2="+Notes_2.ToString().valNull(true))
            +(!ReviewedBy_1.HasValue ? "" : ",@ReviewedBy_1="+ReviewedBy_1.ToString().valNull(true))
            +(!ReviewedBy_2.HasValue ? "" : ",@ReviewedBy_2="+ReviewedBy_2.ToString().valNull(true))
            +(!ReviewedOn_1.HasValue ? "" : ",@ReviewedOn_1="+ReviewedOn_1.ToDateString().valNull())
            +(!ReviewedOn_2.HasValue ? "" : ",@ReviewedOn_2="+ReviewedOn_2.ToDateString().valNull())
            +(!ApprovedBy_1.HasValue ? "" : ",@ApprovedBy_1="+ApprovedBy_1.ToString().valNull(true))
            +(!ApprovedBy_2.HasValue ? "" : ",@ApprovedBy_2="+ApprovedBy_2.ToString().valNull(true))
            +(!ApprovedOn_1.HasValue ? "" : ",@ApprovedOn_1="+ApprovedOn_1.ToDateString().valNull())
            +(!ApprovedOn_2.HasValue ? "" : ",@ApprovedOn_2="+ApprovedOn_2.ToDateString().valNull())
		; }
        #endif
    }
}
