using System.Linq;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    [Table("tbInvoiceRequest" ,Schema = "dbo")]
    #endif
    public partial class InvoiceRequest
    {
        #if REPEAT // built in InvoiceRequest.Mapped.cs
        public Int32 EntryID { get; set; }
        public Boolean IsForEmployee { get; set; }
        public String RequestRef { get; set; }
        public DateTime RequestDate { get; set; }
        public Decimal RequestedAmount { get; set; }
        public Int32? CurrencyFK { get; set; }
        public Int32 AccountChartFK { get; set; }
        public Int32 JobFK { get; set; }
        public Int32 RequestedBy { get; set; }
        public String Purpose { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Int32? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Boolean IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        public String SysRef { get; set; }
        public DateTime? ExpectedSettlementDate { get; set; }
        #endif

        private Currency _CurrencyCurrencyFK;
        private GLChart _GLChartAccountChartFK;
        private Job _JobJobFK;
        private Employee _EmployeeRequestedBy;
        private static string _SearchModelName = "InvoiceRequest_Search";

        #region Model

        #if REPEAT // built in InvoiceRequest.Mapped.cs
        public string _ModelName { get { return "InvoiceRequest"; } }
        public string _TableName { get { return "tbInvoiceRequest"; } }
        public string _SelectSQL { get { return "spInvoiceRequest_Select"; } }
        #endif
                
        #if REPEAT // built in InvoiceRequest.Mapped.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("InvoiceRequestCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK != null ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null; } }
        [ForeignKey("AccountChartFK")]
        [InverseProperty("InvoiceRequestAccountChartFKs")]
        public virtual GLChart GLChartAccountChartFK { get { return AccountChartFK >= 1 ? _GLChartAccountChartFK ?? (_GLChartAccountChartFK = DTO.GLChart_X("SELECT * FROM tbGLChart WHERE EntryID=" + AccountChartFK.ToString()).FirstOrDefault()) : null; } }
        [ForeignKey("JobFK")]
        [InverseProperty("InvoiceRequestJobFKs")]
        public virtual Job JobJobFK { get { return JobFK >= 1 ? _JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID=" + JobFK.ToString()).FirstOrDefault()) : null; } }
        [ForeignKey("RequestedBy")]
        [InverseProperty("InvoiceRequestRequestedBys")]
        public virtual Employee EmployeeRequestedBy { get { return RequestedBy >= 1 ? _EmployeeRequestedBy ?? (_EmployeeRequestedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + RequestedBy.ToString()).FirstOrDefault()) : null; } }
        #endif

        #endregion

        #region Overrides

        public override string ToString()
        {
            return ToStringUrlParameters().
            Replace("|", Sp1).
            Replace("\r\n", Sp2).
            Replace("\"", null);
        }

        /// <summary>
        /// Returns Json-like string
        /// </summary>
        /// <param name="withParents">Flag to display also parent record</param>
        /// <returns></returns>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).
            Replace("|", Sp1).
            Replace("\r\n", Sp2).
            Replace("&", "\", \"").
            Replace("=", "\": \"").
            Replace("''", "'");
        }

        #if REPEAT // built in InvoiceRequest.Mapped.cs
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return ""
            + "&EntryID=" + (EntryID < 1 ? "" : EntryID + "")
            + "&IsForEmployee=" + IsForEmployee
            + "&RequestRef=" + (string.IsNullOrEmpty(RequestRef) ? "" : RequestRef)
            + "&RequestDate=" + RequestDate
            + "&RequestedAmount=" + (RequestedAmount == 0 ? "" : RequestedAmount + "")
            + (CurrencyFK == null ? "" : withParents ? "" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "" : "" + CurrencyFK + "")
            + (AccountChartFK < 1 ? "" : withParents ? "" + GLChartAccountChartFK.ToStringUrlParameters(withParents) + "" : "" + AccountChartFK + "")
            + (JobFK < 1 ? "" : withParents ? "" + JobJobFK.ToStringUrlParameters(withParents) + "" : "" + JobFK + "")
            + (RequestedBy < 1 ? "" : withParents ? "" + EmployeeRequestedBy.ToStringUrlParameters(withParents) + "" : "" + RequestedBy + "")
            + "&Purpose=" + (string.IsNullOrEmpty(Purpose) ? "" : Purpose)
            + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy + "")
            + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn + "")
            + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy + "")
            + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn + "")
            + "&IsDeleted=" + IsDeleted
            + "&SysRowVersion=" + SysRowVersion
            + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef)
            + "&ExpectedSettlementDate=" + (ExpectedSettlementDate == null ? "" : ExpectedSettlementDate + "")
            + "";
        }
        #endif

        /// <summary>
        /// Returns URL parameters but without '&' at the start
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in InvoiceRequest.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("''", "").Replace("\"", "");
        }
        #endif

        #endregion

        #region Children

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::BankPayment::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<BankPayment>> BankPaymentInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.BankPayment_X("SELECT * FROM tbBankPayment WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::BankTransaction::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<BankTransaction>> BankTransactionInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::Invoice::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<Invoice>> InvoiceInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.Invoice_X("SELECT * FROM tbInvoice WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceAdvancePayment::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceAdvancePayment>> InvoiceAdvancePaymentInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceAdvancePayment_X("SELECT * FROM tbInvoiceAdvancePayment WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceRequestAttachment::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceRequestAttachment>> InvoiceRequestAttachmentInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceRequestAttachment_X("SELECT * FROM tbInvoiceRequestAttachment WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceRequestDetails::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceRequestDetails>> InvoiceRequestDetailsInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceRequestDetails_X("SELECT * FROM tbInvoiceRequestDetails WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceRequestLpo::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceRequestLpo>> InvoiceRequestLpoInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceRequestLpo_X("SELECT * FROM tbInvoiceRequestLpo WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceRequestProcessing::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceRequestProcessing>> InvoiceRequestProcessingInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceRequestProcessing_X("SELECT * FROM tbInvoiceRequestProcessing WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceRequestProcessingException::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceRequestProcessingException>> InvoiceRequestProcessingExceptionInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceRequestProcessingException_X("SELECT * FROM tbInvoiceRequestProcessingException WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif

        /// <summary>
        /// Don't use in loops, use DTO version instead!
        /// Collection of [::InvoiceRequestQuotes::] records which has property [::InvoiceRequestFK::] equal to this instance [::EntryID::]
    /// </summary>
    /// <param name="sqlFilter">You can use SELECT SQL WHERE, ORDER BY, LIMIT, etc.</param>
    #if REPEAT // built in InvoiceRequest.Mapped.cs
    public async virtual Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuotesInvoiceRequestFKs(String sqlFilter = "")
        {
            return await DTO.InvoiceRequestQuotes_X("SELECT * FROM tbInvoiceRequestQuotes WHERE InvoiceRequestFK=" + EntryID +" "+ sqlFilter);
        }
    #endif
   
        #endregion

        #region Sql functions

        /// <summary>
        /// Use only for single row returns like [::ExecuteScalar::]. For others returns use DTO.Query()!
        /// <para>Call function [::fnInvoiceRequest_All::]. Returns Table(EntryID)</para>
        /// </summary>
        /// <example>DTO.DTO.Query(InvoiceRequest.ALL(searchText, offset, limit)).ToString()</example>
        /// <param name="search">String to filter data on call</param>
        /// <param name="pageNo">Currently selected page no</param>
        /// <param name="pageSize">Limit the page no query</param>
        #if REPEAT // built in InvoiceRequest.Mapped.cs
        public static String ALL(String search="",Int32 pageNo=1 ,Int32 pageSize=25)
        {
            return "SELECT * FROM " + SysDataSP + ".fnInvoiceRequest_All(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," 
            +" "+ ErpWeb.Services.MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Use only for single row returns like [::ExecuteScalar::]. For others returns use DTO.Query()!
        /// <para>Call function [::fnInvoiceRequest_RowFirst::]. Returns Table(EntryID)</para>
        /// </summary>
        /// <example>DTO.DTO.Query(InvoiceRequest.RowFirst(current.EntryID)).ToString()</example>
        /// <param name="id">Current [::EntryID::] </param>
        /// <param name="search">String to filter data on call</param>
        public static String RowFirst(Int32 id,String search="")
        {
            return "SELECT * FROM " + SysDataSP + ".fnInvoiceRequest_All(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," 
            +" "+ ErpWeb.Services.MyCode.Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Use only for single row returns like [::ExecuteScalar::]. For others returns use DTO.Query()!
        /// <para>Call function [::fnInvoiceRequest_RowLast::]. Returns Table(EntryID)</para>
        /// </summary>
        /// <example>DTO.DTO.Query(InvoiceRequest.RowLast(current.EntryID)).ToString()</example>
        /// <param name="id">Current [::EntryID::] </param>
        /// <param name="search">String to filter data on call</param>
        public static String RowLast(Int32 id,String search="")
        {
            return "SELECT * FROM " + SysDataSP + ".fnInvoiceRequest_All(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," 
            +" "+ ErpWeb.Services.MyCode.Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Use only for single row returns like [::ExecuteScalar::]. For others returns use DTO.Query()!
        /// <para>Call function [::fnInvoiceRequest_RowPrevious::]. Returns Table(EntryID)</para>
        /// </summary>
        /// <example>DTO.DTO.Query(InvoiceRequest.RowPrevious(current.EntryID)).ToString()</example>
        /// <param name="id">Current [::EntryID::] </param>
        /// <param name="search">String to filter data on call</param>
        public static String RowPrevious(Int32 id,String search="")
        {
            return "SELECT * FROM " + SysDataSP + ".fnInvoiceRequest_All(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," 
            +" "+ ErpWeb.Services.MyCode.Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Use only for single row returns like [::ExecuteScalar::]. For others returns use DTO.Query()!
        /// <para>Call function [::fnInvoiceRequest_RowNext::]. Returns Table(EntryID)</para>
        /// </summary>
        /// <example>DTO.DTO.Query(InvoiceRequest.RowNext(current.EntryID)).ToString()</example>
        /// <param name="id">Current [::EntryID::] </param>
        /// <param name="search">String to filter data on call</param>
        public static String RowNext(Int32 id,String search="")
        {
            return "SELECT * FROM " + SysDataSP + ".fnInvoiceRequest_All(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," 
            +" "+ ErpWeb.Services.MyCode.Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        #endregion
        public int InvoiceRequestFK { get; set; }
        public string Sp1 { get; set; }
        public string Sp2 { get; set; }
    }

    public partial class InvoiceRequest_Search
    {
        #if REPEAT // built in InvoiceRequest_Search.cs
        public Int32? EntryID_1 { get; set; }
        public Boolean? IsForEmployee_1 { get; set; }
        public String RequestRef_1 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public Decimal? RequestedAmount_1 { get; set; }
        public Int32? CurrencyFK_1 { get; set; }
        public Int32? AccountChartFK_1 { get; set; }
        public Int32? JobFK_1 { get; set; }
        public Int32? RequestedBy_1 { get; set; }
        public String Purpose_1 { get; set; }
        public DateTime? ExpectedSettlementDate_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public Boolean? IsForEmployee_2 { get; set; }
        public String RequestRef_2 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public Decimal? RequestedAmount_2 { get; set; }
        public Int32? CurrencyFK_2 { get; set; }
        public Int32? AccountChartFK_2 { get; set; }
        public Int32? JobFK_2 { get; set; }
        public Int32? RequestedBy_2 { get; set; }
        public String Purpose_2 { get; set; }
        public DateTime? ExpectedSettlementDate_2 { get; set; }
        #endif
        private string _ModelName = "InvoiceRequest_Search";
        
        #region Search
        
        /// <summary>
        /// Last assigned not null values used for where condition:
        /// </summary>
        /// <param name="EntryID_1">Default: NULL</param>
        /// <param name="EntryID_2">Default: NULL</param>
        /// <param name="IsForEmployee_1">Default: NULL</param>
        /// <param name="RequestRef_1">Default: NULL</param>
        /// <param name="RequestDate_1">Default: NULL</param>
        /// <param name="RequestDate_2">Default: NULL</param>
        /// <param name="RequestedAmount_1">Default: NULL</param>
        /// <param name="RequestedAmount_2">Default: NULL</param>
        /// <param name="CurrencyFK_1">Default: NULL</param>
        /// <param name="CurrencyFK_2">Default: NULL</param>
        /// <param name="AccountChartFK_1">Default: NULL</param>
        /// <param name="AccountChartFK_2">Default: NULL</param>
        /// <param name="JobFK_1">Default: NULL</param>
        /// <param name="JobFK_2">Default: NULL</param>
        /// <param name="RequestedBy_1">Default: NULL</param>
        /// <param name="RequestedBy_2">Default: NULL</param>
        /// <param name="Purpose_1">Default: NULL</param>
        /// <param name="ExpectedSettlementDate_1">Default: NULL</param>
        /// <param name="ExpectedSettlementDate_2">Default: NULL</param>
        #if REPEAT // built in InvoiceRequest_Search.cs
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + ".fnInvoiceRequest_All(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ") WHERE 1=1" 
            +""+ (EntryID_1 == null ? "" : " AND EntryID >= "+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) +"") 
            +""+ (EntryID_2 == null ? "" : " AND EntryID <= "+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) +"") 
            +""+ (IsForEmployee_1 == null ? "" : " AND IsForEmployee = "+ ErpWeb.Services.MyCode.Utils.valNull(IsForEmployee_1.ToString(), true) +"") 
            +""+ (RequestRef_1 == null ? "" : " AND RequestRef = "+ ErpWeb.Services.MyCode.Utils.valNull(RequestRef_1, false) +"") 
            +""+ (RequestDate_1 == null ? "" : " AND RequestDate >= "+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1)) +"") 
            +""+ (RequestDate_2 == null ? "" : " AND RequestDate <= "+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2)) +"") 
            +""+ (RequestedAmount_1 == null ? "" : " AND RequestedAmount >= "+ ErpWeb.Services.MyCode.Utils.valNull(RequestedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +"") 
            +""+ (RequestedAmount_2 == null ? "" : " AND RequestedAmount <= "+ ErpWeb.Services.MyCode.Utils.valNull(RequestedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +"") 
            +""+ (CurrencyFK_1 == null ? "" : " AND CurrencyFK >= "+ ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) +"") 
            +""+ (CurrencyFK_2 == null ? "" : " AND CurrencyFK <= "+ ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) +"") 
            +""+ (AccountChartFK_1 == null ? "" : " AND AccountChartFK >= "+ ErpWeb.Services.MyCode.Utils.valNull(AccountChartFK_1.ToString(), true) +"") 
            +""+ (AccountChartFK_2 == null ? "" : " AND AccountChartFK <= "+ ErpWeb.Services.MyCode.Utils.valNull(AccountChartFK_2.ToString(), true) +"") 
            +""+ (JobFK_1 == null ? "" : " AND JobFK >= "+ ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true) +"") 
            +""+ (JobFK_2 == null ? "" : " AND JobFK <= "+ ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true) +"") 
            +""+ (RequestedBy_1 == null ? "" : " AND RequestedBy >= "+ ErpWeb.Services.MyCode.Utils.valNull(RequestedBy_1.ToString(), true) +"") 
            +""+ (RequestedBy_2 == null ? "" : " AND RequestedBy <= "+ ErpWeb.Services.MyCode.Utils.valNull(RequestedBy_2.ToString(), true) +"") 
            +""+ (Purpose_1 == null ? "" : " AND Purpose like "+ ErpWeb.Services.MyCode.Utils.valNull(Purpose_1, false) +"") 
            +""+ (ExpectedSettlementDate_1 == null ? "" : " AND ExpectedSettlementDate >= "+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedSettlementDate_1)) +"") 
            +""+ (ExpectedSettlementDate_2 == null ? "" : " AND ExpectedSettlementDate <= "+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedSettlementDate_2)) +"");
        }
        #endif
        
        #endregion
    }
}
