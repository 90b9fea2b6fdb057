/*
 * NewsLetter holds one row of dbo.tbNewsLetter in private fields exposed through plain properties.
 * It turns that row into text, loads its Frequency parent and subscription children with raw
 * SELECTs through DTO, and builds EXEC command text for the stored procedure named in SysDataSP.
 * ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and then patch its
 * output with string replacements, so changing a separator there changes all three. SysDataSP is
 * static, so every instance and every static builder shares one value.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
    
namespace ErpWeb.Services.Models
{
    [Table("tbNewsLetter", Schema = "dbo")]
    public partial class NewsLetter
    {    
        // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
        public const string eEntryID = "EntryID";
        public const string eNewsLetterName = "NewsLetterName";
        public const string eFrequencyFK = "FrequencyFK";
        public const string eLastIssueDate = "LastIssueDate";
        public const string eIsDefault = "IsDefault";
        public const string eCreatedBy = "CreatedBy";
        public const string eCreatedOn = "CreatedOn";
        public const string eUpdatedBy = "UpdatedBy";
        public const string eUpdatedOn = "UpdatedOn";
        public const string eIsDeleted = "IsDeleted";
        public const string eSysRowVersion = "SysRowVersion";
        public const string eSysRef = "SysRef";

        
        public string _ModelName                    	            { get { return "NewsLetter"; } }

        public string _TableName         			                { get { return "dbo.tbNewsLetter"; } }

        /// <summary>
        /// This is fixed query text with no filter, paging or session values, unlike ALL, which
        /// goes through the stored procedure.
        /// </summary>
        public string _SelectSQL            	                    { get { return "SELECT * FROM dbo_NewsLetter_ALL()"; } }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _NewsLetterName;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FrequencyFK;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _LastIssueDate;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDefault;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Holds the Frequency loaded by FrequencyFrequencyFK for the rest of this instance's life;
        /// the FrequencyFK setter does not reset it.
        /// </summary>
        private Frequency _FrequencyFK1;

        private static string _SysDataSP = " Search_DB ";


        public override string ToString()
        {
            // Removes the leading "?" but keeps the leading "&" and the closing "}", so the result
            // reads "&EntryID=3&NewsLetterName=...}".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&&", "&").Replace("&&", "");
        }
      
        public string ToStringJson(bool withParents = true)
        {
            // Replacing the first "&EntryID" with "{EntryID" supplies the opening brace that
            // matches the closing "}" appended by ToStringUrlParameters, giving "{EntryID=3&...}".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&&", "&").Replace("&EntryID", "{EntryID").Replace("&&", "&").Replace("&}", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column is appended as "&Name=value". Empty strings and absent nullables become
            // the literal "null", EntryID below 1 becomes "&EntryID=", and a missing FrequencyFK
            // is left out. Booleans print as True/False and dates use the current culture.
            // Example: EntryID 3, name Weekly, FrequencyFK 2 and withParents false give
            // "?&EntryID=3&NewsLetterName=Weekly&FrequencyFK={Frequency:{EntryID:2}}&LastIssueDate=null&IsDefault=False...}".
            // With withParents true, the parent is loaded through FrequencyFrequencyFK, which can
            // query the database, and its own serialization is nested in.
            return "?"
            + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID.ToString() + "")
            + (string.IsNullOrEmpty(NewsLetterName) ? "&NewsLetterName=null" : "&NewsLetterName=" + NewsLetterName + "")
            + (!FrequencyFK.HasValue ? "" : withParents ? "&FrequencyFK=,{Frequency:{" + (FrequencyFrequencyFK.ToStringUrlParameters(withParents)) + "}}" : "&FrequencyFK={Frequency:{EntryID:" + FrequencyFK.ToString() + "}}")
            + (!LastIssueDate.HasValue ? "&LastIssueDate=null" : "&LastIssueDate=" + LastIssueDate.ToString() + "")
            + "&IsDefault=" +  IsDefault + ""
            + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" +  IsDeleted
            + "&SysRowVersion=" +  SysRowVersion + ""
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
            + "}";
        }

        public string ToStringUrl() {
            // Uses withParents false and drops every "}", including those inside the FrequencyFK
            // fragment, so FrequencyFK 2 becomes "&FrequencyFK={Frequency:{EntryID:2".
            return ToStringUrlParameters().Replace("?", "").Replace("}", "").Replace("&&", "");
        }
        
        public virtual async Task<ICollection<NewsLetterSubscription>> NewsLetterSubscriptionNewsLetterFKs(string sqlFilter = "")
        {
            // No await is used, so the query runs before the task is returned, and nothing is
            // cached. sqlFilter is appended right after the id, so it must begin with a space, as
            // in " AND IsDeleted = 0".
            return DTO.NewsLetterSubscription_X("SELECT * FROM tbNewsLetterSubscription WHERE NewsLetterFK = " + EntryID.ToString() + sqlFilter);
        }
        
        [ForeignKey("FrequencyFK")]
        [InverseProperty("NewsLetterFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
                // Without a FrequencyFK no query runs and null is returned. The first read with a
                // value queries tbFrequency and caches the row. If no row matches, the cache stays
                // null, so every later read queries again.
                return (FrequencyFK.HasValue) ? _FrequencyFK1 ?? (_FrequencyFK1 = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault()) : null;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @Action='NewsLetter_ALL'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsLetter_RowFirst'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }

        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsLetter_RowLast'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }

        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsLetter_RowPrevious'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }

        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsLetter_RowNext'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Values below 1 serialize as an empty "&amp;EntryID=", and the subscription query uses
        /// this value directly.
        /// </summary>
        public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? FrequencyFK { get { return _FrequencyFK; } set { _FrequencyFK = value; } }
        public bool IsDefault { get { return _IsDefault; } set { _IsDefault = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public DateTime? LastIssueDate { get { return _LastIssueDate; } set { _LastIssueDate = value; } }
        public String NewsLetterName { get { return _NewsLetterName; } set { _NewsLetterName = value; } }
        /// <summary>
        /// Setting this changes the procedure used by every NewsLetter builder across the whole
        /// process, not just one instance.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
