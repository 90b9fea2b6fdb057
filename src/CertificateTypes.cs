/*
 * Describes one row of the tbCertificateType table and builds text forms of it along with SQL
 * command strings. The command strings read certificate types or their issued certificates. The
 * entity class turns its fields into a query-string style text, and its other display methods
 * derive from that text by string replacement. Static methods assemble EXECUTE calls to the
 * CertificateType_ALL procedure from the session's user and session IDs plus positional arguments.
 * CertificateType_Search does the same from bound form fields. Every SQL method here only returns
 * text, except the child lookup, which runs its query through DTO.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    [Table("tbCertificateType", Schema = "dbo")]
    public partial class CertificateType
    {
        /// <summary>
        /// Hiding the backing fields from debugger views leaves only the public properties listed
        /// when inspecting an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _CertificateTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        /// <summary>
        /// The value is static, so it is shared by every CertificateType, and assigning SysDataSP
        /// changes the prefix of every command built afterwards.
        /// </summary>
        private static string _SysDataSP = "Environment:DataBase";
        public string _ModelName { get { return "CertificateType"; } }
        public string _TableName { get { return "tbCertificateType"; } }
        public string _SelectSQL { get { return "SELECT TOP 1 * FROM tbCertificateType"; } }
        #region "Display Methods"
        public override string ToString()
        {
            // With EntryID 5, name "A", IsDeleted false and SysRowVersion 3, this yields "id=5,
            // CertificateTypeName=A, IsDeleted=False, SysRowVersion=3".
            return this.ToStringUrlParameters().Replace("?", "").Replace("ModelName=CertificateType&", "").Replace("&", ", ");
        }
        public string ToStringJson(bool withParents = true)
        {
            // The "&" separators stay in place, and each "=" and ":" is wrapped in quote marks, so
            // id=5 becomes id"="5 and a time such as 10:30 inside CreatedOn becomes 10":"30.
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("ModelName=CertificateType&", "").Replace(":", "\":\"").Replace(", ", "\", ").Replace("=", "\"=\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
	        // The id pair is added only when EntryID is 1 or more, and nullable fields are added
	        // only when they have a value. IsDeleted and SysRowVersion are always appended, so the
	        // text is never just the model name. Dates use the current culture's ToString format.
	        return
		        "?"
                + "ModelName=CertificateType"
                + (EntryID >= 1 ? "&id="+EntryID.ToString()+"" : "")
                + (string.IsNullOrEmpty(CertificateTypeName) ? "" : "&CertificateTypeName="+CertificateTypeName+"")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy="+CreatedBy.ToString()+"")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn="+CreatedOn.ToString()+"")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy="+UpdatedBy.ToString()+"")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn="+UpdatedOn.ToString()+"")
                + "&IsDeleted="+IsDeleted.ToString()
                + "&SysRowVersion="+SysRowVersion.ToString()
                + ""
			;
        }
        public string ToStringUrl()
        {
            // Removing every "&" runs the pairs together with no separator, for example
            // "id=5CertificateTypeName=AIsDeleted=FalseSysRowVersion=3".
            return
                this.ToStringUrlParameters()
                    .Replace("?", "")
                    .Replace("ModelName=CertificateType&", "")
                    .Replace("&", "")
            ;
        }
        #endregion
        #region Parents
        #endregion
        #region Childs
        public virtual async Task<ICollection<SchoolCertificateIssued>> SchoolCertificateIssuedCertificateTypeFKs(string sqlFilter = "")
        {
            // sqlFilter is appended verbatim after the closing parenthesis, so a non-empty filter
            // has to start with its own connective, such as "AND ...". An empty filter leaves only
            // the EntryID condition.
            string sqlCommand = "SELECT * FROM [SchoolCertificateIssuedView] WHERE (CertificateType = "+this.EntryID+") "+sqlFilter;
            // The awaited result is copied into a List so that callers receive an ICollection.
            return (await DTO.SchoolCertificateIssued(sqlCommand)).ToList();
        }
        #endregion
        #region Stored Procedures

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The first three arguments are the session user ID, the quoted session ID and the
            // search text. Arguments after those are positional, and ALL places pageNo and
            // pageSize in the fourth and fifth slots. InvariantCulture keeps the numbers free of
            // culture-specific formatting.
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CertificateType_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", " + pageNo.ToString(CultureInfo.InvariantCulture)
                      + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }

        public static string RowFirst(int id, string search = "")
        {
            // The id goes in the fourth slot, the same position ALL uses for pageNo.
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CertificateType_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        public static string RowLast(int id, string search = "")
        {
            // A null fills the fourth slot, so the id lands in the fifth.
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CertificateType_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", null"
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Two nulls push the id to the sixth slot.
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CertificateType_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", null"
                      + ", null"
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        public static string RowNext(int id, string search = "")
        {
            // Three nulls push the id to the seventh slot, so RowNext(7) ends with ", null, null,
            // null, 7".
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CertificateType_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                      ", " + Utils.valNull(search)
                      + ", null"
                      + ", null"
                      + ", null"
                      + ", " + id.ToString(CultureInfo.InvariantCulture);
            return sqlCommand;
        }
        #endregion
        public string CertificateTypeName { get { return _CertificateTypeName; } set { _CertificateTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CertificateType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _CertificateTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _CertificateTypeName_2;
        /// <summary>
        /// This is an instance field, unlike the static one on CertificateType, and the Bind
        /// attribute keeps MVC model binding from setting SysDataSP from request data.
        /// </summary>
        private string _SysDataSP = "Environment:DataBase";
        public CertificateType_Search()
        {
        }
        public string Search()
        {
            // After the user and session IDs, the arguments are EntryID_1, EntryID_2 and
            // CertificateTypeName_1 in that order. A null ID passes null to valNull through the ?.
            // operator, and the isNumeric flag marks the two ID values as numbers.
            string sqlCommand = "EXECUTE " + SysDataSP + ".[CertificateType_ALL] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                	+ ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true)
                	+ ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true)
                	+ ", " + Utils.valNull(CertificateTypeName_1)
                ;
            return sqlCommand;
        }
        public string CertificateTypeName_1 { get { return _CertificateTypeName_1; } set { _CertificateTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
