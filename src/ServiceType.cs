/*
 * Maps the dbo.tbServiceType table to an entity and turns it into text. That text is either
 * query-string style strings of its column values or exec strings for a stored procedure whose
 * name is held in a static, settable field. ToStringUrlParameters builds the tagged base string,
 * and ToString, ToStringJson and ToStringUrl each rewrite it with string replacements. The static
 * ALL and Row* builders and ServiceType_Search.Search all start with the same session-based
 * @UserEntryID and @SessionID prefix and differ only in the parameters added after it.
 * JobProfessionalFeesServiceTypeFKs passes DTO a filter ending in this row's EntryID to get the
 * related fees.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbServiceType", Schema = "dbo")]
	public partial class ServiceType
    {
        //----------------
        //Public Variables
        //----------------
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ServiceTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        //----------------
        //Public Methods
        //----------------
        public ServiceType() { }
        //----------------
        //Public Properties
        //----------------
        private static string _SysDataSP = "sp_tbServiceType";
        /// <summary>
        /// _TableName returns the TableName constant below, so the two names cannot drift apart.
        /// </summary>
        public string _ModelName { get { return "ServiceType"; } }
        public string _TableName { get { return TableName; } }
        public const string TableName = "tbServiceType";
        /// <summary>
        /// Unfiltered, unpaged select of every row in the table.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbServiceType];"; } }

        //NEW METHOD
        public override string ToString()
        {
            //NB: Without parents. To get parents, use Default DTO.cs implementation.
            var sb = ToStringUrlParameters();
            //NB:  HTML URL ENCODING
            return sb.Replace("?", "&").Replace("[ErpWeb.Services.Models.ServiceType]", "").Replace("&&", "&");
        }
        //NEW METHOD
        public string ToStringJson(bool withParents = true)
        {
            // withParents is passed on. Then '?' becomes '&', the opening tag is dropped, and '+',
            // '=' and '[' are percent-encoded, so the closing tag comes out starting with %5B.
            // Unlike ToString, '&&' pairs are not collapsed here.
            var s = ToStringUrlParameters(withParents);
            //NB:   HTML URL ENCODING
            s = s.Replace("?", "&").
                    Replace("[ErpWeb.Services.Models.ServiceType]", "").
                    Replace("+", "%2B").Replace("=", "%3D").Replace("[", "%5B");
            return s;
        }
        //NEW METHOD
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Values sit between opening and closing tags named after the class. Each optional
            // value is written as &Name=value&, so neighbours meet as '&&' and callers collapse or
            // split them. For EntryID 5, name Audit, nulls elsewhere, IsDeleted false and
            // SysRowVersion 0 the result is
            // [tag]?EntryID=5&&ServiceTypeName=Audit&&IsDeleted=False&SysRowVersion=0[/tag].
            var sb = new StringBuilder();
            //HTML URL ENCODING
            sb.AppendFormat("[ErpWeb.Services.Models.ServiceType]");
            // An empty format string leaves the argument unused, so an EntryID of 0 or below adds
            // nothing. Only this pair starts with '?', which the callers turn into '&'.
            sb.AppendFormat((this.EntryID < 1 ? "" : "?EntryID={0}&"),this.EntryID);
            // A null or empty name is left out entirely.
            sb.AppendFormat(string.IsNullOrEmpty( this.ServiceTypeName) ? "" : "&ServiceTypeName={0}&", this.ServiceTypeName);
			// Nullable audit columns are written only when they hold a value. The DateTime? values
			// are formatted by ToString in the current culture.
			sb.AppendFormat(!this.CreatedBy.HasValue ? "" : "&CreatedBy={0}&", this.CreatedBy.ToString());
            sb.AppendFormat(!this.CreatedOn.HasValue ? "" : "&CreatedOn={0}&", this.CreatedOn.ToString());
			sb.AppendFormat(!this.UpdatedBy.HasValue ? "" : "&UpdatedBy={0}&", this.UpdatedBy.ToString());
            sb.AppendFormat(!this.UpdatedOn.HasValue ? "" : "&UpdatedOn={0}&", this.UpdatedOn.ToString());
            // IsDeleted and SysRowVersion are always written, as True/False and as a number.
            sb.AppendFormat("&IsDeleted=");
            sb.AppendFormat("{0}", this.IsDeleted.ToString());
            sb.AppendFormat("&SysRowVersion=");
            sb.AppendFormat("{0}", this.SysRowVersion.ToString());
            // Closing tag, which ToStringUrl strips along with the opening one.
            sb.AppendFormat("[/ErpWeb.Services.Models.ServiceType]");
            return sb.ToString();
        }
        //NEW METHOD
        public string ToStringUrl()
        {
            //NB: Without parents. To get parents, use Default DTO.cs implementation.
            //HTML URL ENCODING
            return ToStringUrlParameters().Replace("[ErpWeb.Services.Models.ServiceType]", "").Replace("[/ErpWeb.Services.Models.ServiceType]", "").Replace("&", "\r\n");
        }
        
        /// <summary>
        /// The caller's filter is placed unchanged in front of ' AND ServiceTypeFK = id'. With an
        /// empty filter and EntryID 7 the text handed to DTO is ' AND ServiceTypeFK = 7'.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.JobProfessionalFees>> JobProfessionalFeesServiceTypeFKs(string sqlFilter = "")
        {
            return DTO.JobProfessionalFees_X(sqlFilter + " AND ServiceTypeFK = " + this.EntryID.ToString());
        }

        //-----------------
        //Custom Statements
        //-----------------
        public static string SysDataSP
        {
            // Outside code can set the procedure name, but only this class reads it. Because it is
            // static, one set changes the procedure used by every later ALL and Row* call.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Paged list call. The search text goes through valNull, and page numbers are formatted
        /// with the invariant culture so no culture-specific characters reach the SQL. The defaults
        /// ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1 , int pageSize = 25)
        {
            //NB: Paged dataset
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} " +
                $" , @pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @Navigator=1 " +
                $" , @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Navigator code 2, with the same session prefix and search handling as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @Navigator=2 " +
                $" ,@EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)}" +
                $" , @Navigator=3 " +
                $" , @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Navigator code 4, with the current id formatted in the invariant culture.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @Navigator=4 " +
                $" , @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Values below 1 are left out of the URL parameter strings. It is also the ServiceTypeFK
        /// value used when fetching JobProfessionalFees.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// Always present in the URL parameters, unlike the nullable columns.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string ServiceTypeName { get { return _ServiceTypeName; } set { _ServiceTypeName = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ServiceType_Search
	{

        //----------------
        //Public Variables
        //----------------

        //Search Parameters
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ServiceTypeName_1 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2 = null;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ServiceTypeName_2 = null;
        
        //----------------
        //Public Methods
        //----------------
        public ServiceType_Search() { }               

        //----------------
        //Public Properties
        //----------------
        private string _SysDataSP = "sp_tbServiceType";
        /// <summary>
        /// This is an instance copy of the procedure name, separate from ServiceType's static one.
        /// The Bind attribute on the class keeps MVC model binding from filling it from request
        /// values. The private getter leaves Search as its only reader.
        /// </summary>
        public string SysDataSP 
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }        
        public string Search()
        { 
            return "exec " + SysDataSP +
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " + 
                (this.EntryID_1 == null ? "" : $", @EntryID_1={MyCode.Utils.valNull(this.EntryID_1.ToString(), isNumeric:true)}" ) + 
                (this.EntryID_2 == null ? "" : $", @EntryID_2={MyCode.Utils.valNull(this.EntryID_2.ToString(), isNumeric:true)}") + 
                (this.ServiceTypeName_1 == null ? "" : $", @ServiceTypeName_1={MyCode.Utils.valNull(this.ServiceTypeName_1, false)}");
        }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
	    public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	    public string ServiceTypeName_1 { get { return _ServiceTypeName_1; } set { _ServiceTypeName_1 = value; } }
	}

}
