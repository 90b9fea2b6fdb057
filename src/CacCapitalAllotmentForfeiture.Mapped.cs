namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    [Table("tbCacCapitalAllotmentForfeiture", Schema = "dbo")]
    public partial class CacCapitalAllotmentForfeiture
    {

        public CacCapitalAllotmentForfeiture() { }


        /// <summary>
        /// This is static, so assigning SysDataSP changes the prefix for every later ALL and Row*
        /// call in the process, not just for one instance.
        /// </summary>
        static string sysDataSPviaSession = "sys.ValnerexSP_SysData";

        /// <summary>
        /// Shortcut to SP from SysData
        /// </summary>
        public static string SysDataSP { private get { return sysDataSPviaSession; } set { sysDataSPviaSession = value; } }


        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int EntryID { get; set; }

        [Display(Name = "Cac Capital Allotment Call Up")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [ForeignKey("CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK")]

        public int CacCapitalAllotmentCallUpFK { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so the edit box shows and expects that
        /// pattern.
        /// </summary>
        [Display(Name = "Date Shares Forfeited")]
        [Required]

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public DateTime DateSharesForfeited { get; set; }

        [Display(Name = "Quantity Forfeited")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int QuantityForfeited { get; set; }

        [Display(Name = "Shares Forfeiture Type")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int SharesForfeitureTypeFK { get; set; }

        /// <summary>
        /// AllowHtml lets MVC request validation accept markup in Notes. MaxLength still limits it
        /// to 2000 characters.
        /// </summary>
        [Display(Name = "Notes")]

        [DataType(DataType.MultilineText)]
        [AllowHtml]
        [MaxLength(2000)]

        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Required on a non-nullable bool always passes, because the property always has a value.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]

        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders the row version as a hidden field, so the posted edit form carries
        /// it back unchanged.
        /// </summary>
        [Display(Name = "Sys Row Version")]

        [HiddenInput]

        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]


        [MaxLength(150)]

        public string SysRef { get; set; }


        public string _ModelName { get { return "CacCapitalAllotmentForfeiture"; } } // to be used when we need the model's name
        public string _TableName { get { return "tvrpCacCapitalAllotmentForfeitures"; } } // to be used when we need the table's name
        public string _SelectSQL { get { return "execute sys.ValnerexSP_ViewSelect 'tvrpCacCapitalAllotmentForfeitures'"; } }


        /// <summary>
        /// Returns the parameters needed to create this object in the format: Property1=Value1&Property2=Value2....
        /// </summary>        
        public override string ToString()
        {
            // The order of the Replace calls matters. "=&" must become "=null&" before each "&"
            // becomes "&amp;", because afterwards the "=&" sequence would no longer match. Finally
            // every ", " is removed.
            return ToStringUrlParameters().Replace("=&","=null&").Replace("&","&amp;").Replace(", ","");
        }

        /// <summary>
        /// Returns the parameters needed to create this object in JSON format.
        /// </summary> 
        /// <param name="withParents">If true (default), returns the Parent objects also in JSON format.</param>
        public string ToStringJson(bool withParents = true)
        {
            // This follows the same order as ToString, then turns double quotes into single quotes
            // and "%2f" into "/". Only the lowercase "%2f" is matched. Parents are included by
            // default here, unlike ToStringUrlParameters.
            return ToStringUrlParameters(withParents).Replace("=&", "=null&").Replace("&", "&amp;").Replace(", ","").Replace("\"", "'").Replace("%2f","/");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return

               "&amp;" +

               (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +

               (CacCapitalAllotmentCallUpFK < 1 ? "" :  withParents ? "CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK=" + CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK.ToStringUrlParameters(withParents) + "&" : "CacCapitalAllotmentCallUpFK=" + CacCapitalAllotmentCallUpFK.ToString() + "&") +

               ("DateSharesForfeited=" + DateSharesForfeited.ToString()) + "&" +

               (QuantityForfeited < 1 ? "QuantityForfeited=&" : "QuantityForfeited=" + QuantityForfeited.ToString() + "&") +

               (SharesForfeitureTypeFK < 1 ? "" :  withParents ? "SharesForfeitureTypeSharesForfeitureTypeFK=" + SharesForfeitureTypeSharesForfeitureTypeFK.ToStringUrlParameters(withParents) + "&" : "SharesForfeitureTypeFK=" + SharesForfeitureTypeFK.ToString() + "&") +

               (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +

               (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +

               (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +

               (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +

               (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +

               ("IsDeleted=" + IsDeleted.ToString()) + "&" +

               ("SysRowVersion=" + SysRowVersion.ToString()) + "&" +

               (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") + 
               ""
            ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }


        // For datatable datasource in a Grid 

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments are positional: command, user, session, view, search text, page number
            // and page size. Page numbers use InvariantCulture, so the digits do not depend on the
            // server culture. The search text has its quotes doubled before valNull sees it.
            return "execute " + SysDataSP + " 'cmdSSP_VIEWDATA' ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'tbrpCacCapitalAllotmentForfeiture', " + ErpWeb.Services.MyCode.Utils.valNull(QuoteLiteral(search)) + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";

        }

        // Doubles single quotes so the text stays inside its SQL string literal
        private static string QuoteLiteral(string value)
        {
            // A null stays null, so valNull still receives a null. For example, "O'Neil" becomes
            // "O''Neil", which keeps the apostrophe inside the SQL string literal.
            return value == null ? null : value.Replace("'", "''");
        }



        // For datatable datasource in a Grid 
        public static string RowFirst(int id, string search = "")
        {
            // The two empty arguments sit where ALL passes the page number and page size. This
            // keeps the direction keyword and the id in the same positions for every Row* call.
            return "execute " + SysDataSP + " 'cmdSSP_VIEWDATA' ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'tbrpCacCapitalAllotmentForfeiture', " + ErpWeb.Services.MyCode.Utils.valNull(QuoteLiteral(search)) + ", '', '','FIRST', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        // For datatable datasource in a Grid 
        public static string RowLast(int id, string search = "")
        {
            return "execute " + SysDataSP + " 'cmdSSP_VIEWDATA' ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'tbrpCacCapitalAllotmentForfeiture', " + ErpWeb.Services.MyCode.Utils.valNull(QuoteLiteral(search)) + ", '', '','LAST', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }


        // For datatable datasource in a Grid 
        public static string RowPrevious(int id, string search = "")
        {
            return "execute " + SysDataSP + " 'cmdSSP_VIEWDATA' ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'tbrpCacCapitalAllotmentForfeiture', " + ErpWeb.Services.MyCode.Utils.valNull(QuoteLiteral(search)) + ", '', '','PREVIOUS', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        // For datatable datasource in a Grid 
        public static string RowNext(int id, string search = "")
        {
            return "execute " + SysDataSP + " 'cmdSSP_VIEWDATA' ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'tbrpCacCapitalAllotmentForfeiture', " + ErpWeb.Services.MyCode.Utils.valNull(QuoteLiteral(search)) + ", '', '','NEXT', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }







        private CacCapitalAllotmentCallUp _CacCapitalAllotmentCallUp;

        [ForeignKey("CacCapitalAllotmentCallUpFK")]
        [InverseProperty("CacCapitalAllotmentForfeitureCacCapitalAllotmentCallUpFKs")]
        public virtual CacCapitalAllotmentCallUp CacCapitalAllotmentCallUpCacCapitalAllotmentCallUpFK
        {
            get
            {
                // A foreign key below 1 means there is no parent, so null is returned without any
                // query.
                if (CacCapitalAllotmentCallUpFK >= 1)
                {
                    // The loaded record is kept in the field, so later reads of this property do
                    // not query again.
                    if (_CacCapitalAllotmentCallUp == null)
                    {
                        _CacCapitalAllotmentCallUp = DTO.CacCapitalAllotmentCallUp_X("SELECT * FROM tbCacCapitalAllotmentCallUp WHERE EntryID = " + CacCapitalAllotmentCallUpFK.ToString()).FirstOrDefault();
                    }
                    return _CacCapitalAllotmentCallUp;
                }
                else { return null; }
            }
        }

        private SharesForfeitureType _SharesForfeitureType;

        [ForeignKey("SharesForfeitureTypeFK")]
        [InverseProperty("CacCapitalAllotmentForfeitureSharesForfeitureTypeFKs")]
        public virtual SharesForfeitureType SharesForfeitureTypeSharesForfeitureTypeFK
        {
            get
            {
                // A foreign key below 1 means there is no forfeiture type, so null is returned
                // without any query.
                if (SharesForfeitureTypeFK >= 1)
                {
                    // The loaded record is kept in the field, so later reads of this property do
                    // not query again.
                    if (_SharesForfeitureType == null)
                    {
                        _SharesForfeitureType = DTO.SharesForfeitureType_X("SELECT * FROM tbSharesForfeitureType WHERE EntryID = " + SharesForfeitureTypeFK.ToString()).FirstOrDefault();
                    }
                    return _SharesForfeitureType;
                }
                else { return null; }
            }
        }

    }

    // Search model
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCapitalAllotmentForfeiture_Search
    {

        public CacCapitalAllotmentForfeiture_Search() { }


        /// <summary>
        /// Unlike the static field in CacCapitalAllotmentForfeiture, this one is per instance, so
        /// setting it on one search object leaves others unchanged.
        /// </summary>
        string sysDataSPviaSession = "sys.ValnerexSP_SysData";

        public string SysDataSP { private get { return sysDataSPviaSession; } set { sysDataSPviaSession = value; } }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        [Display(Name = "CacCapitalAllotmentCallUpFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CacCapitalAllotmentCallUpFK_1 { get; set; }

        [Display(Name = "DateSharesForfeited")]

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]

        public DateTime? DateSharesForfeited_1 { get; set; }

        [Display(Name = "QuantityForfeited")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? QuantityForfeited_1 { get; set; }

        [Display(Name = "SharesForfeitureTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? SharesForfeitureTypeFK_1 { get; set; }

        [Display(Name = "Notes")]


        [MaxLength(2000)]

        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value lower than EntryID_1. The same start/end rule
        /// applies to each _2 property.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 { get; set; }

        [Display(Name = "CacCapitalAllotmentCallUpFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [GenericCompare(CompareToPropertyName = "CacCapitalAllotmentCallUpFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? CacCapitalAllotmentCallUpFK_2 { get; set; }

        [Display(Name = "DateSharesForfeited")]

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateSharesForfeited_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public DateTime? DateSharesForfeited_2 { get; set; }

        [Display(Name = "QuantityForfeited")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [GenericCompare(CompareToPropertyName = "QuantityForfeited_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? QuantityForfeited_2 { get; set; }

        [Display(Name = "SharesForfeitureTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [GenericCompare(CompareToPropertyName = "SharesForfeitureTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? SharesForfeitureTypeFK_2 { get; set; }

        [Display(Name = "Notes")]


        [MaxLength(2000)]

        public string Notes_2 { get; set; }


        #if REPEAT // built in CacCapitalAllotmentForfeiture.cs
        public string Search()
        {
            // A filter is appended only when its value is set, so an empty search object sends
            // just the command, user and session. Dates pass through ToDateString before valNull;
            // the numeric bounds go through valNull with true.
            return "execute " + SysDataSP + " 'cmdSSP_VIEWDATA' ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (!EntryID_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) + "") + (!EntryID_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) + "") + (!CacCapitalAllotmentCallUpFK_1.HasValue ? "" : ",'CacCapitalAllotmentCallUpFK', '" + (CacCapitalAllotmentCallUpFK_2.HasValue ? ">=" : "=") + "', " + ErpWeb.Services.MyCode.Utils.valNull(CacCapitalAllotmentCallUpFK_1.ToString(),true) + "") + (!CacCapitalAllotmentCallUpFK_2.HasValue ? "" : ",'CacCapitalAllotmentCallUpFK', '<=', " + ErpWeb.Services.MyCode.Utils.valNull(CacCapitalAllotmentCallUpFK_2.ToString(),true) + "") + (!DateSharesForfeited_1.HasValue ? "" : ",'DateSharesForfeited', '>='," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSharesForfeited_1))) + (!DateSharesForfeited_2.HasValue ? "" : ",'DateSharesForfeited', '<='," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSharesForfeited_2))) + (!QuantityForfeited_1.HasValue ? "" : ",'QuantityForfeited', '" + (QuantityForfeited_2.HasValue ? ">=" : "=") + "', " + ErpWeb.Services.MyCode.Utils.valNull(QuantityForfeited_1.ToString(),true) + "") + (!QuantityForfeited_2.HasValue ? "" : ",'QuantityForfeited', '<=', " + ErpWeb.Services.MyCode.Utils.valNull(QuantityForfeited_2.ToString(),true) + "") + (!SharesForfeitureTypeFK_1.HasValue ? "" : ",'SharesForfeitureTypeFK', '" + (SharesForfeitureTypeFK_2.HasValue ? ">=" : "=") + "', " + ErpWeb.Services.MyCode.Utils.valNull(SharesForfeitureTypeFK_1.ToString(),true) + "") + (!SharesForfeitureTypeFK_2.HasValue ? "" : ",'SharesForfeitureTypeFK', '<=', " + ErpWeb.Services.MyCode.Utils.valNull(SharesForfeitureTypeFK_2.ToString(),true) + "") + "";

        }
        #endif
    }
}
