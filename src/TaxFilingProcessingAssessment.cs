/*
 * Defines the tax filing processing assessment record, mapped by data annotations to its dbo
 * table, and a companion class that holds search filters. The record turns its values into
 * query-style key=value text. Its parent properties fetch each parent record on first read through
 * the DTO query helpers and keep it in a private field. Static methods build request strings that
 * start with SysDataSP, add the current session's user and session IDs, and then append a search
 * text and either paging values or a row-navigation key. The search class builds the same prefix
 * and appends only the filters that have a value; in every case a null SysDataSP shows up as an
 * empty start, because string concatenation and interpolation write null as empty.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;


    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    

    using System.Net.Http;
    using System.Web.Mvc;



    /// <summary>
    /// Entity:  Tax Filing Processing Assessment (tbTaxFilingProcessingAssessment).
    /// </summary>
    [Table("tbTaxFilingProcessingAssessment", Schema = "dbo")]
    /// <remarks>
    /// (CONNECTING TableUP: : tbTaxFilingProcessing), 
    /// (CONNECTING TableUP: : tbIncomeSource), 
    /// (CONNECTING TableUP: : tbTaxableItem), 
    /// (CONNECTING TableUP: : tbCurrency), 
    /// </remarks>
    public partial class TaxFilingProcessingAssessment
    {
        

        #region Properties


        /// <summary>
        /// Model Name
        /// </summary>
        public string _ModelName => nameof(TaxFilingProcessingAssessment);
        
        /// <summary>
        /// Database Table Name
        /// </summary>
        public string _TableName => "tbTaxFilingProcessingAssessment";

        /// <summary>
        /// Select Script
        /// </summary>
        public string _SelectSQL =>
            @"SELECT k.EntryID, k.TaxFilingProcessingFK, k.IncomeSourceFK, k.TaxableItemFK, k.CurrencyFK, k.TaxableAmount, k.TaxPayableAmount, k.PayableDueDate, k.BillDetailsFK, k.CreatedBy, k.CreatedOn, k.UpdatedBy, k.UpdatedOn, k.IsDeleted, k.SysRowVersion, k.SysRef FROM dbo._View_TaxFilingProcessingAssessment k";

        /// <summary>
        /// PK Identity(1,1) - Tax Filing Processing Assessment Primary Key.
        /// </summary>
        public int EntryID { get; set; }



        /// <summary>Tax Filing Processing (TaxFilingProcessingUP).</summary>
        public int TaxFilingProcessingFK { get; set; }


        /// <summary>Income Source (IncomeSourceUP).</summary>
        public int IncomeSourceFK { get; set; }


        /// <summary>Taxable Item (TaxableItemUP).</summary>
        public int TaxableItemFK { get; set; }


        /// <summary>Currency (CurrencyUP).</summary>
        public int? CurrencyFK { get; set; }


        /// <summary>The amount which will be taxed.</summary>
        public decimal TaxableAmount { get; set; }


        /// <summary>The tax amount payable.</summary>
        public decimal TaxPayableAmount { get; set; }


        /// <summary>Payable Due Date.</summary>
        public DateTime PayableDueDate { get; set; }


        /// <summary>Bill Details (BillDetailsUP).</summary>
        public int? BillDetailsFK { get; set; }


        /// <summary>Created By (UserProfile).</summary>
        public int? CreatedBy { get; set; }


        /// <summary>Created On.</summary>
        public DateTime? CreatedOn { get; set; }


        /// <summary>Updated By (UserProfile).</summary>
        public int? UpdatedBy { get; set; }


        /// <summary>Updated On.</summary>
        public DateTime? UpdatedOn { get; set; }


        /// <summary>Indicates if the entry is deleted.</summary>
        public bool IsDeleted { get; set; } = Convert.ToBoolean(0);


        /// <summary>Used for Concurrency.</summary>
        public Int64 SysRowVersion { get; set; }


        /// <summary>Foreign key to tbSysDataRef.EntryID</summary>
        public string SysRef { get; set; }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Uses the form without parents, escapes plus signs and spaces, and deletes every
        /// ampersand rather than encoding it, so the pairs run together with no separator:
        /// "&amp;EntryID=7&amp;TaxFilingProcessingFK=3&amp;" becomes
        /// "EntryID=7TaxFilingProcessingFK=3".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"+", @"%2B").Replace(@" ", @"%20").Replace(@"&", @"");
        }

        /// <summary>
        /// Convert to Json
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this includes parents by default, so reading it can run one
            // database query for each set parent key that is not cached yet. The output is
            // key=value text, not JSON notation. It percent-escapes +, space, &, single quote and
            // double quote as %2B, %20, %26, %27 and %22, so the separators between pairs also
            // become %26.
            return ToStringUrlParameters(withParents).Replace(@"+", @"%2B").Replace(@" ", @"%20").Replace(@"&", @"%26").Replace(@"'", @"%27").Replace(@"""", @"%22");
        }

        /// <summary>
        /// Every pair ends with an ampersand and the text starts with one. For example, EntryID 7
        /// with TaxFilingProcessingFK 3 starts "&amp;EntryID=7&amp;TaxFilingProcessingFK=3&amp;",
        /// while EntryID 0 gives "&amp;EntryID=&amp;". Required parent keys below 1 and null
        /// optional keys are left out entirely. Zero amounts and null audit fields keep the key
        /// with an empty value, and PayableDueDate, IsDeleted and SysRowVersion are always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is set, a present key is replaced by the parent property's name
            // followed by that parent's own parameter text. That text opens with its own
            // "&EntryID=", so the parent's pairs are flattened into this string, and the parent is
            // loaded through the lazy getters below. Dates and amounts go through Convert.ToString
            // and ToString, so their format follows the current culture.
            return @"" +
                @"&EntryID=" + (EntryID >= 1 ? Convert.ToString(EntryID) + "&" : "&") +
                @"" + (TaxFilingProcessingFK < 1 ? "" : withParents ? "TaxFilingProcessingTaxFilingProcessingFK=" + TaxFilingProcessingTaxFilingProcessingFK.ToStringUrlParameters(withParents) + "&" : @"TaxFilingProcessingFK=" + TaxFilingProcessingFK.ToString() + @"&") +
                @"" + (IncomeSourceFK < 1 ? "" : withParents ? "IncomeSourceIncomeSourceFK=" + IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + "&" : @"IncomeSourceFK=" + IncomeSourceFK.ToString() + @"&") +
                @"" + (TaxableItemFK < 1 ? "" : withParents ? "TaxableItemTaxableItemFK=" + TaxableItemTaxableItemFK.ToStringUrlParameters(withParents) + "&" : @"TaxableItemFK=" + TaxableItemFK.ToString() + @"&") +
                @"" + (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : @"CurrencyFK=" + CurrencyFK.ToString() + @"&") +
                @"TaxableAmount=" + (TaxableAmount != 0 ? Convert.ToString(TaxableAmount) + "&" : "&") +
                @"TaxPayableAmount=" + (TaxPayableAmount != 0 ? Convert.ToString(TaxPayableAmount) + "&" : "&") +
                @"PayableDueDate=" + Convert.ToString(PayableDueDate) + "&" +
                @"" + (!BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : @"BillDetailsFK=" + BillDetailsFK.ToString() + @"&") +
                @"" + (!CreatedBy.HasValue ? "CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + @"&") +
                @"" + (!CreatedOn.HasValue ? "CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + @"&") +
                @"" + (!UpdatedBy.HasValue ? "UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&") +
                @"" + (!UpdatedOn.HasValue ? "UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&") +
                @"IsDeleted=" + IsDeleted.ToString() + "&" +
                @"SysRowVersion=" + SysRowVersion.ToString() + @"&" +
                @"" + (string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + @"&") +
                @"";
        }

        /// <summary>
        /// Convert to Json
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Takes the form without parents and strips every ampersand. Unlike ToString, it
            // leaves plus signs and spaces unescaped.
            return ToStringUrlParameters().Replace(@"&", "").Replace("&", "").Replace(@"&", "");
        }
        #endregion Functions

        #region Fields

        /// <summary>
        /// Private fields, one for each column, hidden from debugger variable windows by
        /// DebuggerBrowsable(Never).
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _TaxFilingProcessingFK;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _IncomeSourceFK;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _TaxableItemFK;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _TaxableAmount;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _TaxPayableAmount;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _PayableDueDate;
            
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK;
            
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
                
        #endregion Fields 

        #region Foreign TaxFilingProcessingUP)

        /// <summary>
        /// Cache for the lazily loaded parent; it stays null until the getter finds a matching row.
        /// </summary>
        private  TaxFilingProcessing _TaxFilingProcessingTaxFilingProcessingFK;
        /// <summary>
        /// ForeignKey ties this navigation to TaxFilingProcessingFK, and InverseProperty names the
        /// collection on TaxFilingProcessing that lists these assessments for the annotation-based
        /// mapping; the property has only a getter.
        /// </summary>
        [ForeignKey("TaxFilingProcessingFK")]
        [InverseProperty("TaxFilingProcessingAssessmentTaxFilingProcessingFKs")]
        public virtual TaxFilingProcessing TaxFilingProcessingTaxFilingProcessingFK
        {
            get
            {
                // A key below 1 returns null without any query. Otherwise the cached parent is
                // returned, or the row is fetched by EntryID and stored; the key is an int, so the
                // SQL text holds only its digits and sign. If no row matches, FirstOrDefault
                // yields null, nothing is cached and the next read queries again. A parent that is
                // already cached keeps being returned even if TaxFilingProcessingFK changes
                // afterwards.
                return (TaxFilingProcessingFK >= 1 ? _TaxFilingProcessingTaxFilingProcessingFK ?? (_TaxFilingProcessingTaxFilingProcessingFK = DTO.TaxFilingProcessing_X(@"SELECT * FROM tbTaxFilingProcessing WHERE EntryID=" + TaxFilingProcessingFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endregion Foreign TaxFilingProcessingUP)

        #region Foreign IncomeSourceUP)

        private  IncomeSource _IncomeSourceIncomeSourceFK;
        [ForeignKey("IncomeSourceFK")]
        [InverseProperty("TaxFilingProcessingAssessmentIncomeSourceFKs")]
        public virtual IncomeSource IncomeSourceIncomeSourceFK
        {
            get
            {
                // Same pattern as the processing parent: an IncomeSourceFK below 1 gives null, and
                // otherwise one query against tbIncomeSource runs, with its result cached once it
                // is non-null.
                return (IncomeSourceFK >= 1 ? _IncomeSourceIncomeSourceFK ?? (_IncomeSourceIncomeSourceFK = DTO.IncomeSource_X(@"SELECT * FROM tbIncomeSource WHERE EntryID=" + IncomeSourceFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endregion Foreign IncomeSourceUP)

        #region Foreign TaxableItemUP)

        private  TaxableItem _TaxableItemTaxableItemFK;
        [ForeignKey("TaxableItemFK")]
        [InverseProperty("TaxFilingProcessingAssessmentTaxableItemFKs")]
        public virtual TaxableItem TaxableItemTaxableItemFK
        {
            get
            {
                // Same pattern against tbTaxableItem, keyed by TaxableItemFK, with keys below 1
                // skipping the query.
                return (TaxableItemFK >= 1 ? _TaxableItemTaxableItemFK ?? (_TaxableItemTaxableItemFK = DTO.TaxableItem_X(@"SELECT * FROM tbTaxableItem WHERE EntryID=" + TaxableItemFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endregion Foreign TaxableItemUP)

        #region Foreign CurrencyUP)

        private  Currency _CurrencyCurrencyFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("TaxFilingProcessingAssessmentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // The optional key is tested with HasValue rather than with >= 1, so a CurrencyFK
                // of 0 still runs the query, while a null key returns null without touching the
                // database.
                return (CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X(@"SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endregion Foreign CurrencyUP)

        #region Foreign BillDetailsUP)

        private  BillDetails _BillDetailsBillDetailsFK;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("TaxFilingProcessingAssessmentBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // Same rule for the nullable key as Currency, reading from tbBillDetails and
                // caching a non-null result.
                return (BillDetailsFK.HasValue ? _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X(@"SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault()) : null);
            }
        }
        #endregion Foreign BillDetailsUP)

        #region Static
        /// <summary>
        /// Captured once, when the type's static fields are initialized, so it holds the SysDataSP
        /// and session values of that moment. The methods below build the prefix again on each call
        /// and so pick up the current session.
        /// </summary>
        private static string sURL = "" + TaxFilingProcessingAssessment.SysDataSP + "&UserEntry_FK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID);
        /// <summary>
        /// Request string for a page of rows. The search text goes through valNull and then
        /// Uri.EscapeDataString, which turns characters such as &amp; and = into percent escapes so
        /// they stay inside the Search value. Page values are written with the invariant culture,
        /// so pageNo 2 with the default size ends the string with "&amp;Page=2&amp;PageSize=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP}&UserEntry_FK={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)}&Search={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&Page={pageNo.ToString(CultureInfo.InvariantCulture)}&PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Single-row request keyed by EntryID, with the same session prefix and escaped search
        /// text as ALL.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP}&UserEntry_FK={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)}&Search={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&EntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        
        /// <summary>
        /// Differs from RowFirst only in sending the id as LastEntryID.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP}&UserEntry_FK={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)}&Search={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&LastEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Differs from RowFirst only in sending the id as PreviousEntryID.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP}&UserEntry_FK={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)}&Search={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&PreviousEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Differs from RowFirst only in sending the id as NextEntryID; which row comes back
        /// depends on how the receiver reads that parameter.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP}&UserEntry_FK={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)}&Search={System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))}&NextEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion Static
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }



    /// <summary>
    /// Search Parameters
    /// </summary>
    public partial class TaxFilingProcessingAssessment_Search
    {
        #region Fields

        /// <summary>
        /// Each column has a _1 and a _2 filter slot. All are nullable, so an unset filter can be
        /// told apart from a zero value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TaxFilingProcessingFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _IncomeSourceFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TaxableItemFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TaxableAmount_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TaxPayableAmount_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PayableDueDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_1;

        /// <summary>
        /// Second slot of each column's pair; Search() sends it under the column name with 2
        /// appended.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TaxFilingProcessingFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _IncomeSourceFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TaxableItemFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TaxableAmount_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TaxPayableAmount_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PayableDueDate_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK_2;

        #endregion Fields

        #region Properties


        /// <summary>
        /// Computed for each instance at construction from TaxFilingProcessingAssessment.SysDataSP
        /// and the session values of that moment. Search() rebuilds the prefix itself on each call.
        /// </summary>
        private string sURL = "" + TaxFilingProcessingAssessment.SysDataSP + "&UserEntry_FK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID);
        /// <summary>
        /// Builds the request string on each call, starting with SysDataSP and the current
        /// session's user and session IDs, which is the same prefix the static builders use.
        /// </summary>
        public string Search()
        {

            // Appends filters column by column, first slot then second, each only when its value
            // is set. For example, with only EntryID_1 10 and EntryID_2 20 set, the prefix is
            // followed by "&EntryID=" and "&EntryID2=", each with valNull of that number's text.
            // Numbers become text through Convert.ToString in the current culture, and dates
            // through Utils.ToDateString; for dates only, valNull is called without its second
            // argument. No filter value passes through Uri.EscapeDataString here, unlike the
            // search text in the static builders.
            return $"{SysDataSP}&UserEntry_FK={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID)}&SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)}" +
                (EntryID_1.HasValue ? "&EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(EntryID_1), true) : "") + 
                (EntryID_2.HasValue ? "&EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(EntryID_2), true) : "") + 
                (TaxFilingProcessingFK_1.HasValue ? "&TaxFilingProcessingFK=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxFilingProcessingFK_1), true) : "") + 
                (TaxFilingProcessingFK_2.HasValue ? "&TaxFilingProcessingFK2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxFilingProcessingFK_2), true) : "") + 
                (IncomeSourceFK_1.HasValue ? "&IncomeSourceFK=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(IncomeSourceFK_1), true) : "") + 
                (IncomeSourceFK_2.HasValue ? "&IncomeSourceFK2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(IncomeSourceFK_2), true) : "") + 
                (TaxableItemFK_1.HasValue ? "&TaxableItemFK=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxableItemFK_1), true) : "") + 
                (TaxableItemFK_2.HasValue ? "&TaxableItemFK2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxableItemFK_2), true) : "") + 
                (CurrencyFK_1.HasValue ? "&CurrencyFK=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(CurrencyFK_1), true) : "") + 
                (CurrencyFK_2.HasValue ? "&CurrencyFK2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(CurrencyFK_2), true) : "") + 
                (TaxableAmount_1.HasValue ? "&TaxableAmount=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxableAmount_1), true) : "") + 
                (TaxableAmount_2.HasValue ? "&TaxableAmount2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxableAmount_2), true) : "") + 
                (TaxPayableAmount_1.HasValue ? "&TaxPayableAmount=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxPayableAmount_1), true) : "") + 
                (TaxPayableAmount_2.HasValue ? "&TaxPayableAmount2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(TaxPayableAmount_2), true) : "") + 
                (PayableDueDate_1.HasValue ? "&PayableDueDate=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayableDueDate_1)) : "") + 
                (PayableDueDate_2.HasValue ? "&PayableDueDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayableDueDate_2)) : "") + 
                (BillDetailsFK_1.HasValue ? "&BillDetailsFK=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(BillDetailsFK_1), true) : "") + 
                (BillDetailsFK_2.HasValue ? "&BillDetailsFK2=" + ErpWeb.Services.MyCode.Utils.valNull(Convert.ToString(BillDetailsFK_2), true) : "") + 
                ""; 
        }
        #endregion Properties
    }
}
