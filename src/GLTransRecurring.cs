/*
 * Represents one row of dbo.tbGLTransRecurring, which ties a GL transaction key and a frequency
 * key to a start date, an optional stop date, a last-posted date and audit fields. The static
 * builders return EXEC text for the stored procedure named in the shared SysDataSP. Each adds the
 * current session's user and session IDs, so SysDataSP and the session must be set before any of
 * them is called. The two navigation properties lazily query their parent rows through DTO and
 * cache them. ToStringUrlParameters produces one brace-wrapped key:value text that ToString,
 * ToStringJson and ToStringUrl reshape by character replacement.
 */
namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Net.Http;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;

    
    ///<Summary> GLTransRecurring
    ///</Summary>
    [Table(@"tbGLTransRecurring", Schema="dbo")]
    public partial class GLTransRecurring {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _GLTransFK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FrequencyFK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime _StartDate;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _StopDate;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _LastPostedDate;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        
        /// <summary>
        /// Computed once, when the type initializes. _SelectSQL instead re-reads SysDataSP on every
        /// access.
        /// </summary>
        private static string _SelectSQL_Static = @"EXEC " + SysDataSP + @"@Model='GLTransRecurring' ";
        
		/// <summary>
		/// Cache behind GLTransGLTransFK. Once filled, it is kept even if GLTransFK is later
		/// changed, so a new key does not bring a fresh lookup.
		/// </summary>
		private GLTrans _GLTrans;
        
        /// <summary>
        /// Cache behind FrequencyFrequencyFK, with the same keep-once-filled rule as _GLTrans.
        /// </summary>
        private Frequency _Frequency;

        
        public string _ModelName {
            get {
                return "GLTransRecurring";
            }
        }
        
        public string _TableName {
            get {
                return "tbGLTransRecurring";
            }
        }
        
        public string _SelectSQL {
            get {
                return "EXEC " + SysDataSP + "@Model='GLTransRecurring'";
            }
        }
        
        
        /// <summary>
        /// Uses withParents=false, so no database lookup runs. For example,
        /// {"EntryID":5,...,"SysRowVersion":3,} becomes
        /// "EntryID":5&amp;...&amp;"SysRowVersion":3&amp;, which keeps the quotes and the trailing
        /// separator.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace(",","&").Replace("{", "").Replace("}","");
        }

        /// <summary>
        /// Defaults to withParents=true, so each set foreign key is replaced by its parent's text
        /// and may trigger that parent's query. The steps turn every , into &amp; and then back
        /// into a comma, so any &amp; already in the values also becomes a comma. Every { is
        /// dropped, including those of nested parents, while } is kept, and = and ' become : and ".
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(",","&").Replace("{", "").Replace(@"=", @":").Replace(@"&",@",").Replace(@"'",@"""");
        }
                
        
        /// <summary>
        /// Keys below 1 and null nullable fields are left out, and SysRef is left out when null or
        /// empty. StartDate, IsDeleted (lower-cased) and SysRowVersion are always written. Every
        /// entry ends in a comma, so the text closes with ",}". Dates use DateTime.ToString, so
        /// their format follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false) {
            return "{" 
             + (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",")
             + (GLTransFK < 1 ? "" : (withParents) ? "\"GLTransFK\":" + GLTransGLTransFK.ToStringUrlParameters(withParents) + "," : "\"GLTransFK\":" + GLTransFK.ToString() + ",")
             + (FrequencyFK < 1 ? "" : (withParents) ? "\"FrequencyFK\":" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "," : "\"FrequencyFK\":" + FrequencyFK.ToString() + ",")
             + "\"StartDate\":" + "\"" + StartDate.ToString() + "\"" + ","
             + (StopDate == null? "" : "\"StopDate\":" + "\"" + StopDate.ToString() + "\"" + ",")
             + (LastPostedDate == null? "" : "\"LastPostedDate\":" + "\"" + LastPostedDate.ToString() + "\"" + ",")
             + (CreatedBy == null ? "" : "\"CreatedBy\":" + CreatedBy.ToString() + ",")
             + (CreatedOn == null ? "" : "\"CreatedOn\":" + "\"" + CreatedOn.ToString() + "\"" + ",")
             + (UpdatedBy == null ? "" : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",")
             + (UpdatedOn == null ? "" : "\"UpdatedOn\":" + "\"" + UpdatedOn.ToString() + "\"" + ",")
             + "\"IsDeleted\":" + IsDeleted.ToString().ToLower()
             + ",\"SysRowVersion\":" + SysRowVersion.ToString() + ","
             + (String.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":" + "\"" + SysRef + "\"" + ",")
             + "}";
        }
        
                        
        /// <summary>
        /// The same text as ToString, because removing braces and swapping commas for &amp; gives
        /// the same result in either order.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("{", "").Replace("}","").Replace(",","&");
        }
               
                
		
		
		/// <summary>
		/// Returns null without querying when GLTransFK is below 1. Otherwise it runs the query
		/// once and caches the first row. If no row matches, null is stored, so the next read
		/// queries again.
		/// </summary>
		[ForeignKey("GLTransFK")]
		[InverseProperty("GLTransRecurringGLTransFKs")]
		public virtual GLTrans GLTransGLTransFK {
		    get  {
		        if(GLTransFK < 1) { return null;}
		        return _GLTrans ?? (_GLTrans = DTO.GLTrans_X("SELECT * FROM tbGLTrans WHERE EntryID = " + GLTransFK.ToString()).FirstOrDefault());
		    }
		}
		
						
		/// <summary>
		/// Follows the same rules as GLTransGLTransFK, using FrequencyFK and tbFrequency.
		/// </summary>
		[ForeignKey("FrequencyFK")]
		[InverseProperty("GLTransRecurringFrequencyFKs")]
		public virtual Frequency FrequencyFrequencyFK {
		    get  {
		        if(FrequencyFK < 1) { return null;}
		        return _Frequency ?? (_Frequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault());
		    }
		}
				
        
        
        /// <summary>
        /// Reads the user and session IDs from session state on each call. The search text goes
        /// through Utils.valNull, and the page values are formatted with the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return 
                "EXEC " + SysDataSP 
                + "@Model='GLTransRecurring',@Action='Select',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        
        public static string RowFirst(int id, string search = "") {
            return 
                "EXEC " + SysDataSP 
                + "@Model='GLTransRecurring',@Action='Select',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + ",@P_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);  
        }
        
        
        public static string RowLast(int id, string search = "") {
            return     
                "EXEC " + SysDataSP 
                + "@Model='GLTransRecurring',@Action='Select',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + ",@P_2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        
        public static string RowPrevious(int id, string search = "") {
            return 
                "EXEC " + SysDataSP 
                + "@Model='GLTransRecurring',@Action='Select',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + ",@P_3=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        
        public static string RowNext(int id, string search = "") {
            return 
                "EXEC " + SysDataSP 
                + "@Model='GLTransRecurring',@Action='Select',@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
                + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) 
                + ",@P_4=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Values below 1 are treated as unset by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Values below 1 make FrequencyFrequencyFK return null and leave the key out of the text
        /// output.
        /// </summary>
        public int FrequencyFK { get { return _FrequencyFK; } set { _FrequencyFK = value; } }
        public int GLTransFK { get { return _GLTransFK; } set { _GLTransFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public DateTime? LastPostedDate { get { return _LastPostedDate; } set { _LastPostedDate = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        public DateTime? StopDate { get { return _StopDate; } set { _StopDate = value; } }
        /// <summary>
        /// Static, so a single value is shared by every instance and request. Every builder reads
        /// it at call time.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
