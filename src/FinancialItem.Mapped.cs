/*
 * Maps one row of dbo.tbFinancialItem to an MVC model and builds SQL text around it. Plain
 * properties over private fields carry the columns, and data-annotation attributes drive their
 * display, formatting and validation. The ToString family flattens the values into a query-string
 * shape, then swaps its separators for other characters. Two instance methods load rows of related
 * tables whose key column equals EntryID. Static methods compose EXEC statements for one shared
 * stored procedure, used for paging and record navigation, and fill in the current user and
 * session from session state.
 */
using System;
using System.Net.Http;
using System.Web.Mvc;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
	[Table("tbFinancialItem", Schema = "dbo")]
    public partial class FinancialItem
    {
        #region Fields

        /// <summary>
        /// Backing fields for the column properties; EntryID starts at 0, which the string builders
        /// treat as having no id.
        /// </summary>
        private int _EntryID;
        private string _FinancialItemName;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;

        #endregion

        #region Constructors

        public FinancialItem()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static, so every instance and thread shares this name. The static builders append "ALL"
        /// to it, giving SysData_FinancialItemALL unless SysDataSP is reassigned.
        /// </summary>
        private static string _SysDataSP = "SysData_FinancialItem"; 
        /// <summary>
        /// Identity column: the database assigns the value on insert, so an unsaved item carries 0.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// Required plus MaxLength(150) make validation reject a missing name or one longer than
        /// 150 characters.
        /// </summary>
        [Display(Name = "Financial Item Name")]
        [MaxLength(150)]
        [Required]
        public string FinancialItemName
        {
            get { return _FinancialItemName; }
            set { _FinancialItemName = value; }
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        /// <summary>
        /// Shown and edited as dd-MMM-yyyy only, even though the stored value may carry a time.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// HiddenInput renders this as a hidden field, so the value posts back with an edit without
        /// being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        /// <summary>
        /// Fixed model name, table name and base query for generic callers; _SelectSQL has no
        /// WHERE, so it also returns soft-deleted rows.
        /// </summary>
        public string _ModelName
        {
            get { return "FinancialItem"; }
        }
        public string _TableName
        {
            get { return "tbFinancialItem"; }
        }

        public string _SelectSQL
        {
            get { return $@"SELECT *
                       FROM tbFinancialItem"; }
        }
         

        #endregion

        #region ToString() - ToStringJson() - ToStringUrlParameters() - ToStringUrl()

        /// <summary>
        /// Same text as ToStringUrlParameters but with ?, &amp; and = swapped for á, ö and ñ, so it
        /// can sit inside another value without being split.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("?", "á").Replace("&", "ö").Replace("=", "ñ"); }
        /// <summary>
        /// Unlike ToString, this keeps = as it is and also swaps braces and double quotes for ü, ý
        /// and û.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "á").Replace("&", "ö").Replace("{", "ü").Replace("}", "ý").Replace("\"", "û"); }

        /// <summary>
        /// Lists every column in a fixed order, and an unset value gives an empty pair such as
        /// CreatedBy=&amp;; an EntryID below 1 counts as unset. Example: EntryID 5, name Cash, the
        /// rest null, not deleted, version 0 gives
        /// ?EntryID=5&amp;FinancialItemName=Cash&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0.
        /// Dates use DateTime.ToString in the current culture, and no value is URL-encoded.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                             + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
                             + (string.IsNullOrEmpty(FinancialItemName) ? "FinancialItemName=&" : "FinancialItemName=" + FinancialItemName + "&")
                             + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                             + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                             + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                             + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                             + "IsDeleted=" + IsDeleted.ToString() + "&"
                             + "SysRowVersion=" + SysRowVersion.ToString()
                            ;
        }

        /// <summary>
        /// Drops the leading ? and swaps = and &amp;, so the example above begins
        /// EntryIDñ5öFinancialItemNameñCashö.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("=", "ñ").Replace("&", "ö"); }
        #endregion

        #region Sys Data Functions

        /// <summary>
        /// The getter is private, so only this class reads the name; setting it changes the
        /// procedure for every later call in the process.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        /// <summary>
        /// Loads non-deleted tbCACReturnsFinancials rows whose FinancialID equals this EntryID. The
        /// filter must pass CRUD.IsFilterCondition or an exception is thrown. A non-blank filter
        /// gets an "and " prefix unless it starts with order by, in any letter case. So "Amount
        /// &gt; 0" becomes ...FinancialID = 7 and Amount &gt; 0, while "ORDER BY Amount" is
        /// appended as it is.
        /// </summary>
        public virtual async Task<ICollection<CacReturnsFinancials>> CacReturnsFinancialsFinancialItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            { sqlFilter = "and " + sqlFilter; }

            List<CacReturnsFinancials> rows = await DTO.CacReturnsFinancials("SELECT * FROM tbCACReturnsFinancials WHERE IsDeleted = 0 AND FinancialID = " + this.EntryID.ToString() + " " + sqlFilter + " ");
            return rows;
        }
        /// <summary>
        /// Same filter handling as above, against tbCorporateFinancialDetails through its
        /// FinancialItemID column.
        /// </summary>
        public virtual async Task<ICollection<CorporateFinancialDetails>> CorporateFinancialDetailsFinancialItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            { sqlFilter = "and " + sqlFilter; }

            List<CorporateFinancialDetails> rows = await DTO.CorporateFinancialDetails("SELECT * FROM tbCorporateFinancialDetails WHERE IsDeleted = 0 AND FinancialItemID = " + this.EntryID.ToString() + " " + sqlFilter + " ");
            return rows;
        }

        /// <summary>
        /// Builds the text only, and the caller runs it. The user and session ids come from session
        /// state, and page values use the invariant culture so their digits are never localized.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @GoTo_Entryid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @GoTo_Entryid = -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @GetPrevious_Entryid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @GetNext_Entryid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion


    }
}
