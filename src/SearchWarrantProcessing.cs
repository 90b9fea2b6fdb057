/*
 * Maps one row of dbo.tbSearchWarrantProcessing to a model with validation and display attributes,
 * and adds helpers around it. Three navigation properties resolve the search warrant, processing
 * action and employee keys by running a SELECT through DTO on first read and caching the result on
 * the instance. All the string helpers start from ToStringUrlParameters, which writes set fields
 * as name=value& pairs and can nest each parent's own parameter string. Static methods build exec
 * statements for the stored procedure named by the shared SysDataSP, passing the current session's
 * user and session ids, a search filter, and paging or row arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlTypes;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
#pragma warning disable 1591
    [Table("tbSearchWarrantProcessing", Schema = "dbo")]
    public class SearchWarrantProcessing
    {
        /// <summary>
        /// Sets nothing, so int keys start at 0; the string helpers and navigation getters treat
        /// any key below 1 as unset.
        /// </summary>
        public SearchWarrantProcessing()
        {

        }

        #region " Props "

        /// <summary>
        /// Identity value filled by the database on insert; while it is 0, ToStringUrlParameters
        /// leaves it out.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// ForeignKey here names the SearchWarrantSearchWarrantFK navigation property, which in
        /// turn names this column, so the mapping ties the two together.
        /// </summary>
        [Required]
        [Display(Name = "Search Warrant")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("SearchWarrantSearchWarrantFK")]
        public int SearchWarrantFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Search Warrant Processing Action")]
        public int SearchWarrantProcessingActionFK { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Action By")]
        public int ActionBy { get; set; }

        /// <summary>
        /// Required, and ToStringUrlParameters always writes it, even when it is still
        /// DateTime.MinValue; the dd-MMM-yyyy format also applies in edit fields.
        /// </summary>
        [Display(Name = "Date Started")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateStarted { get; set; }

        /// <summary>
        /// ToStringUrlParameters omits it while it is null.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Completed")]
        public DateTime? DateCompleted { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// IsDeleted and this value are always written by ToStringUrlParameters, so its output
        /// always ends with a trailing '&amp;'.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion

        #region " Props Reserved "

        public string _ModelName
        {
            get
            {
                return "SearchWarrantProcessing";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbSearchWarrantProcessing";
            }
        }

        /// <summary>
        /// {0} takes a comma-separated id list, so string.Format(_SelectSQL, "3,8") yields select *
        /// from [tbSearchWarrantProcessing] where EntryID in (3,8).
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select * from [tbSearchWarrantProcessing] where EntryID in ({0})";
            }
        }


        

        /// <summary>
        /// Uses the flat form without parents. For example, EntryID=5, SearchWarrantFK=2, action 3,
        /// ActionBy 7 gives
        /// "EntryID=5|SearchWarrantFK=2|SearchWarrantProcessingActionFK=3|ActionBy=7|DateStarted=...|IsDeleted=False|SysRowVersion=0|".
        /// The replacements also strip any '?' or "undefined" text found inside Notes or SysRef.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "|").Replace("undefined", "");
        }

        /// <summary>
        /// Defaults to withParents true, so each set key is replaced by its parent's nested
        /// parameter string. The output then has double quotes turned into backslashes, single
        /// quotes into '*' and '+' into spaces, and pairs joined with '|'.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace("\"", @"\").Replace("'", "*").Replace("+", " ");
        }

        /// <summary>
        /// Each field is added only when set: ints must be at least 1, nullables must have a value,
        /// and strings must be non-empty. With withParents true, each key is replaced by the parent
        /// property's ToStringUrlParameters, which triggers the database lookup in that getter.
        /// Dates use DateTime.ToString(), so their text follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (SearchWarrantFK < 1 ? "" : !withParents ?  "SearchWarrantFK=" + SearchWarrantFK.ToString() + "&" : "SearchWarrantSearchWarrantFK=" + SearchWarrantSearchWarrantFK.ToStringUrlParameters(withParents) + "&") +
                 (SearchWarrantProcessingActionFK < 1 ? "" : withParents ? "SearchWarrantProcessingActionSearchWarrantProcessingActionFK=" + SearchWarrantProcessingActionSearchWarrantProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "SearchWarrantProcessingActionFK=" + SearchWarrantProcessingActionFK.ToString() + "&") +
                 (ActionBy < 1 ? "" : withParents ? "EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy.ToString() + "&") +
                "DateStarted=" + DateStarted.ToString() + "&" +
                (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted.ToString() + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }

        /// <summary>
        /// Removes every '&amp;' instead of replacing it, so pairs run together, for example
        /// "EntryID=5SearchWarrantFK=2...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("undefined", "");
        }

        #endregion

        #region " Parents "


        /// <summary>
        /// Foreign key => SearchWarrantFK
        /// References EntryID.
        /// </summary>
        private SearchWarrant SearchWarrantSearchWarrantFK_
        {
            // Per-instance cache for the getter below; it stays null until the first read with a
            // key of 1 or more.
            get;  set; 
        }

        /// <summary>
        /// Foreign key => SearchWarrantFK
        /// References EntryID.
        /// </summary>
        [ForeignKey("SearchWarrantFK")]
        [InverseProperty("SearchWarrantProcessingSearchWarrantFKs")]
        public virtual SearchWarrant SearchWarrantSearchWarrantFK
        {
            // Queries only when the key is at least 1 and nothing is cached yet. FirstOrDefault
            // returns null when no row matches, so a missing row is queried again on every read.
            // Changing SearchWarrantFK later does not clear the cached object.
            get
            {
                if (SearchWarrantFK >= 1)
                {
                    if (SearchWarrantSearchWarrantFK_ == null)
                    {
                        SearchWarrantSearchWarrantFK_ = DTO.SearchWarrant_X("SELECT * FROM tbSearchWarrant WHERE EntryID=" + SearchWarrantFK.ToString()).FirstOrDefault();
                    }
                    return SearchWarrantSearchWarrantFK_;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Foreign key => SearchWarrantProcessingActionFK
        /// References EntryID.
        /// </summary>
        private SearchWarrantProcessingAction SearchWarrantProcessingActionSearchWarrantProcessingActionFK_
        {
            get;  set; 
        }

        /// <summary>
        /// Foreign key => SearchWarrantProcessingActionFK
        /// References EntryID.
        /// </summary>
        [InverseProperty("SearchWarrantProcessingSearchWarrantProcessingActionFKs")]
        [ForeignKey("SearchWarrantProcessingActionFK")]
        public virtual SearchWarrantProcessingAction SearchWarrantProcessingActionSearchWarrantProcessingActionFK
        {
            // Same lazy pattern: it queries tbSearchWarrantProcessingAction by key once, keeps the
            // first row, and returns null for keys below 1.
            get
            {
                if (SearchWarrantProcessingActionFK >= 1)
                {
                    if (SearchWarrantProcessingActionSearchWarrantProcessingActionFK_ == null)
                    {
                        SearchWarrantProcessingActionSearchWarrantProcessingActionFK_ = DTO.SearchWarrantProcessingAction_X("SELECT * FROM tbSearchWarrantProcessingAction WHERE EntryID=" + SearchWarrantProcessingActionFK.ToString()).FirstOrDefault();
                    }
                    return SearchWarrantProcessingActionSearchWarrantProcessingActionFK_;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Foreign key => ActionBy
        /// References EntryID.
        /// </summary>
        private Employee EmployeeActionBy_
        {
            get;  set; 
        }

        /// <summary>
        /// Foreign key => ActionBy
        /// References EntryID.
        /// </summary>
        [ForeignKey("ActionBy")]
        [InverseProperty("SearchWarrantProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            // Same lazy pattern: it looks up tbEmployee by ActionBy once per instance and returns
            // null when ActionBy is below 1.
            get
            {
                if (ActionBy >= 1)
                {
                    if (EmployeeActionBy_ == null)
                    {
                        EmployeeActionBy_ = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault();
                    }
                    return EmployeeActionBy_;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region " Statics "

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure name used by every later statement
        /// built in this process.
        /// </summary>
        private static string _SysDataSP = @"SearchWarrantProcessing_Data";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect the
        /// statements but cannot read the current name.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "exec " + SysDataSP + " " + 
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +
                MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                "'1=1 " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search)) + "'," +
                "0,0,0,default,@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same leading arguments as ALL, then 0,0,-1 and the id in place of the paging arguments.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " + 
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +
                MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                "'1=1 " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search)) + "'," +
                "0,0,-1," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes 1 instead of -1 before the id; everything else matches RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " + 
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +
                MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                "'1=1 " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search)) + "'," +
                "0,0,1," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes -1 before the id, with the same session and filter arguments as the other row
        /// builders.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " + 
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +
                MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                "'1=1 " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search)) + "'," +
                "0,0,-1," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes 1 before the id, with the same session and filter arguments as the other row
        /// builders.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                "exec " + SysDataSP + " " + 
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" +
                MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                "'1=1 " + MyCode.Utils.ReplaceQuote(MyCode.Utils.valNull(search)) + "'," +
                "0,0,1," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

    }
#pragma warning restore 1591
}
