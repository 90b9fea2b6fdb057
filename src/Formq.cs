/*
 * Represents one row of dbo.tbFormq, with column values held in auto-properties. Parent records
 * are fetched on first read through DTO lookups keyed by the foreign-key values and kept in
 * private fields. Child collections are fetched on every call, filtered by EntryID. The class also
 * serializes itself into key=value strings and builds exec statements for a shared stored
 * procedure, where the first argument picks the listing or navigation mode. Reading parent
 * properties, or serializing with parents, therefore issues queries.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Linq;
using System.Diagnostics;
using System.Web.UI;
using System.Web;
using System.Collections;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbFormq", Schema = "dbo")]
    public partial class Formq 
    {
        public Formq()
        {
        }
        /// <summary>
        /// Default procedure name used by every statement builder in the EXECUTION region; being
        /// static, a change through SysDataSP affects all instances and all later calls.
        /// </summary>
        private static string SysDataSPForExecution = "Tenant_CLT_Formq_COA";
        
        /// <summary>
        /// DebuggerBrowsable Never keeps these fields out of debugger variable and watch windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int FFormqEntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private int FApplicantFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private DateTime FApplicationDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private decimal FImportValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? FCurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private int FApplicantBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private int FSupplierFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private int FSupplierBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private string FSupplierInvoiceRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        
		private int FOriginPortFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? FShipmentDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? FArrivalDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? FCarriageModeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? FBillDetailsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? FCreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? FCreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? FUpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? FUpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool FIsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long FSysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string FSysRef;

        /// <summary>
        /// Each cache holds the first non-null parent returned by its navigation property; while it
        /// is null, every read repeats the lookup, so a missing parent is queried again each time.
        /// </summary>
        private Customer F_CustomerApplicantFK;
        private Currency F_CurrencyCurrencyFK;        
        private CustomerBankAccount F_CustomerBankAccountApplicantBankAccountFK;
        private Corporate F_CorporateSupplierFK;
        private CustomerBankAccount F_CustomerBankAccountSupplierBankAccountFK;
        private PortLocation F_PortLocationOriginPortFK;
        private CarriageMode F_CarriageModeCarriageModeFK;
        private BillDetails F_BillDetailsBillDetailsFK;

        public string _ModelName
		{
			get {return "Formq";}
		}   

        public string _TableName
        {
            get { return "tbFormq"; }
        }

        /// <summary>
        /// Returns every column of every row, with no filter or paging.
        /// </summary>
        public string _SelectSQL
        {
            get { return "select * from tbFormq"; }
        }

        #region Parent Records - Navigation Properties

        /// <summary>
        /// Returns null without any query when ApplicantFK is below 1; otherwise the first read
        /// passes a filter such as "spw=1;Id=customerEntryId;Val=7" for ApplicantFK 7 and keeps the
        /// first match. The cached object is not cleared when ApplicantFK later changes, so it
        /// reflects the key seen at first successful read.
        /// </summary>
        [ForeignKey("ApplicantFK")]
        [InverseProperty("FormqApplicantFKs")]
        public virtual Customer CustomerApplicantFK
        {
            get
            {
                return ((ApplicantFK >= 1))
                	? F_CustomerApplicantFK ?? (F_CustomerApplicantFK = DTO.Customer_X($"spw=1;Id=customerEntryId;Val={ApplicantFK}").FirstOrDefault())
                	: null;
            }
        }

        /// <summary>
        /// Gated on HasValue rather than &gt;= 1, so a CurrencyFK of 0 still triggers a lookup,
        /// unlike the non-nullable keys.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("FormqCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return (CurrencyFK.HasValue)
                	? F_CurrencyCurrencyFK ?? (F_CurrencyCurrencyFK = DTO.Currency_X($"spw=1;Id=currencyEntryId;Val={CurrencyFK}").FirstOrDefault())
                	: null;
            }
        }

        /// <summary>
        /// Uses the same lookup as the supplier bank account below but a separate cache, so the
        /// same account id read through both properties is fetched twice.
        /// </summary>
        [ForeignKey("ApplicantBankAccountFK")]
        [InverseProperty("FormqApplicantBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountApplicantBankAccountFK
        {
            get
            {
                return ((ApplicantBankAccountFK >= 1))
                	? F_CustomerBankAccountApplicantBankAccountFK ?? (F_CustomerBankAccountApplicantBankAccountFK = DTO.CustomerBankAccount_X($"spw=1;Id=customerBankAccountEntryID;Val={ApplicantBankAccountFK}").FirstOrDefault())
                	: null;
            }
        }

        /// <summary>
        /// The supplier is resolved as a Corporate, not a Customer, so SupplierFK must be a
        /// corporate entry id.
        /// </summary>
        [ForeignKey("SupplierFK")]
        [InverseProperty("FormqSupplierFKs")]
        public virtual Corporate CorporateSupplierFK
        {
            get
            {
                return ((SupplierFK >= 1))
                	? F_CorporateSupplierFK ?? (F_CorporateSupplierFK = DTO.Corporate_X($"spw=1;Id=corporateEntryId;Val={SupplierFK}").FirstOrDefault())
                	: null;
            }
        }

        [ForeignKey("SupplierBankAccountFK")]
        [InverseProperty("FormqSupplierBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSupplierBankAccountFK
        {
            get
            {
                return ((SupplierBankAccountFK >= 1))
                	? F_CustomerBankAccountSupplierBankAccountFK ?? (F_CustomerBankAccountSupplierBankAccountFK = DTO.CustomerBankAccount_X($"spw=1;Id=customerBankAccountEntryID;Val={SupplierBankAccountFK}").FirstOrDefault())
                	: null;
            }
        }

        [ForeignKey("OriginPortFK")]
        [InverseProperty("FormqOriginPortFKs")]
        public virtual PortLocation PortLocationOriginPortFK
        {
            get
            {
                return ((OriginPortFK >= 1))
                	? F_PortLocationOriginPortFK ?? (F_PortLocationOriginPortFK = DTO.PortLocation_X($"spw=1;Id=portLocationEntryId;Val={OriginPortFK}").FirstOrDefault())
                	: null;
            }
        }

        /// <summary>
        /// Nullable key, so only null skips the lookup; the value 0 is still sent.
        /// </summary>
        [ForeignKey("CarriageModeFK")]
        [InverseProperty("FormqCarriageModeFKs")]
        public virtual CarriageMode CarriageModeCarriageModeFK
        {
            get
            {
                return (CarriageModeFK.HasValue)
                	? F_CarriageModeCarriageModeFK ?? (F_CarriageModeCarriageModeFK = DTO.CarriageMode_X($"spw=1;Id=carriageModeEntryId;Val={CarriageModeFK}").FirstOrDefault())
                	: null;
            }
        }

        /// <summary>
        /// Same HasValue rule as CurrencyFK and CarriageModeFK.
        /// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("FormqBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return (BillDetailsFK.HasValue)
                	? F_BillDetailsBillDetailsFK ?? (F_BillDetailsBillDetailsFK = DTO.BillDetails_X($"spw=1;Id=billDetailsEntryID;Val={BillDetailsFK}").FirstOrDefault())
                	: null;
            }
        }

        #endregion Parent Records - Navigation Properties

        #region Child Records - Navigation Properties

        /// <summary>
        /// Builds the filter from EntryID and appends ";" plus sqlFilter when it is non-empty;
        /// EntryID 12 with sqlFilter "x=1" gives "spw=1;Id=tbFormqEntryId;Val=12;x=1". The lookup
        /// runs before the task is returned and nothing is cached, so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<FormqAttachment>> FormqAttachmentFormqFKs(string sqlFilter = "")
        {
            return DTO.FormqAttachment_X($"spw=1;Id=tbFormqEntryId;Val={EntryID}" + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
        }

        public virtual async Task<ICollection<FormqDutyAssessment>> FormqDutyAssessmentFormqFKs(string sqlFilter = "")
        {
            return DTO.FormqDutyAssessment_X($"spw=1;Id=tbFormqEntryId;Val={EntryID}" + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
        }

        public virtual async Task<ICollection<FormqItems>> FormqItemsFormqFKs(string sqlFilter = "")
        {
            return DTO.FormqItems_X($"spw=1;Id=tbFormqEntryId;Val={EntryID}" + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
        }

        public virtual async Task<ICollection<FormqWireTransfer>> FormqWireTransferFormqFKs(string sqlFilter = "")
        {
            return DTO.FormqWireTransfer_X($"spw=1;Id=tbFormqEntryId;Val={EntryID}" + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
        }

        #endregion Child Records - Navigation Properties

        /// <summary>
        /// Turns the parameter string into colon pairs with no separators and no apostrophes, for
        /// example "&amp;EntryID=5&amp;" becomes "EntryID:5".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("=", ":").Replace("'", "");
        }
        
        /// <summary>
        /// Defaults withParents to true, unlike ToStringUrlParameters, so parent objects are loaded
        /// and nested. Backslash, double quote and apostrophe become HTML entities after the
        /// ampersands are stripped, so the entity ampersands survive.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "").Replace("=", ":").Replace(@"\", "&bsol;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        /// <summary>
        /// Every emitted pair ends with "&amp;" and the string starts with "&amp;". Pairs are
        /// skipped for int keys below 1, a zero ImportValue, null nullables and empty strings;
        /// ApplicationDate, IsDeleted and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
                // With withParents each present parent's own ToStringUrlParameters is inlined,
                // recursing with the same flag. Otherwise only the raw key is written. EntryID 5
                // with every optional value absent yields
                // "&EntryID=5&ApplicationDate=...&IsDeleted=False&SysRowVersion=0&". Dates use the
                // current culture's format.
                return "&" +
        		((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "") +
        		(ApplicantFK < 1 ? "" : withParents 
					? "PEKxambni=" + CustomerApplicantFK.ToStringUrlParameters(withParents) + "&" 
					: "QYbtExwpfk=" + ApplicantFK.ToString() + "&") +
                "ApplicationDate=" + ApplicationDate.ToString() + "&" +
                (ImportValue == 0 ? "" : "ImportValue=" + ImportValue.ToString() + "&") +
        		(!CurrencyFK.HasValue ? "" : withParents 
					? "AbtOVsLiuw=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" 
					: "povaLvcST=" + CurrencyFK.ToString() + "&") +
        		(ApplicantBankAccountFK < 1 ? "" : withParents 
					? "WYCbdB=" + CustomerBankAccountApplicantBankAccountFK.ToStringUrlParameters(withParents) + "&" 
					: "jshsADt=" + ApplicantBankAccountFK.ToString() + "&") +
        		(SupplierFK < 1 ? "" : withParents 
					? "DAELdPlT=" + CorporateSupplierFK.ToStringUrlParameters(withParents) + "&" 
					: "SuyrPwt=" + SupplierFK.ToString() + "&") +
        		(SupplierBankAccountFK < 1 ? "" : withParents 
					? "lcFqAUHQhy=" + CustomerBankAccountSupplierBankAccountFK.ToStringUrlParameters(withParents) + "&" 
					: "kgxWeY=" + SupplierBankAccountFK.ToString() + "&") +
        		(string.IsNullOrEmpty(SupplierInvoiceRef) ? "" : "LrctoQHRGO=" + SupplierInvoiceRef + "&") +
        		(OriginPortFK < 1 ? "" : withParents 
					? "bLHhfpxtkv=" + PortLocationOriginPortFK.ToStringUrlParameters(withParents) + "&" 
					: "tBFfarWGv=" + OriginPortFK.ToString() + "&") +
        		(!ShipmentDate.HasValue ? "" : "spXJkiO=" + ShipmentDate.ToString() + "&") +
        		(!ArrivalDate.HasValue ? "" : "FkRyWQv=" + ArrivalDate.ToString() + "&") +
        		(!CarriageModeFK.HasValue ? "" : withParents 
					? "OEvggqnFnr=" + CarriageModeCarriageModeFK.ToStringUrlParameters(withParents) + "&" 
					: "HMkAzxwN=" + CarriageModeFK.ToString() + "&") +
        		(!BillDetailsFK.HasValue ? "" : withParents 
					? "YqAlrK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" 
					: "tcvNVIYH=" + BillDetailsFK.ToString() + "&") +
        		(!CreatedBy.HasValue ? "" : "edfLk=" + CreatedBy.ToString() + "&") +
        		(!CreatedOn.HasValue ? "" : "uHZkwt=" + CreatedOn.ToString() + "&") +
        		(!UpdatedBy.HasValue ? "" : "wQmLV=" + UpdatedBy.ToString() + "&") +
        		(!UpdatedOn.HasValue ? "" : "hrikMPd=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
        		(string.IsNullOrEmpty(SysRef) ? "" : "XstA=" + SysRef + "&") +
        		"";
        }

        /// <summary>
        /// Removes every ampersand but keeps the equals signs, so pairs run together as
        /// "EntryID=5ApplicationDate=...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }

        #region EXECUTION

        /// <summary>
        /// Write-only from outside; callers replace the procedure for all later statements, and
        /// only this class can read it back.
        /// </summary>
        public static string SysDataSP
        {
            set { SysDataSPForExecution = value; }
            private get { return SysDataSPForExecution; }
        }

        /// <summary>
        /// Produces "exec &lt;proc&gt; 1, &lt;user&gt;, &lt;session&gt;, '&lt;search&gt;',
        /// &lt;pageNo&gt;, &lt;pageSize&gt;". Search quotes are doubled, so "O'Neil" becomes
        /// 'O''Neil'. Page numbers use the invariant culture so no group separators appear. The
        /// user id from the session is inserted as it comes, so it must already be numeric text.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
        			" 1, " +
        			Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        			"'" + (search ?? "").Replace("'", "''") + "', " +
        			pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
        			pageSize.ToString(CultureInfo.InvariantCulture) +
        			"";
        }

        /// <summary>
        /// Same layout as ALL, but with mode 2 and the current row id in place of the paging pair.
        /// Modes 3, 4 and 5 below differ only in that number.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
        			" 2, " +
        			Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        			"'" + (search ?? "").Replace("'", "''") + "', " +
        			id.ToString(CultureInfo.InvariantCulture) +
        			"";
        }

        /// <summary>
        /// Mode 3 with the current id; the procedure decides which row that yields.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
        			" 3, " +
        			Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        			"'" + (search ?? "").Replace("'", "''") + "', " +
        			id.ToString(CultureInfo.InvariantCulture) +
        			"";
        }

        /// <summary>
        /// Mode 4, same arguments as RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
        			" 4, " +
        			Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
        			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        			"'" + (search ?? "").Replace("'", "''") + "', " +
        			id.ToString(CultureInfo.InvariantCulture) +
        			"";
        }

        /// <summary>
        /// Mode 5, same arguments as RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
        			" 5, " +
        			Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
        			Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
        			"'" + (search ?? "").Replace("'", "''") + "', " +
        			id.ToString(CultureInfo.InvariantCulture) +
        			"";
		}

        #endregion
        /// <summary>
        /// Column values read by the navigation properties, serializers and child lookups above;
        /// the int keys below 1 count as "no parent" there.
        /// </summary>
        public int ApplicantBankAccountFK { get; set; }
        public int ApplicantFK { get; set; }
        public DateTime ApplicationDate { get; set; }
        public DateTime? ArrivalDate { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CarriageModeFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// CreationDate is separate from CreatedOn and is not written by ToStringUrlParameters.
        /// </summary>
        public DateTime? CreationDate { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// EmployeeFK, FormDescription, FormqTypeFK and FormStatus are likewise left out of the
        /// serialized string.
        /// </summary>
        public int EmployeeFK { get; set; }
        /// <summary>
        /// Key for the child collections and the first serialized pair; values below 1 are omitted
        /// from serialization but still sent to the child lookups.
        /// </summary>
        public int EntryID { get; set; }
        public string FormDescription { get; set; }
        public int? FormqTypeFK { get; set; }
        /// <summary>
        /// A plain settable property: it is never loaded from FormqTypeFK here and stays null
        /// unless assigned.
        /// </summary>
        public FormqType FormqTypeFormqTypeFK { get; set; }
        public decimal ImportValue { get; set; }
        public bool IsDeleted { get; set; }
        public int OriginPortFK { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public int SupplierBankAccountFK { get; set; }
        public int SupplierFK { get; set; }
        public string SupplierInvoiceRef { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? FormStatus { get; set; }
        // Columns BusinessLogic.EmployeeAttendance-Formq.cs reads on Formq.
        public virtual Employee EmployeeEmployeeFK => EmployeeFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.Employee(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new Employee()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", EmployeeFK)).GetAwaiter().GetResult()));
    }
}
