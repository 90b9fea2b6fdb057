/*
 * Maps rows of tbStaffActivityType to an entity with validation and display attributes, and
 * renders its values as quoted key-value text in URL, plain and JSON-like shapes. Static helpers
 * build query strings whose sp value is a procedure prefix plus "Search". They carry the current
 * user and session ids from session state as p1 and p2, and add search, paging or row-navigation
 * keys. StaffActivityType_Search gathers optional range filters and turns the set ones into p3 to
 * p5 on the same kind of query string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Globalization;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    [Table("tbStaffActivityType", Schema = "dbo")]
    public class StaffActivityType
    {
        public StaffActivityType() { }

        /// <summary>
        /// Static, so one prefix is shared by every caller; a set through SysDataSP changes the sp
        /// value produced by ALL and each Row method at once.
        /// </summary>
        private static string _SysDataSP = "web_StaffActivityType_";
        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Staff Activity Type Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required()]
        public string StaffActivityTypeName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field, so the value travels with the edit form and posts back
        /// unchanged.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "StaffActivityType"; } }

        public string _TableName { get { return "tbStaffActivityType"; } }

        /// <summary>
        /// ID() and IsExists() append a WHERE clause to this text, so the column list here sets
        /// what those queries return.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID, StaffActivityTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM AWACS.tbStaffActivityType"; } }
   
        public override string ToString()
        {
            // For EntryID 5 and name Run this gives {EntryID=5, StaffActivityTypeName=Run, ...};
            // the trailing ";" is kept, and every double quote is removed, including any inside
            // the name.
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ", ").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // For EntryID 5 this gives {EntryID : "5", StaffActivityTypeName : "Run", ...}. Each
            // replace works on the whole string, so an "=" or "&" inside the name is rewritten
            // too.
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace(";", "}").Replace("=", " : ").Replace("12345678/", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1, such as the default 0 of an unsaved row, renders as null, and so
            // does an empty or null name. IsDeleted and SysRowVersion are always quoted. Dates use
            // the current culture's default format.
            return "?EntryID=" + (EntryID < 1 ? "null" : "\"" + EntryID.ToString() + "\"")
                + "&StaffActivityTypeName=" + (!String.IsNullOrEmpty(StaffActivityTypeName) ? "\"" + StaffActivityTypeName + "\"" : "null")
                + "&CreatedBy=" + (CreatedBy == null ? "null" : "\"" + CreatedBy.ToString() + "\"")
                + "&CreatedOn=" + (CreatedOn == null ? "null" : "\"" + CreatedOn.ToString() + "\"")
                + "&UpdatedBy=" + (UpdatedBy == null ? "null" : "\"" + UpdatedBy.ToString() + "\"")
                + "&UpdatedOn=" + (UpdatedOn == null ? "null" : "\"" + UpdatedOn.ToString() + "\"")
                + "&IsDeleted=" + "\"" + IsDeleted.ToString() + "\""
                + "&SysRowVersion=" + "\"" + SysRowVersion.ToString() + "\""
                + ";";
        }

        public string ToStringUrl()
        {
            // Gives EntryID=5&StaffActivityTypeName=Run&... with the leading "?", the final ";"
            // and all quotes removed; values are not URL-encoded here.
            return ToStringUrlParameters().Replace("?", "").Replace(";", "").Replace("\"", "");
        }

        /// <summary>
        /// Loads the customer reports whose StaffActivityTypeFK equals this EntryID. The sqlFilter argument is not
        /// used in the query.
        /// </summary>
        public virtual async Task<ICollection<ErpWeb.Services.Models.StaffReportByCustomer>> StaffReportByCustomerStaffActivityTypeFKs(string sqlFilter = "")
        {
            // EntryID is bound as the @EntryID SQL parameter rather than joined into the text, and
            // the awaited result of Utils.V goes to DTO.StaffReportByCustomer.
            return DTO.StaffReportByCustomer(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStaffReportByCustomer] WHERE StaffActivityTypeFK=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// The getter is private, so code outside the class can replace the prefix but only this
        /// class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>The select of the row whose EntryID the caller puts after it (CRUD.RulingType-StaffActivityType.cs).</summary>
        public static string ID() { return new StaffActivityType()._SelectSQL + " WHERE EntryID ="; }

        /// <summary>The select of the rows whose name the caller puts after it, quoted (CRUD.RulingType-StaffActivityType.cs).</summary>
        public static string IsExists() { return new StaffActivityType()._SelectSQL + " WHERE StaffActivityTypeName = "; }

        /// <summary>
        /// With search "a b" and page 2 this yields
        /// ?sp=web_StaffActivityType_Search&amp;p1=...&amp;p2=...&amp;search=a+b&amp;pageNo=2&amp;pageSize=25,
        /// since UrlEncode turns the space into "+". The session ids in p1 and p2 are not encoded.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?sp=" + SysDataSP + "Search&p1=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&p2=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same query string as ALL minus paging, plus first=id; RowLast, RowPrevious and RowNext
        /// differ only in that last key.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "Search&p1=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&p2=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&first=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ends with last=id; search is encoded the same way as in ALL.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "Search&p1=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&p2=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&last=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ends with previous=id, with id in invariant culture.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "Search&p1=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&p2=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&previous=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ends with next=id, with id in invariant culture.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "?sp=" + SysDataSP + "Search&p1=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&p2=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&next=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Model binding skips SysDataSP, so posted form values don't reach it and it keeps its
    /// initializer unless code sets it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class StaffActivityType_Search
    {
        public StaffActivityType_Search() { }

        /// <summary>
        /// Per-instance, unlike the static prefix in StaffActivityType, so setting it affects only
        /// this search object.
        /// </summary>
        private string _sysDataSP = "web_StaffActivityType_";
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "StaffActivityTypeName")]
        [MaxLength(250)]
        public string StaffActivityTypeName_1 { get; set; }

        /// <summary>
        /// Upper end of the EntryID range, declared with a GreaterThanOrEqual comparison against
        /// EntryID_1 and the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "StaffActivityTypeName")]
        [MaxLength(250)]
        public string StaffActivityTypeName_2 { get; set; }

        /// <summary>
        /// Kept out of JSON output in addition to the private getter.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Only filters that have a value are appended. EntryID_1 goes as p3, EntryID_2 as p4 and
        /// StaffActivityTypeName_1 as p5. An empty name still adds p5 because the check is against
        /// null only. For EntryID_1 = 3 with the rest unset, only p3 follows p2.
        /// </summary>
        public string Search()
        {
            return "?sp=" + SysDataSP + "Search&p1=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&p2=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? "&p3=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "&p4=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (StaffActivityTypeName_1 != null ? "&p5=" + ErpWeb.Services.MyCode.Utils.valNull(StaffActivityTypeName_1, false) : "")
                ;
        }
      
    }
}
