/*
 * Maps one row of dbo.tbInvoiceRequestQuotesRanking, which holds four ranks for a quote, who
 * ranked it and when, plus audit and row-version columns, and gives the row several text forms and
 * SQL command strings. ToStringUrlParameters builds the base label=value& text, and ToString,
 * ToStringJson and ToStringUrl rewrite it. When withParents is set, that text also nests the quote
 * and employee parents. Each parent is fetched by its own SELECT on first access and then kept in
 * a private field. The static ALL and Row methods build exec strings from the shared static
 * procedure name and the current session values.
 */
using System;
using System.Globalization;
using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbInvoiceRequestQuotesRanking", Schema = "dbo")]
    public partial class InvoiceRequestQuotesRanking
    {
        /// <summary>
        /// Fixed names matching the Table attribute; they are the same for every instance.
        /// </summary>
        public string _ModelName => "InvoiceRequestQuotesRanking";
        public string _TableName => "tbInvoiceRequestQuotesRanking";

        /// <summary>
        /// Column list in table order with no WHERE clause, so a caller must add its own filter.
        /// The parent lookups below use the same shape for their tables and add an EntryID
        /// condition.
        /// </summary>
        public string _SelectSQL => @"SELECT 
        dbo.tbInvoiceRequestQuotesRanking.EntryID
      ,dbo.tbInvoiceRequestQuotesRanking.InvoiceRequestQuotesFK
      ,dbo.tbInvoiceRequestQuotesRanking.PriceRank
      ,dbo.tbInvoiceRequestQuotesRanking.QualityRank
      ,dbo.tbInvoiceRequestQuotesRanking.RelationshipRank
      ,dbo.tbInvoiceRequestQuotesRanking.OtherRank
      ,dbo.tbInvoiceRequestQuotesRanking.RankedBy
      ,dbo.tbInvoiceRequestQuotesRanking.DateRanked
      ,dbo.tbInvoiceRequestQuotesRanking.Notes
      ,dbo.tbInvoiceRequestQuotesRanking.CreatedBy
      ,dbo.tbInvoiceRequestQuotesRanking.CreatedOn
      ,dbo.tbInvoiceRequestQuotesRanking.UpdatedBy
      ,dbo.tbInvoiceRequestQuotesRanking.UpdatedOn
      ,dbo.tbInvoiceRequestQuotesRanking.IsDeleted
      ,dbo.tbInvoiceRequestQuotesRanking.SysRowVersion
      ,dbo.tbInvoiceRequestQuotesRanking.SysRef
    FROM  dbo.tbInvoiceRequestQuotesRanking ";

        #region Instance properties 
        /// <summary>
        /// Backing fields for the public properties at the end of the class. Until set, the
        /// non-nullable fields hold 0, false, DateTime.MinValue or a null string. The text methods
        /// and parent lookups treat any key below 1 as absent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int _InvoiceRequestQuotesFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  decimal _PriceRank;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int _QualityRank;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int _RelationshipRank;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private int? _OtherRank;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int _RankedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  DateTime _DateRanked;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  string _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  string _SysRef;
        /// <summary>
        /// Cache for the quote parent, filled on the first read of
        /// InvoiceRequestQuotesInvoiceRequestQuotesFK while InvoiceRequestQuotesFK is at least 1.
        /// Nothing clears it, so after the key changes the previously loaded object is still
        /// returned. A lookup that finds no row leaves the field null, so the SELECT runs again on
        /// the next read.
        /// </summary>
        private InvoiceRequestQuotes _InvoiceRequestQuotesInvoiceRequestQuotesFK;
        /// <summary>
        /// Same caching rule as the quote parent, keyed by RankedBy.
        /// </summary>
        private Employee _EmployeeRankedBy;
        #endregion


        #region SysDataSP column => from config 
        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        #endregion

        #region Instance overrides         
        /// <summary>
        /// Flattens the URL form into a semicolon list: with EntryID 7 the text starts
        /// Entry;ID[]=7; and the leading ? is dropped. withParents stays false here, so parents
        /// appear only as their key numbers and no lookup runs.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters()
                .Replace("={", "")
                .Replace("&", ";")
                .Replace("?", "")
                ;
        }
        /// <summary>
        /// withParents defaults to true, so each parent whose key is at least 1 is loaded and
        /// nested, which runs its SELECT on first use. After &amp; becomes ;, the two key labels
        /// are turned back into EntryID and InvoiceRequestQuotesFK.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("={", "")
                .Replace("&", ";").Replace("?", "")
                .Replace("Entry;ID", "EntryID").Replace("Invoice Request Quotes;FK", "InvoiceRequestQuotesFK")
                ;

        }
        /// <summary>
        /// Base text that every other form derives from: a leading ? followed by label=value&amp;
        /// for each column in select order. A key below 1 is written as 0 for EntryID and left out
        /// entirely for the two foreign keys. A nullable column that is null writes an empty value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents false a parent key is written as its number; with true it is
            // written as ... followed by the parent's own parameter text and a closing }. For
            // example, InvoiceRequestQuotesFK 12 with withParents false gives Invoice Request
            // Quotes;FK[]=12&. Any PriceRank below 1 prints as 0, so 0.5 gives Price Rank=0&. The
            // closing Entry;ID[]=0& is always appended and is the marker ToStringUrl strips.
            return "?" + 
            (EntryID < 1 ? "Entry;ID[]=0&" : "Entry;ID[]=" + EntryID.ToString() + "&")
            +(InvoiceRequestQuotesFK < 1 ? "" : (withParents) == false ? ("Invoice Request Quotes;FK[]=" + InvoiceRequestQuotesFK.ToString() + "&"): ("Invoice Request Quotes;FK[]=..." + InvoiceRequestQuotesInvoiceRequestQuotesFK.ToStringUrlParameters(withParents) + "}"))
            +"Price Rank=" + (PriceRank < decimal.One ? "0&" : PriceRank.ToString() + "&")
            +"Quality Rank=" + (QualityRank < 1 ? "0&" : QualityRank.ToString() + "&")
            +"Relationship Rank=" + (RelationshipRank < 1 ? "0&" : RelationshipRank.ToString() + "&")
            +"Other Rank=" + (OtherRank==null ? "" : OtherRank.ToString()) + "&"
            +(RankedBy < 1 ? "" : (withParents) == false ? ("Ranked By[]=" + RankedBy.ToString() + "&"): ("Ranked By[]=..." + EmployeeRankedBy.ToStringUrlParameters(withParents) + "}"))
            +"Date Ranked=" + DateRanked.ToString() + "&"
            +"Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&"
            +"Created By=" + (CreatedBy==null ? "" : CreatedBy.ToString()) + "&"
            +"Created On=" + (CreatedOn==null ? "" : CreatedOn.ToString()) + "&"
            +"Updated By=" + (UpdatedBy==null ? "" : UpdatedBy.ToString()) + "&"
            +"Updated On=" + (UpdatedOn==null ? "" : UpdatedOn.ToString()) + "&"
            +"Is Deleted=" + IsDeleted.ToString() + "&"
            +"Sys Row Version=" + SysRowVersion.ToString() + "&"
            +"Sys Ref=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
            +"Entry;ID[]=0&"
            ;
        }
        /// <summary>
        /// The order of the replaces matters: every Entry;ID[]=0&amp; is removed before the &amp;
        /// separators, because otherwise the marker would no longer match. That removes the closing
        /// marker, and also the leading one when EntryID is below 1. The remaining values then run
        /// together with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("?", "")
                .Replace("Entry;ID[]=0&", "")
                .Replace("&", "")
                ;
        }
        #endregion

        #region Parents
        #region Parent InvoiceRequestQuotesInvoiceRequestQuotesFK
        //InvoiceRequestQuotes
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("InvoiceRequestQuotesFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("InvoiceRequestQuotesRankingInvoiceRequestQuotesFKs")]
        public virtual InvoiceRequestQuotes InvoiceRequestQuotesInvoiceRequestQuotesFK => InvoiceRequestQuotesFK < 1? null: _InvoiceRequestQuotesInvoiceRequestQuotesFK
            ?? (_InvoiceRequestQuotesInvoiceRequestQuotesFK = DTO.InvoiceRequestQuotes_X(@"SELECT 
                        dbo.tbInvoiceRequestQuotes.EntryID
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestQuotesCode
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestQuotesDate
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestQuotesTotalAmount
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestQuotesTotalVAT
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestQuotesGrandTotal
                      ,dbo.tbInvoiceRequestQuotes.ExchangeRate
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestQuotesFileFK
                      ,dbo.tbInvoiceRequestQuotes.InvoiceRequestFK
                      ,dbo.tbInvoiceRequestQuotes.VendorQuotesRefNo
                      ,dbo.tbInvoiceRequestQuotes.BranchFK
                      ,dbo.tbInvoiceRequestQuotes.DepartmentFK
                      ,dbo.tbInvoiceRequestQuotes.SupplierFK
                      ,dbo.tbInvoiceRequestQuotes.CurrencyFK
                      ,dbo.tbInvoiceRequestQuotes.RFQToSupplierFK
                      ,dbo.tbInvoiceRequestQuotes.Notes
                      ,dbo.tbInvoiceRequestQuotes.WorkflowStatusNotes
                      ,dbo.tbInvoiceRequestQuotes.SuggestedSupplierFK
                      ,dbo.tbInvoiceRequestQuotes.SuggestedSupplierReason
                      ,dbo.tbInvoiceRequestQuotes.EnteredBy
                      ,dbo.tbInvoiceRequestQuotes.WorkFlowStatusID
                      ,dbo.tbInvoiceRequestQuotes.RejectedBy
                      ,dbo.tbInvoiceRequestQuotes.IsLowestPrice
                      ,dbo.tbInvoiceRequestQuotes.IsWinner
                      ,dbo.tbInvoiceRequestQuotes.ProjectFK
                      ,dbo.tbInvoiceRequestQuotes.SupplierTermsFK
                      ,dbo.tbInvoiceRequestQuotes.DeliveryTerms
                      ,dbo.tbInvoiceRequestQuotes.AccountTreasuryFK
                      ,dbo.tbInvoiceRequestQuotes.DeliveryDateExpected
                      ,dbo.tbInvoiceRequestQuotes.IsPartialQuantityScope
                      ,dbo.tbInvoiceRequestQuotes.IncreasedAmount
                      ,dbo.tbInvoiceRequestQuotes.IncreasedAmountPercent
                      ,dbo.tbInvoiceRequestQuotes.CreatedBy
                      ,dbo.tbInvoiceRequestQuotes.CreatedOn
                      ,dbo.tbInvoiceRequestQuotes.UpdatedBy
                      ,dbo.tbInvoiceRequestQuotes.UpdatedOn
                      ,dbo.tbInvoiceRequestQuotes.IsDeleted
                      ,dbo.tbInvoiceRequestQuotes.SysRowVersion
                      ,dbo.tbInvoiceRequestQuotes.SysRef
                    FROM  dbo.tbInvoiceRequestQuotes where dbo.tbInvoiceRequestQuotes.EntryID ="+InvoiceRequestQuotesFK.ToString()).FirstOrDefault());

        #endregion


        #region Parent EmployeeRankedBy
        /// <summary>
        /// Returns null without querying when RankedBy is below 1. Otherwise it selects the
        /// tbEmployee row whose EntryID equals RankedBy, passes that query to DTO.Employee_X, takes
        /// the first result and keeps it in _EmployeeRankedBy.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("InvoiceRequestQuotesRankingRankedBys")]
        //Employee
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("RankedBy")]
        public virtual Employee EmployeeRankedBy => RankedBy < 1? null: _EmployeeRankedBy
            ?? (_EmployeeRankedBy = DTO.Employee_X(@"SELECT 
                        dbo.tbEmployee.EntryID
                      ,dbo.tbEmployee.EmployeeCode
                      ,dbo.tbEmployee.BranchFK
                      ,dbo.tbEmployee.DepartmentFK
                      ,dbo.tbEmployee.EmployeeName_First
                      ,dbo.tbEmployee.EmployeeName_Middle
                      ,dbo.tbEmployee.EmployeeName_Last
                      ,dbo.tbEmployee.EmployeePosition
                      ,dbo.tbEmployee.WorkOccupationsFK
                      ,dbo.tbEmployee.EmployeeAddress
                      ,dbo.tbEmployee.EmployeeHomeTel
                      ,dbo.tbEmployee.EmployeeMobile
                      ,dbo.tbEmployee.EmployeeBusinessTel
                      ,dbo.tbEmployee.EmployeeBusinessFax
                      ,dbo.tbEmployee.EmployeeEmail
                      ,dbo.tbEmployee.EmployeeBusinessEmail
                      ,dbo.tbEmployee.EmployeeDOB
                      ,dbo.tbEmployee.EmployeeDOBHijri
                      ,dbo.tbEmployee.PassportNo
                      ,dbo.tbEmployee.EmployeeI_Qama_No
                      ,dbo.tbEmployee.EmployeeI_Qama_NameN
                      ,dbo.tbEmployee.EmployeeNational_ID
                      ,dbo.tbEmployee.EmployeeNational_Expiry
                      ,dbo.tbEmployee.EmployeeMedical_Code
                      ,dbo.tbEmployee.EmployeeMedical_Expiry
                      ,dbo.tbEmployee.EmployeeSourceOfHire
                      ,dbo.tbEmployee.EmployeeReferralName
                      ,dbo.tbEmployee.JobTitle
                      ,dbo.tbEmployee.Salary
                      ,dbo.tbEmployee.Allowance
                      ,dbo.tbEmployee.LeaveSalary
                      ,dbo.tbEmployee.IndemnityFund
                      ,dbo.tbEmployee.MonthlyDueCredited
                      ,dbo.tbEmployee.HasHoldRoomyye
                      ,dbo.tbEmployee.DrawerSalaryAccount
                      ,dbo.tbEmployee.ISAsACashier
                      ,dbo.tbEmployee.ISAllowedToReceive
                      ,dbo.tbEmployee.ISAllowedToPay
                      ,dbo.tbEmployee.IsD_P
                      ,dbo.tbEmployee.IsHesa
                      ,dbo.tbEmployee.HourRate
                      ,dbo.tbEmployee.OverWorkDayRate
                      ,dbo.tbEmployee.OverWorkHolidayRate
                      ,dbo.tbEmployee.DailyNormalHours
                      ,dbo.tbEmployee.EmployeeWorkOnSaturday
                      ,dbo.tbEmployee.EmployeeWorkOnSunday
                      ,dbo.tbEmployee.EmployeeWorkOnMonday
                      ,dbo.tbEmployee.EmployeeWorkOnTuesday
                      ,dbo.tbEmployee.EmployeeWorkOnWedensday
                      ,dbo.tbEmployee.EmployeeWorkOnThursday
                      ,dbo.tbEmployee.EmployeeWorkOnFriday
                      ,dbo.tbEmployee.CreatedBy
                      ,dbo.tbEmployee.CreatedOn
                      ,dbo.tbEmployee.UpdatedBy
                      ,dbo.tbEmployee.UpdatedOn
                      ,dbo.tbEmployee.IsDeleted
                      ,dbo.tbEmployee.SysRowVersion
                      ,dbo.tbEmployee.SupervisorFK
                      ,dbo.tbEmployee.EmployeeNumber
                    FROM  dbo.tbEmployee where dbo.tbEmployee.EntryID ="+RankedBy.ToString()).FirstOrDefault());

        #endregion



        #endregion

        #region Children
        #endregion
        #region class + grid

        /// <summary>
        /// Builds the exec string without running it: the procedure name, -1, the session user id,
        /// the quoted session id, the search value passed through Utils.valNull, then the page
        /// number and page size. The numbers use the invariant culture, so their text does not
        /// depend on the thread culture. For example, pageNo 2 and pageSize 25 end the string with
        /// ,2,25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @","
                + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same head as ALL, but the page-number slot is 0 and the id takes the page-size slot, so
        /// id 40 ends the string with ,0,40.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Output has the same shape as RowFirst, ending with ,0, and the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + @",0,"
                + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Plain accessors over the backing fields with no validation; the rule that keys must be
        /// at least 1 is applied only where the text forms and parent lookups read the values.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue. The text forms write it with
        /// DateTime.ToString, which uses the current culture's format.
        /// </summary>
        public DateTime DateRanked { get { return _DateRanked; } set { _DateRanked = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Setting this after the quote parent has been read does not reload it, because the cached
        /// field keeps the old object.
        /// </summary>
        public int InvoiceRequestQuotesFK { get { return _InvoiceRequestQuotesFK; } set { _InvoiceRequestQuotesFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? OtherRank { get { return _OtherRank; } set { _OtherRank = value; } }
        /// <summary>
        /// Decimal while the other ranks are int, but the text form still writes any value below 1
        /// as 0.
        /// </summary>
        public decimal PriceRank { get { return _PriceRank; } set { _PriceRank = value; } }
        public int QualityRank { get { return _QualityRank; } set { _QualityRank = value; } }
        /// <summary>
        /// Employee key; any value below 1 means no ranker, both for the text forms and for
        /// EmployeeRankedBy.
        /// </summary>
        public int RankedBy { get { return _RankedBy; } set { _RankedBy = value; } }
        public int RelationshipRank { get { return _RelationshipRank; } set { _RelationshipRank = value; } }
        /// <summary>
        /// Static with a public setter, so an assignment from any caller changes the procedure used
        /// by all later ALL and Row calls in the process.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
