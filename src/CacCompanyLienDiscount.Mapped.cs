using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCacCompanyLienDiscount", Schema = "dbo")]
    public partial class CacCompanyLienDiscount
    {
        public CacCompanyLienDiscount() { }
        
        private static string _SysDataSP = "dat.spCacCompanyLienDiscountSEL";
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CacCompanyLienCacCompanyLienFK")]
        [Display(Name="Cac Company Lien")]
        [Required]
        public int CacCompanyLienFK { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name="Valuation Date")]
        public System.DateTime ValuationDate { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Discount")]
        public decimal Discount { get; set; }

        /// <summary>
        /// AllowHtml lets this field accept markup that MVC request validation would otherwise
        /// reject.
        /// </summary>
        [AllowHtml]
        [DataType(DataType.MultilineText)]
        [Display(Name="Notes")]
        [MaxLength(2000)]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        public System.DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        public System.DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        public override string ToString()
        {
            // Strips every "?" and "&", including any inside Notes or SysRef, so the fields run
            // together, e.g. "EntryID=5CacCompanyLienFK=7ValuationDate=...".
            return this.ToStringUrlParameters(withParents : false).Replace("?", "").Replace("&", "").Replace("\"\"", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents : withParents).Replace("?", "").Replace("&", "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", "\\r\\n");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "Name=value&" in a fixed order. EntryID and
            // CacCompanyLienFK below 1 count as unset: EntryID is written with an empty value, and
            // CacCompanyLienFK is left out entirely. The dates use the current culture's default
            // format, so the same record can give different text on servers with different
            // cultures.
            return "?" 
				+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" 
				+ (CacCompanyLienFK < 1 ? "" : withParents ? "CacCompanyLienFK=(" + this.CacCompanyLienCacCompanyLienFK.ToStringUrlParameters(withParents) + ")&" : "CacCompanyLienFK=" + CacCompanyLienFK.ToString() + "&") 
				+ "ValuationDate=" + ValuationDate.ToString() + "&" 
				+ "Discount=" + (Discount == 0 ? "" : Discount.ToString()) + "&" 
				+ "Notes=" + (String.IsNullOrEmpty(this.Notes) ? "" : Notes) + "&" 
				+ "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" 
				+ "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" 
				+ "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" 
				+ "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" 
				+ "IsDeleted=" + IsDeleted + "&" 
				+ "SysRowVersion=" + SysRowVersion + "&" 
				+ "SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : SysRef) + "&" 
				+ "&"
            ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("\"\"", "");
        }


        #region "Links"
        Models.CacCompanyLien _cacCompanyLienCacCompanyLienFK;
        [ForeignKey("CacCompanyLienFK")]
        [InverseProperty("CacCompanyLienDiscountCacCompanyLienFKs")]
        public virtual Models.CacCompanyLien CacCompanyLienCacCompanyLienFK
        {
            get
            {
                // An FK below 1 means no parent, so null is returned without a lookup.
                if (this.CacCompanyLienFK < 1)
                    return null;
                // The first lookup result is cached and kept. Changing CacCompanyLienFK afterwards
                // still returns the lien that was cached first.
                if (_cacCompanyLienCacCompanyLienFK == null)
                    _cacCompanyLienCacCompanyLienFK = DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE EntryID = " + this.CacCompanyLienFK).FirstOrDefault();
                return _cacCompanyLienCacCompanyLienFK;
            }
        }
        #endregion

        #region "Parents"
        #endregion

        #region "Children"
        #endregion

        #region Views / SPs
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            // The path is static, so setting it changes the procedure for every later URL built by
            // these static methods in the process. The search class keeps its own copy per
            // instance.
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Every request carries the current session's user and session ids. Page numbers and ids
        /// use the invariant culture so the digits are the same whatever the server culture.
        /// </summary>
        #if REPEAT // built in CacCompanyLienDiscount.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "/" + SysDataSP + "?pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// The row navigation methods differ only in the last parameter: rowFirstId, rowLastId,
        /// previousId or nextId, each taking the current id.
        /// </summary>
        #if REPEAT // built in CacCompanyLienDiscount.cs
        public static string RowFirst(int id, string search = "")
        {
            return "/" + SysDataSP + "?pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&rowFirstId=" + id.ToString(CultureInfo.InvariantCulture);

        }
        public static string RowLast(int id, string search = "")
        {
            return "/" + SysDataSP + "?pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&rowLastId=" + id.ToString(CultureInfo.InvariantCulture);

        }
        public static string RowPrevious(int id, string search = "")
        {
            return "/" + SysDataSP + "?pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&previousId=" + id.ToString(CultureInfo.InvariantCulture);

        }
        public static string RowNext(int id, string search = "")
        {
            return "/" + SysDataSP + "?pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&nextId=" + id.ToString(CultureInfo.InvariantCulture);

        }
        #endif

        #endregion

        #region "Disconnected DataSet"
        public string _ModelName { get { return "CacCompanyLienDiscount"; } }    //Return the model name.
        public string _TableName { get { return "tbCacCompanyLienDiscount"; } }    //Return the table name.
        /// <summary>
        /// The statement ends at "EntryID = ", so the caller must append the id of the row to load.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM	dat.vwCacCompanyLienDiscount_SCH WHERE EntryID = ";} }    //Return the SELECT statement to populate the row.
        #endregion

    }

    /// <summary>
    /// Range search: each "_1" property is the lower bound and the matching "_2" the upper bound.
    /// </summary>
    public partial class CacCompanyLienDiscount_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="CacCompanyLienFK")]
        public Nullable<int> CacCompanyLienFK_1 { get; set; }
        [DataType(DataType.Date)]
        [Display(Name="ValuationDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ValuationDate_1 { get; set; }

        [Display(Name="Discount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Discount_1 { get; set; }

        [Display(Name="Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }


        /// <summary>
        /// GenericCompare makes validation fail when the end value is below the start value. It
        /// applies to EntryID, CacCompanyLienFK, ValuationDate and Discount.
        /// </summary>
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name="CacCompanyLienFK")]
        [GenericCompare(CompareToPropertyName="CacCompanyLienFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CacCompanyLienFK_2 { get; set; }


        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="ValuationDate")]
        [GenericCompare(CompareToPropertyName="ValuationDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> ValuationDate_2 { get; set; }

        [Display(Name="Discount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="Discount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> Discount_2 { get; set; }

        [Display(Name="Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }

        private string _SysDataSP = "dat.spCacCompanyLienDiscountSEL";
        #if REPEAT // built in CacCompanyLienDiscount.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
		/// <summary>
		/// Only bounds that have a value are added, so an empty search sends just the user and
		/// session ids. Dates go through Utils.ToDateString instead of the default DateTime text.
		/// </summary>
		#if REPEAT // built in CacCompanyLienDiscount.cs
		public string Search()
		{
            return "/" + SysDataSP + "?pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (CacCompanyLienFK_1.HasValue ? "&CacCompanyLienFK_1=" + Utils.valNull(CacCompanyLienFK_1.ToString(), true) : "")
                + (CacCompanyLienFK_2.HasValue ? "&CacCompanyLienFK_2=" + Utils.valNull(CacCompanyLienFK_2.ToString(), true) : "")
                + (ValuationDate_1.HasValue ? "&ValuationDate_1=" + Utils.valNull(Utils.ToDateString(ValuationDate_1)) : "")
                + (ValuationDate_2.HasValue ? "&ValuationDate_2=" + Utils.valNull(Utils.ToDateString(ValuationDate_2)) : "")
                + (Discount_1.HasValue ? "&Discount_1=" + Utils.valNull(Discount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Discount_2.HasValue ? "&Discount_2=" + Utils.valNull(Discount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                ;
		}
		#endif
	}
}
