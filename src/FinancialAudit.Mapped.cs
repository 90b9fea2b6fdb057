/*
 * Maps one dbo.tbFinancialAudit row, which is tied to one AuditType record, as an MVC model with
 * validation and display attributes. ToStringUrlParameters renders the row as a JSON-like object,
 * and ToString, ToStringJson and ToStringUrl get their formats by replacing characters in that
 * text. The AuditTypeAuditTypeFK navigation property loads its parent lazily through
 * DTO.AuditType_X and caches it. JobAuditFeesFinancialAuditFKs fetches child fee rows by this
 * EntryID. The static builders produce exec text for the shared SysData procedure, passing this
 * entity's model, table, key and search names as positional arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Models

    [Table("tbFinancialAudit", Schema = "dbo")]
    public partial class FinancialAudit
    {
        #region Properties 

        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
		{
            get;
            set;
        }

        /// <summary>
        /// Names the AuditTypeAuditTypeFK navigation property; both that property and
        /// ToStringUrlParameters treat a value below 1 as having no parent.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("AuditTypeAuditTypeFK")]
        [Display(Name = "Audit Type")]
		public int AuditTypeFK
		{
            get;
            set;
        }

        /// <summary>
        /// Required and non-nullable, unlike the three progress dates below, so
        /// ToStringUrlParameters always writes both period dates as quoted values.
        /// </summary>
        [Display(Name = "Period Covered Start")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime PeriodCoveredStart
		{
            get;
            set;
        }

        [Display(Name = "Period Covered End")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime PeriodCoveredEnd
		{
            get;
            set;
        }

        [Display(Name = "Date Audit Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAuditStarted
		{
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Audit Ended")]
        public DateTime? DateAuditEnded
		{
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Report Submitted")]
        public DateTime? DateReportSubmitted
		{
            get;
            set;
        }

        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Required]
        public string Notes
		{
            get;
            set;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
		{
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
		{
            get;
            set;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
		{
            get;
            set;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
		{
            get;
            set;
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
		{
            get;
            set;
        }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// When empty or null, ToStringUrlParameters writes it as an unquoted null.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
		{
            get;
            set;
        }
        #endregion


		public string _ModelName
        {
            get
            {
				return "FinancialAudit";
			}
		}

        public string _TableName
        {
            get
            {
				return "tbFinancialAudit";
			}
		}

        public string _SelectSQL
        {
            get
            {
				return "select EntryID, AuditTypeFK, PeriodCoveredStart, PeriodCoveredEnd, DateAuditStarted, DateAuditEnded, DateReportSubmitted, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbFinancialAudit";
			}
		}

		
		#region Methods	

        /// <summary>
        /// Strips braces and double quotes from the form without parents, giving flat text such as
        /// EntryID:12,AuditTypeFK:3,PeriodCoveredStart:...
        /// </summary>
        public override string ToString()
        {
            return  ToStringUrlParameters(false)
                .Replace("{",  "")
                .Replace("}",  "")
                .Replace("\"", "");
        }

        /// <summary>
        /// All braces are removed first, including any inside the nested parent text, and only then
        /// do square brackets become braces. With withParents true the outer object therefore has
        /// no braces, while the embedded parent keeps one pair:
        /// "EntryID":"12","AuditTypeAuditTypeFK":{...}.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return  ToStringUrlParameters(withParents)
                .Replace("{",  "")
                .Replace("}",  "")
                .Replace("[",  "{")
                .Replace("]",  "}")
                .Replace(";",  "\",\"");
        }

		/// <summary>
		/// An EntryID below 1 becomes null; other values are written as quoted strings, so 12
		/// becomes "12". An AuditTypeFK below 1 is left out. Otherwise withParents false writes the
		/// key, and true embeds the parent's ToStringUrlParameters(withParents) in square brackets,
		/// which reads AuditTypeAuditTypeFK and may query the database. Dates use the current
		/// culture's default format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
			    + "\"EntryID\":" + ((EntryID < 1) ? "null" : "\"" + EntryID + "\"")

            	+ ((AuditTypeFK < 1)             ? "" : (! withParents ? ",\"AuditTypeFK\":\"" + AuditTypeFK + "\"" : ",\"AuditTypeAuditTypeFK\":[" + AuditTypeAuditTypeFK.ToStringUrlParameters(withParents) + "]"))
            	+ ",\"PeriodCoveredStart\":\"" + PeriodCoveredStart + "\""
            	+ ",\"PeriodCoveredEnd\":\"" + PeriodCoveredEnd + "\""

            	+ ((DateAuditStarted == null)    ? ",\"DateAuditStarted\":null"    : (",\"DateAuditStarted\":\""    + DateAuditStarted    + "\""))
            	+ ((DateAuditEnded == null)      ? ",\"DateAuditEnded\":null"      : (",\"DateAuditEnded\":\""      + DateAuditEnded      + "\""))
            	+ ((DateReportSubmitted == null) ? ",\"DateReportSubmitted\":null" : (",\"DateReportSubmitted\":\"" + DateReportSubmitted + "\""))
            	+ ((string.IsNullOrEmpty(Notes)) ? ",\"Notes\":null"               : (",\"Notes\":\"" + Notes + "\""))
            	+ ((CreatedBy == null)           ? ",\"CreatedBy\":null"           : (",\"CreatedBy\":\""           + CreatedBy           + "\""))
            	+ ((CreatedOn == null)           ? ",\"CreatedOn\":null"           : (",\"CreatedOn\":\""           + CreatedOn           + "\""))
            	+ ((UpdatedBy == null)           ? ",\"UpdatedBy\":null"           : (",\"UpdatedBy\":\""           + UpdatedBy           + "\""))
            	+ ((UpdatedOn == null)           ? ",\"UpdatedOn\":null"           : (",\"UpdatedOn\":\""           + UpdatedOn           + "\""))
            	+ ",\"IsDeleted\":\"" + IsDeleted + "\""
            	+ ",\"SysRowVersion\":\"" + SysRowVersion + "\""
            	+ ((string.IsNullOrEmpty(SysRef))    ? ",\"SysRef\":null"                    : (",\"SysRef\":\""    + SysRef    + "\""))
            	+ "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("{",                "")
                .Replace("}",                "")
                .Replace("\"",               "");
        }
	
        #endregion

        #region Navigation, Child Properties 

        /// <summary>
        /// Returns null without a query when AuditTypeFK is below 1. For key 3 it stores and reuses
        /// the first row of "SELECT * FROM tbAuditType WHERE EntryID = 3". If no row matches, the
        /// field stays null and the next read queries again. A loaded parent is kept even if
        /// AuditTypeFK changes later, because only a null field triggers a load.
        /// </summary>
        [InverseProperty("FinancialAuditAuditTypeFKs")]
        [ForeignKey("AuditTypeFK")]
        public virtual AuditType AuditTypeAuditTypeFK
        {
            get
            {
                return (AuditTypeFK < 1) ? null : _AuditTypeAuditTypeFK
						?? (_AuditTypeAuditTypeFK = DTO.AuditType_X("SELECT * FROM tbAuditType WHERE EntryID = " +  AuditTypeFK).FirstOrDefault());
            }
		}

        private AuditType _AuditTypeAuditTypeFK;

        /// <summary>
        /// A blank filter passes through unchanged. Any other filter is prefixed with " and ", and
        /// if its trimmed text starts with where in any letter case, those five characters are
        /// dropped. For example, "WHERE Amount &gt; 0" becomes " and  Amount &gt; 0", and a null
        /// sqlFilter throws NullReferenceException at Trim.
        /// </summary>
        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesFinancialAuditFKs(string sqlFilter = "")
        {
            sqlFilter = (sqlFilter.Trim() != "") ? " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter) : sqlFilter;

            // With EntryID 12 and that filter the query reads "SELECT * FROM JobAuditFees WHERE
            // FinancialAuditFK=12 and  Amount > 0".
            return await DTO.JobAuditFees("SELECT * FROM JobAuditFees WHERE FinancialAuditFK=" +  EntryID + sqlFilter + "");                           
        }
        #endregion

        #region SP Calls

        /// <summary>
        /// Defaults to SysData. Assigning it switches the procedure for every command built
        /// afterwards.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SysData";

        /// <summary>
        /// With the default paging this builds exec SysData
        /// '','EntAll',&lt;user&gt;,&lt;session&gt;,'FinancialAudit','tbFinancialAudit','EntryID','FinancialAuditI&lt;search&gt;',1,25.
        /// The result of Utils.valNull(search) is placed directly after FinancialAuditI inside that
        /// same quoted argument.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return    "exec " + SysDataSP + " '','EntAll',"
				    + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				    + "'FinancialAudit','tbFinancialAudit','EntryID','FinancialAuditI" + Utils.valNull(search)  + "',"
				    + pageNo.ToString(CultureInfo.InvariantCulture) + ","
				    + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Passes the same leading arguments as ALL with mode EntFrsR and ends with the id instead
        /// of paging; RowLast, RowPrevious and RowNext change only the mode to EntLstR, EntPrvR or
        /// EntNxtR.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return    "exec " + SysDataSP + " '','EntFrsR',"
				    + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				    + "'FinancialAudit','tbFinancialAudit','EntryID','FinancialAuditI" + Utils.valNull(search)  + "'," +  id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return    "exec " + SysDataSP + " '','EntLstR',"
				    + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				    + "'FinancialAudit','tbFinancialAudit','EntryID','FinancialAuditI" + Utils.valNull(search)  + "'," +  id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return    "exec " + SysDataSP + " '','EntPrvR',"
				    + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				    + "'FinancialAudit','tbFinancialAudit','EntryID','FinancialAuditI" + Utils.valNull(search)  + "'," +  id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return    "exec " + SysDataSP + " '','EntNxtR',"
				    + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				    + "'FinancialAudit','tbFinancialAudit','EntryID','FinancialAuditI" + Utils.valNull(search)  + "'," +  id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

    }

    #endregion

}
