/*
 * Maps one row of dbo.tbNfcCardAttachmentType and turns it into text in two ways: key/value
 * strings for display and links, and EXEC statements for the stored procedure named by the static
 * SysDataSP. ToStringUrlParameters is the only place the key/value text is built. ToString,
 * ToStringJson and ToStringUrl only rewrite its separators, so a field added there shows up in all
 * three. The SP builders share one static procedure name across every call, and each puts the
 * current session's user and session ids into the statement. Child attachment rows are fetched
 * through DTO with a filter built from EntryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;


namespace  ErpWeb.Services.Models
{


    [Table("tbNfcCardAttachmentType", Schema = "dbo")]
    public  partial class NfcCardAttachmentType
    { 


     #region "[-Body-]"



        #region "Variables"
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NfcCardAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        

        #endregion



        #region "Declaration"
        

            #region "General"
            /// <summary>
            /// Default procedure name. SysDataSP reads and writes this static field, so assigning
            /// SysDataSP changes the procedure for every later ALL and Row call, across all
            /// instances.
            /// </summary>
            private static string MySqlSP = "NfcCardAttachmentTypes_X";
            #endregion
            

        #endregion


        #region "General Methods"

            public string _ModelName { get { return "NfcCardAttachmentType"; } }
            public string _TableName { get { return "tbNfcCardAttachmentType"; } }
            public string _SelectSQL { get { return "Select * from dbo.tbNfcCardAttachmentType"; } }

            /// <summary>
            /// Rewrites the URL form into a colon/comma list. With EntryID 3, name Photo,
            /// IsRequired true, nulls elsewhere, IsDeleted false and SysRowVersion 7, the result is
            /// EntryID:3,NfcCardAttachmentTypeName:Photo,IsRequired:True,CreatedBy:,CreatedOn:,UpdatedBy:,UpdatedOn:,IsDeleted:False,SysRowVersion:7,Url:
            /// </summary>
            public override string ToString()
            {
                return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", "");
            }

            /// <summary>
            /// The quote replacements run after &amp; has been turned into a comma, so the &amp;
            /// inside &amp;quot; and &amp;apos; survives. Swapping the order would turn those
            /// entities into ,quot; and ,apos;.
            /// </summary>
            public string ToStringJson(bool withParents=true)
            {
                return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("\\", "");
            }

            /// <summary>
            /// Every field is always present as key=value&amp;, and the string always ends with an
            /// empty Url= key. An EntryID below 1 is written as 0, and null or empty values leave
            /// the value blank but keep the key. Booleans print as True or False, and dates use the
            /// current culture's format.
            /// </summary>
            public string ToStringUrlParameters(bool withParents=false)
            {
                return "?EntryID=" + (this.EntryID<1? "0&" : this.EntryID.ToString()+"&")+ "NfcCardAttachmentTypeName=" + (string.IsNullOrEmpty(this.NfcCardAttachmentTypeName)? "" : this.NfcCardAttachmentTypeName)+"&"+ "IsRequired=" + this.IsRequired.ToString()+"&"+ "CreatedBy=" + (this.CreatedBy==null? "" : this.CreatedBy.ToString())+"&"+ "CreatedOn=" + (this.CreatedOn==null? "" : this.CreatedOn.ToString())+"&"+ "UpdatedBy=" + (this.UpdatedBy==null? "" : this.UpdatedBy.ToString())+"&"+ "UpdatedOn=" + (this.UpdatedOn==null? "" : this.UpdatedOn.ToString())+"&"+ "IsDeleted=" + this.IsDeleted.ToString()+"&"+ "SysRowVersion=" + this.SysRowVersion.ToString()+"&"+ "Url=";
            }

            /// <summary>
            /// Strips the ?, the trailing Url= and every &amp;, leaving the pairs run together, for
            /// example EntryID=3NfcCardAttachmentTypeName=Photo.
            /// </summary>
            public string ToStringUrl()
            {
                return ToStringUrlParameters().Replace("?", "").Replace("Url=", "").Replace("&", "");
            }

        #endregion

            #region "ForeignKeys"

            /// <summary>
            /// Loads attachments whose AttachmentTypeFK equals this EntryID. The caller's sqlFilter
            /// is appended after the WHERE clause, so it must begin with a connector. For example,
            /// EntryID 4 and " AND IsDeleted=0" give " Where AttachmentTypeFK=4 AND IsDeleted=0".
            /// </summary>
            public virtual async Task<ICollection<NfcCardAttachment>> NfcCardAttachmentAttachmentTypes(string sqlFilter="" ) 
            {
                return DTO.NfcCardAttachment_X(sqlFilter=" Where AttachmentTypeFK="+this.EntryID.ToString() +sqlFilter);
            }


            #endregion

        #region "[-SP Methods-]" 

        public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=1, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=-1, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=-2, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id , string search = "")
        {
            return "EXEC dbo." + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchParams="+Utils.valNull(search) + ",@PageNo=-3, @PageSize=1, @MasterEntryID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        #endregion




     #endregion


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Values below 1 appear as 0 in ToStringUrlParameters. This value is also placed directly
        /// into the AttachmentTypeFK filter used to load child rows.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public string NfcCardAttachmentTypeName { get { return _NfcCardAttachmentTypeName; } set { _NfcCardAttachmentTypeName = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return MySqlSP; } set { MySqlSP = value; } }
    }

}
