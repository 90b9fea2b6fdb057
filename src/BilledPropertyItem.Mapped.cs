namespace ErpWeb.Services.Models
{
    #region Lib
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using System.Collections.Generic;
    using ErpWeb.Services.MyCode;
    using System.Web;
    #endregion

    [Table("tbBilledPropertyItem",Schema ="dbo")]
    /// <summary>
    /// Sys Data Model_Name: tbBilledPropertyItem_Get (Table,Filters,First, Next, New, Update,Delete)
    /// </summary>
    /// <example>var result = ErpWeb.Services.Models.BilledPropertyItem.SysDataSP = "tbBilledPropertyItem_Get"; .ToString();</example>
    public partial class BilledPropertyItem
    {
        #region Gen >  Fields 

       [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
       [Display(Name = "Id")]
       [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Key]
       public int EntryID {  get; set; }

        [ForeignKey("BilledPropertyItemParentFK")]
        [Display(Name = "Parent")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> ParentFK {  get; set; }

        [Required]
        [Display(Name = "Billed Property Class")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int BilledPropertyClassFK {  get; set; }

        [Display(Name = "Bill Group")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        [Required]
        public int BillGroupFK {  get; set; }

        [Required]
        [Display(Name = "Bill Item")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int BillItemFK {  get; set; }

        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime DateStarted {  get; set; }

        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateStopped {  get; set; }

        [Display(Name = "Fixed Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> FixedAmount {  get; set; }

        [Display(Name = "Min Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> MinAmount {  get; set; }

        [Display(Name = "Max Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> MaxAmount {  get; set; }

        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> CurrencyFK {  get; set; }

        [Display(Name = "Meter Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> MeterRate {  get; set; }

        [Display(Name = "Valuation Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> ValuationRate {  get; set; }

        [Display(Name = "Parent Percent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> ParentPercent {  get; set; }

        [Display(Name = "Price Per Unit")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> PricePerUnit {  get; set; }

        [Display(Name = "Units Of Measure")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> UnitsOfMeasureFK {  get; set; }

        [Required]
        [Display(Name = "Deduction?")]
        public bool IsDeduction {  get; set; }

        [Display(Name = "Once At Start?")]
        [Required]
        public bool IsOnceAtStart {  get; set; }

        [Required]
        [Display(Name = "Once At End?")]
        public bool IsOnceAtEnd {  get; set; }

        [Display(Name = "Monthly?")]
        [Required]
        public bool IsMonthly {  get; set; }

        [Display(Name = "Yearly?")]
        [Required]
        public bool IsYearly {  get; set; }

        [Required]
        [Display(Name = "Month01?")]
        public bool IsMonth01 {  get; set; }

        [Display(Name = "Month02?")]
        [Required]
        public bool IsMonth02 {  get; set; }

        [Required]
        [Display(Name = "Month03?")]
        public bool IsMonth03 {  get; set; }

        [Display(Name = "Month04?")]
        [Required]
        public bool IsMonth04 {  get; set; }
        
        [Display(Name = "Month05?")]
        [Required]
        public bool IsMonth05 {  get; set; }

        [Display(Name = "Month06?")]
        [Required]
        public bool IsMonth06 {  get; set; }

        [Display(Name = "Month07?")]
        [Required]
        public bool IsMonth07 {  get; set; }

        [Display(Name = "Month08?")]
        [Required]
        public bool IsMonth08 {  get; set; }

        [Display(Name = "Month09?")]
        [Required]
        public bool IsMonth09 {  get; set; }

        [Display(Name = "Month10?")]
        [Required]
        public bool IsMonth10 {  get; set; }

        [Display(Name = "Month11?")]
        [Required]
        public bool IsMonth11 {  get; set; }

        [Display(Name = "Month12?")]
        [Required]
        public bool IsMonth12 {  get; set; }

        [Display(Name = "By Schedule?")]
        [Required]
        public bool IsBySchedule {  get; set; }

        [Display(Name = "Min Violation Count")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> MinViolationCount {  get; set; }

        [Display(Name = "Max Violation Count")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> MaxViolationCount {  get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> PostingChartFK {  get; set; }

        [MaxLength(150)]
        [Required]
        [Display(Name = "Notes")]
        public string Notes {  get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> CreatedBy {  get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn {  get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public Nullable<int> UpdatedBy {  get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn {  get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {  get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {  get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef {  get; set; }

        [Display(Name = "Renewal Billing Only?")]
        [Required]
        public bool IsRenewalBillingOnly {  get; set; }
        #endregion

        /// <summary>
        /// Sys Data Entities
        /// </summary>
        #region Sys Data API > Entities       

        private BilledPropertyItem _billedPropertyItemParentFK;
        private BilledPropertyClass _billedPropertyClassBilledPropertyClassFK;
        private BillGroup _billGroupBillGroupFK;
        private BillItem _billItemBillItemFK;
        private Currency _currencyCurrencyFK;
        private UnitsOfMeasure _unitsOfMeasureUnitsOfMeasureFK;
        private PostingChart _postingChartPostingChartFK;

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("ParentFK")]
        [InverseProperty("BilledPropertyItemParentFKs")]
        public virtual BilledPropertyItem BilledPropertyItemParentFK { 
            get {
                return ParentFK == null ? null : _billedPropertyItemParentFK ?? (_billedPropertyItemParentFK = DTO.BilledPropertyItem_X("SELECT * FROM tbBilledPropertyItem WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("BilledPropertyClassFK")]
        [InverseProperty("BilledPropertyItemBilledPropertyClassFKs")]
        public virtual BilledPropertyClass BilledPropertyClassBilledPropertyClassFK { 
            get {
                return BilledPropertyClassFK < 1 ? null : _billedPropertyClassBilledPropertyClassFK ?? (_billedPropertyClassBilledPropertyClassFK = DTO.BilledPropertyClass_X("SELECT * FROM tbBilledPropertyClass WHERE EntryID=" + BilledPropertyClassFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("BillGroupFK")]
        [InverseProperty("BilledPropertyItemBillGroupFKs")]
        public virtual BillGroup BillGroupBillGroupFK { 
            get {
                return BillGroupFK < 1 ? null : _billGroupBillGroupFK ?? (_billGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID=" + BillGroupFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("BillItemFK")]
        [InverseProperty("BilledPropertyItemBillItemFKs")]
        public virtual BillItem BillItemBillItemFK { 
            get {
                return BillItemFK < 1 ? null : _billItemBillItemFK ?? (_billItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID=" + BillItemFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("BilledPropertyItemCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { 
            get {
                return CurrencyFK == null ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("BilledPropertyItemUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK { 
            get {
                return UnitsOfMeasureFK == null ? null : _unitsOfMeasureUnitsOfMeasureFK ?? (_unitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif

        #if REPEAT // built in BilledPropertyItem.cs
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BilledPropertyItemPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { 
            get {
                return PostingChartFK == null ? null : _postingChartPostingChartFK ?? (_postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault()) ; 
            } 
        }
        #endif
        #endregion

        #region  Gen > Model and Table
        #if REPEAT // built in BilledPropertyItem.cs
        public  string _ModelName {
        get{
              return "BilledPropertyItem";
            }
        }
        public  string _TableName {
        get{
              return "tbBilledPropertyItem";
            }
        }
        public string _SelectSQL {
        get{
              return "SELECT EntryID,ParentFK,BilledPropertyClassFK,BillGroupFK,BillItemFK,DateStarted,DateStopped,FixedAmount,MinAmount,MaxAmount,CurrencyFK,MeterRate,ValuationRate,ParentPercent,PricePerUnit,UnitsOfMeasureFK,IsDeduction,IsOnceAtStart,IsOnceAtEnd,IsMonthly,IsYearly,IsMonth01,IsMonth02,IsMonth03,IsMonth04,IsMonth05,IsMonth06,IsMonth07,IsMonth08,IsMonth09,IsMonth10,IsMonth11,IsMonth12,IsBySchedule,MinViolationCount,MaxViolationCount,PostingChartFK,Notes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,IsRenewalBillingOnly from tbBilledPropertyItem where EntryID="; 
        }
        }
        #endif
        #endregion

        #region Gen > ToString
        public override string ToString()
        {
            return ToStringUrlParameters().
                Replace("?", "").Replace("&", ", ").Replace("=", ":");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                Replace("?", "").Replace("&", ", ").Replace("=", "\":\"").Replace(", ", "\", \"").Replace("\"\"", "\"");
        }
        /// <summary>
        /// Get a string with all the parameters in a Url format "key=value&Key2=Value"
        /// </summary>
        /// <param name="withParents">When True will create a string using all tbBilledPropertyItem parents  </param>
        /// <returns>a string in a url format "key=value&Key2=Value" </returns>
        /// <example>ToStringUrlParameters() result 
        /// ?EntryID=X&ParentFK=X&BilledPropertyClassFK=X&BillGroupFK=X&BillItemFK=X&DateStarted=X&DateStopped=X&FixedAmount=X&MinAmount=X&MaxAmount=X&CurrencyFK=X&MeterRate=X&ValuationRate=X&ParentPercent=X&PricePerUnit=X&UnitsOfMeasureFK=X&IsDeduction=X&IsOnceAtStart=X&IsOnceAtEnd=X&IsMonthly=X&IsYearly=X&IsMonth01=X&IsMonth02=X&IsMonth03=X&IsMonth04=X&IsMonth05=X&IsMonth06=X&IsMonth07=X&IsMonth08=X&IsMonth09=X&IsMonth10=X&IsMonth11=X&IsMonth12=X&IsBySchedule=X&MinViolationCount=X&MaxViolationCount=X&PostingChartFK=X&Notes=X&CreatedBy=X&CreatedOn=X&UpdatedBy=X&UpdatedOn=X&IsDeleted=X&SysRowVersion=X&SysRef=X&IsRenewalBillingOnly=X
        /// </example> 
        #if REPEAT // built in BilledPropertyItem.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string asp = "?";
            asp += EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&";
            asp += !ParentFK.HasValue ?        "" : withParents ? "ParentFK="        + BilledPropertyItemParentFK.ToStringUrlParameters(withParents)       + "&" : "ParentFK="        + ParentFK.ToString() + "&";
            asp += BilledPropertyClassFK < 1 ? "" : withParents ? "BilledPropertyClassFK=" + BilledPropertyClassBilledPropertyClassFK.ToStringUrlParameters(withParents) + "&" : "BilledPropertyClassFK=" + BilledPropertyClassFK.ToString() + "&";
            asp += BillGroupFK < 1 ? ""             : withParents ? "BillGroupFK="     + BillGroupBillGroupFK.ToStringUrlParameters(withParents)   + "&" : "BillGroupFK="     + BillGroupFK.ToString() + "&";
            asp += BillItemFK < 1 ? ""              : withParents ? "BillItemFK="      + BillItemBillItemFK.ToStringUrlParameters(withParents)     + "&" : "BillItemFK="      + BillItemFK.ToString() + "&";
            asp += "DateStarted=" + DateStarted.ToString() + "&";
            asp += !DateStopped.HasValue ? "DateStopped=" + "&" : "DateStopped=" + DateStopped.ToString() + "&";
            asp += !FixedAmount.HasValue ? "FixedAmount=" + "&" : "FixedAmount=" + FixedAmount.ToString() + "&";
            asp += !MinAmount.HasValue ? "MinAmount=" + "&" : "MinAmount=" + MinAmount.ToString() + "&";
            asp += !MaxAmount.HasValue ? "MaxAmount=" + "&" : "MaxAmount=" + MaxAmount.ToString() + "&";
            asp += !CurrencyFK.HasValue ? "" : withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&";
            asp += !MeterRate.HasValue ? "MeterRate=" + "&" : "MeterRate=" + MeterRate.ToString() + "&";
            asp += !ValuationRate.HasValue ? "ValuationRate=" + "&" : "ValuationRate=" + ValuationRate.ToString() + "&";
            asp += !ParentPercent.HasValue ? "ParentPercent=" + "&" : "ParentPercent=" + ParentPercent.ToString() + "&";
            asp += !PricePerUnit.HasValue ? "PricePerUnit=" + "&" : "PricePerUnit=" + PricePerUnit.ToString() + "&";
            asp += !UnitsOfMeasureFK.HasValue ? "" : withParents ? "UnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&";
            asp += "IsDeduction=" + IsDeduction.ToString() + "&";
            asp += "IsOnceAtStart=" + IsOnceAtStart.ToString() + "&";
            asp += "IsOnceAtEnd=" + IsOnceAtEnd.ToString() + "&";
            asp += "IsMonthly=" + IsMonthly.ToString() + "&";
            asp += "IsYearly=" + IsYearly.ToString() + "&";
            asp += "IsMonth01=" + IsMonth01.ToString() + "&";
            asp += "IsMonth02=" + IsMonth02.ToString() + "&";
            asp += "IsMonth03=" + IsMonth03.ToString() + "&";
            asp += "IsMonth04=" + IsMonth04.ToString() + "&";
            asp += "IsMonth05=" + IsMonth05.ToString() + "&";
            asp += "IsMonth06=" + IsMonth06.ToString() + "&";
            asp += "IsMonth07=" + IsMonth07.ToString() + "&";
            asp += "IsMonth08=" + IsMonth08.ToString() + "&";
            asp += "IsMonth09=" + IsMonth09.ToString() + "&";
            asp += "IsMonth10=" + IsMonth10.ToString() + "&";
            asp += "IsMonth11=" + IsMonth11.ToString() + "&";
            asp += "IsMonth12=" + IsMonth12.ToString() + "&";
            asp += "IsBySchedule=" + IsBySchedule.ToString() + "&";
            asp += !MinViolationCount.HasValue ? "MinViolationCount=" + "&" : "MinViolationCount=" + MinViolationCount.ToString() + "&";
            asp += !MaxViolationCount.HasValue ? "MaxViolationCount=" + "&" : "MaxViolationCount=" + MaxViolationCount.ToString() + "&";
            asp += !PostingChartFK.HasValue ? "" : withParents ? "PostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&";
            asp += string.IsNullOrEmpty(Notes) ? "Notes=" + "&" : "Notes=" + Notes + "&";
            asp += !CreatedBy.HasValue ? "CreatedBy=" + "&" : "CreatedBy=" + CreatedBy.ToString() + "&";
            asp += !CreatedOn.HasValue ? "CreatedOn=" + "&" : "CreatedOn=" + CreatedOn.ToString() + "&";
            asp += !UpdatedBy.HasValue ? "UpdatedBy=" + "&" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
            asp += !UpdatedOn.HasValue ? "UpdatedOn=" + "&" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
            asp += "IsDeleted=" + IsDeleted.ToString() + "&";
            asp += "SysRowVersion=" + SysRowVersion.ToString() + "&";
            asp += string.IsNullOrEmpty(SysRef) ? "SysRef=" + "&" : "SysRef=" + SysRef + "&";
            asp += "IsRenewalBillingOnly=" + IsRenewalBillingOnly.ToString();
            return asp;
        }
        #endif
        #endregion

        #region Gen > ToStringUrl
        /// <summary>
        /// Get a string with all the parameters in a Url format "Value=Key? /Value/Key2/Value"
        /// </summary>
        /// <returns>a string in a url format "Value/key/Value" </returns>
        /// <example> ToStringUrl() results in this string 
        /// /X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X/X
        /// </example> 
        #if REPEAT // built in BilledPropertyItem.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("=", "/").Replace("&", "/");
        }
        #endif
        #endregion

        #region Gen > Access to Foreign Tables
        /// <summary>
        /// Get a ICollection list for each BillDetails with ParentFK = this.BilledPropertyItemFKs
        /// </summary>
        /// <param name="sqlFilter">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>ICollection<BillDetails></returns> 
        public async virtual System.Threading.Tasks.Task<ICollection<BillDetails>> BillDetailsBilledPropertyItemFKs(string sqlFilter = "")
            {
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                {
                    sqlFilter = " and " + sqlFilter;
                }
                return await DTO.BillDetails("SELECT * FROM tbBillDetails WHERE BilledPropertyItemFK = " + this.EntryID + sqlFilter + " order by EntryID");
            }

        /// <summary>
        /// Get a ICollection list for each BilledPropertyItem with ParentFK = this.BilledPropertyItemFKs
        /// </summary>
        /// <param name="sqlFilter">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>ICollection<BilledPropertyItem></returns> 
        public async virtual System.Threading.Tasks.Task<ICollection<BilledPropertyItem>> BilledPropertyItemParentFKs(string sqlFilter = "")
            {
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                {
                    sqlFilter = " and " + sqlFilter;
                }
                return await DTO.BilledPropertyItem("SELECT * FROM tbBilledPropertyItem WHERE ParentFK = " + this.EntryID + sqlFilter + " order by EntryID");
            }

        /// <summary>
        /// Get a ICollection list for each BilledPropertyItemSchedule with ParentFK = this.BilledPropertyItemFKs
        /// </summary>
        /// <param name="sqlFilter">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>ICollection<BilledPropertyItemSchedule></returns> 
        public async virtual System.Threading.Tasks.Task<ICollection<BilledPropertyItemSchedule>> BilledPropertyItemScheduleBilledPropertyItemFKs(string sqlFilter = "")
            {
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
                if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                {
                    sqlFilter = " and " + sqlFilter;
                }
                return await DTO.BilledPropertyItemSchedule("SELECT * FROM BilledPropertyItemSchedule WHERE BilledPropertyItemFK = " + this.EntryID + sqlFilter + " order by EntryID");
            }
        #endregion

        /// <summary>
        /// Sys Data API
        /// </summary>
        #region Sys Data API

        private static string _sysDataSP = "tbBilledPropertyItem_Get";

        /// <summary>
        /// Name of the API end point (stored procedure) used by the url builders below.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Get a Url for API end point [SysDataSP] with all fields for all records or with optional filter.
        /// </summary>
        /// <value>API url</value>
        /// <param name="search">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>Url string end point</returns>
        #if REPEAT // built in BilledPropertyItem.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            { 
                return "db/" + SysDataSP +
                "?pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&pSysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&Filters=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + 
                "&pPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                "&pPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        #endif

        /// <summary>
        /// Get a Url for API end point [SysDataSP] with all fields for the first record
        /// with optional filter.
        /// </summary>
        /// <value>API url</value>
        /// <param name="search">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>Url string end point</returns>
        #if REPEAT // built in BilledPropertyItem.cs
        public static string RowFirst(int id, string search = "")
        {
                return "db/" + SysDataSP +
                "?pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&pSysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&Filters=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + 
                "&pToRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get a Url for API end point [SysDataSP] with all fields for the last record
        /// with optional filter.
        /// </summary>
        /// <value>API url</value>
        /// <param name="search">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>Url string end point</returns>
        #if REPEAT // built in BilledPropertyItem.cs
        public static string RowLast(int id, string search = "")
        {
                return "db/" + SysDataSP +
                "?pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&pSysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&Filters=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&pFromRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get a Url for API end point [SysDataSP] with all fields for the record before id
        /// with optional filter.
        /// </summary>
        /// <value>API url</value>
        /// <param name="search">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>Url string end point</returns>
        #if REPEAT // built in BilledPropertyItem.cs
        public static string RowPrevious(int id, string search = "")
        {
                return "db/" + SysDataSP +
                "?pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&pSysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&Filters=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&pBeforeRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get a Url for API end point [SysDataSP] with all fields for the record after id
        /// with optional filter.
        /// </summary>
        /// <value>API url</value>
        /// <param name="search">Optional parameters that will be part of the filter "First where id=1 and ....".</param>
        /// <returns>Url string end point</returns>
        #if REPEAT // built in BilledPropertyItem.cs
        public static string RowNext(int id, string search = "")
        {
                return "db/" + SysDataSP +
                "?pUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&pSysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "&Filters=" + HttpUtility.UrlEncode(MyCode.Utils.valNull(search)) + "&pAfterRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
}
