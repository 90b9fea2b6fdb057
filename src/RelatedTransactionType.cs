/*
 * Entity model for related transaction type rows, with data annotations that drive table mapping,
 * validation and display in the web layer. Its instance members turn the current row into text, or
 * fetch VerificationLog rows that point back to it. Its static members build EXEC command strings
 * for the procedure named in SysDataSP. Those commands also carry the current session's user and
 * session id. SysDataSP is static, so setting it changes the procedure for every later call from
 * any caller.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbRelatedTransactionType", Schema = "dbo")]
    public class RelatedTransactionType
    {
        public RelatedTransactionType()
        {
        }

        /// <summary>
        /// Outside code can only set this, not read it; the static builders below read it to choose
        /// the procedure they EXEC.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        private static string _SysDataSP = "selreTra.vwTableData";
        
        /// <summary>
        /// Filled by the database on insert; until then it stays 0, which ToStringUrlParameters
        /// renders as "null".
        /// </summary>
        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        [Display(Name = "Related Transaction Type Name")]
        [MaxLength(250), DataType(DataType.MultilineText), Required()]
        public string RelatedTransactionTypeName { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        public string _ModelName
        {
            get { return "RelatedTransactionType"; }
        }

        public string _TableName
        {
            get { return "selreTra.tbRelatedTransactionType"; }
        }

        /// <summary>
        /// Columns are listed in the same order as the mapped properties, naming each one
        /// explicitly rather than using *.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT EntryID, RelatedTransactionTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM selreTra.tbRelatedTransactionType"; }
        }

        /// <summary>
        /// Strips the braces and every &amp; separator, so pairs run together, e.g. EntryID 5 and
        /// name "Sale" give "EntryID=5RelatedTransactionTypeName=SaleCreatedBy=null...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// Unlike ToString this keeps the &amp; separators. It also drops the two-character text
        /// \r\n and all single and double quotes from values.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\\r\\n", "").Replace("\"", "").Replace("'", "");
        }

        /// <summary>
        /// Every pair is followed by &amp;, including the last, so the result ends in "&amp;}".
        /// Unset nullables, an EntryID below 1 and an empty name all print as "null". Dates use the
        /// current culture's default DateTime format, not the dd-MMM-yyyy display format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "null") + "&"
                + "RelatedTransactionTypeName=" + (String.IsNullOrEmpty(RelatedTransactionTypeName) ? "null" : RelatedTransactionTypeName) + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + "}";
        }

        /// <summary>
        /// Gives the same result as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        #region Foreign Key Parent Collections Get

        /// <summary>
        /// The filter must pass CRUD.IsFilterCondition, or an exception is thrown before any query
        /// runs. A blank or all-space filter yields "WHERE  RelatedTransactionTypeFK = 5" for
        /// EntryID 5. A filter such as "IsDeleted = 0" yields "WHERE IsDeleted = 0 AND
        /// RelatedTransactionTypeFK = 5".
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<VerificationLog>> VerificationLogRelatedTransactionTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.VerificationLog("SELECT * FROM [dbo].[tbVerificationLog] WHERE " + sqlFilter + ((sqlFilter.Trim() == "") ? "" : " AND ") + " RelatedTransactionTypeFK = " + this.EntryID);
        }

        #endregion



        #region SP Calls

                public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        
    }
}
