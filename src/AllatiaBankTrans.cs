/*
 * Holds one bank transaction row mapped to dbo.tbAllatiaBankTrans, together with static builders
 * that produce T-SQL EXEC strings for its data procedure and text serializers that flatten the
 * row. The four Row* builders and ALL share one prefix carrying the current session's user and
 * session id, and differ only in the paging or navigation parameter they add. ToString,
 * ToStringJson and ToStringUrl are all derived from ToStringUrlParameters by string replacement,
 * so any change to that format reaches all three. The parent report is loaded on first read and
 * then cached in a private field, while the VAT and WHT child lists are queried again on every
 * call.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;
    
    /// <summary>
    /// Maps the entity to the dbo schema table whose name _TableName and _SelectSQL also hard-code,
    /// so a rename has to change all three.
    /// </summary>
    [Table("tbAllatiaBankTrans", Schema = "dbo")]
    public class AllatiaBankTrans
    {        
        #region Primitive Properties
    
        /// <summary>
        /// In ToStringUrlParameters a value below 1 becomes the marker "&amp;EntryID=-1", which the
        /// other serializers then strip, so an unsaved row shows no EntryID at all.
        /// </summary>
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _EntryID;
        
        /// <summary>
        /// Child queries match their AllatiaBankTransFK column against this value, and a value
        /// below 1 is left out of the serialized text.
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _Id;
        
        public int AllatiaBankReportId
        {
            get { return _AllatiaBankReportId; }
            set { _AllatiaBankReportId = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _AllatiaBankReportId;
        
        /// <summary>
        /// Drives the parent navigation property: a value below 1 yields no parent and leaves the
        /// key out of the serialized text.
        /// </summary>
        public int AllatiaBankReportFK
        {
            get { return _AllatiaBankReportFK; }
            set { _AllatiaBankReportFK = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int _AllatiaBankReportFK;
    
        public string UniqueTransactionID
        {
            get { return _UniqueTransactionID; }
            set { _UniqueTransactionID = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _UniqueTransactionID;
        
        /// <summary>
        /// When null, the serializer emits the bare key "&amp;PayerNuban" with no "=", unlike empty
        /// strings, which are dropped entirely.
        /// </summary>
        public Nullable<decimal> PayerNuban
        {
            get { return _PayerNuban; }
            set { _PayerNuban = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _PayerNuban;
        
        public Nullable<decimal> PayeeNuban
        {
            get { return _PayeeNuban; }
            set { _PayeeNuban = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _PayeeNuban;
        
        public string TransactionCurrency
        {
            get { return _TransactionCurrency; }
            set { _TransactionCurrency = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _TransactionCurrency;
        
        public Nullable<decimal> TransactionAmount
        {
            get { return _TransactionAmount; }
            set { _TransactionAmount = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<decimal> _TransactionAmount;
        
        public Nullable<System.DateTime> TransactionDate
        {
            get { return _TransactionDate; }
            set { _TransactionDate = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _TransactionDate;
        
        public Nullable<int> CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        
        public Nullable<System.DateTime> CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;
        
        public Nullable<int> UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        
        public Nullable<System.DateTime> UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;
        
        /// <summary>
        /// Always serialized, as "True" or "False", even when false.
        /// </summary>
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        
        /// <summary>
        /// Always serialized, so 0 appears as "&amp;SysRowVersion=0".
        /// </summary>
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string _SysRef;
    
        #endregion

        #region Model Name, Table Name, SelectParameters
    
        /// <summary>
        /// Static, so it is shared by every instance and every SQL builder in the process;
        /// assigning SysDataSP redirects all later ALL and Row* strings.
        /// </summary>
        private static string _SysDataSP = "dbo.spAllatiaBankTransData"; 
        public string _ModelName
        {
            get { return "AllatiaBankTrans";}
        }
        public string _TableName
        {
            get { return "tbAllatiaBankTrans";}
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbAllatiaBankTrans";}
        }
        /// <summary>
        /// Publicly write-only: outside code can replace the procedure name, but only this class
        /// reads it back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion

        #region SQLs
    
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} " +
                $"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                $"@Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                $"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                $"@Search = {Utils.valNull(search)}, @Id_First = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                $"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                $"@Search = {Utils.valNull(search)}, @Id_Last = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                $"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                $"@Search = {Utils.valNull(search)}, @Id_Previous = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                $"@UserID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
                $"@Search = {Utils.valNull(search)}, @Id_Next = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endregion
        
        #region ToString
        /// <summary>
        /// Removes "?", the EntryID marker and every "&amp;" with no separator put in their place,
        /// so EntryID 5 and Id 7 become "EntryID=5Id=7…".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&EntryID=-1", "").Replace("&", "");
        }
        /// <summary>
        /// Defaults to including the parent, nested in braces. Tracing "?&amp;EntryID=5&amp;Id=7":
        /// dropping "?" and turning "&amp;" into "," and "=" into ":" gives ",EntryID:5,Id:7", with
        /// a leading comma. The nested parent text goes through the same replacements because it is
        /// already part of the string.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&EntryID=-1", "").Replace("&", ",").Replace("=", ":").Replace("\"null\"", "null");
        }
        /// <summary>
        /// Rules per field: int keys below 1 and null or empty strings are omitted, nullable values
        /// without a value emit a bare key, and the bool and long are always written. Decimals and
        /// dates use the current culture's ToString. With withParents and a key of 1 or more, the
        /// parent's own parameters are embedded in braces, which reads the lazy parent property and
        /// can run its query.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (this.EntryID < 1 ? "&EntryID=-1" : ("&EntryID=" + this.EntryID.ToString() + "")) +
                (this.Id < 1 ? "" : ("&Id=" + this.Id.ToString() + "")) +
                (this.AllatiaBankReportId < 1 ? "" : ("&AllatiaBankReportId=" + this.AllatiaBankReportId.ToString() + "")) +
                (this.AllatiaBankReportFK < 1 ? "" : (withParents ? ("&AllatiaBankReportAllatiaBankReportFK={" + this.AllatiaBankReportAllatiaBankReportFK.ToStringUrlParameters(withParents) + "}") : ("&AllatiaBankReportFK=" + this.AllatiaBankReportFK.ToString() + ""))) +
                (string.IsNullOrEmpty(this.UniqueTransactionID) ? "" : ("&UniqueTransactionID=" + this.UniqueTransactionID + "")) +
                ((!this.PayerNuban.HasValue) ? "&PayerNuban" : ("&PayerNuban=" + this.PayerNuban.ToString() + "")) +
                ((!this.PayeeNuban.HasValue) ? "&PayeeNuban" : ("&PayeeNuban=" + this.PayeeNuban.ToString() + "")) +
                (string.IsNullOrEmpty(this.TransactionCurrency) ? "" : ("&TransactionCurrency=" + this.TransactionCurrency + "")) +
                ((!this.TransactionAmount.HasValue) ? "&TransactionAmount" : ("&TransactionAmount=" + this.TransactionAmount.ToString() + "")) +
                ((!this.TransactionDate.HasValue) ? "&TransactionDate" : ("&TransactionDate=" + this.TransactionDate.ToString() + "")) +
                ((!this.CreatedBy.HasValue) ? "&CreatedBy" : ("&CreatedBy=" + this.CreatedBy.ToString() + "")) +
                ((!this.CreatedOn.HasValue) ? "&CreatedOn" : ("&CreatedOn=" + this.CreatedOn.ToString() + "")) +
                ((!this.UpdatedBy.HasValue) ? "&UpdatedBy" : ("&UpdatedBy=" + this.UpdatedBy.ToString() + "")) +
                ((!this.UpdatedOn.HasValue) ? "&UpdatedOn" : ("&UpdatedOn=" + this.UpdatedOn.ToString() + "")) +
                ("&IsDeleted=" + this.IsDeleted.ToString()) +
                ("&SysRowVersion=" + this.SysRowVersion.ToString() + "") +
                (string.IsNullOrEmpty(this.SysRef) ? "" : ("&SysRef=" + this.SysRef + "")) +
                "";
        }
        /// <summary>
        /// Produces exactly the same text as ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&EntryID=-1", "").Replace("&", "");
        }
        #endregion
        
        #region Parents
    
        /// <summary>
        /// Links this property to the AllatiaBankReportFK column and to the collection on
        /// AllatiaBankReport named in InverseProperty.
        /// </summary>
        [ForeignKey("AllatiaBankReportFK")]
        [InverseProperty("AllatiaBankTransAllatiaBankReportFKs")]
        public virtual AllatiaBankReport AllatiaBankReportAllatiaBankReportFK
        {
            // With a key of 1 or more, the first read runs DTO.AllatiaBankReport_X filtered on
            // that Id and keeps the first match. Later reads return the cached object, even if
            // AllatiaBankReportFK has since changed. A null result is not cached, so a missing
            // parent is queried again on each read.
            get { return (AllatiaBankReportFK >= 1) ? ((_AllatiaBankReport != null) ? _AllatiaBankReport : _AllatiaBankReport = DTO.AllatiaBankReport_X($"WHERE tbAllatiaBankReport.Id = {AllatiaBankReportFK.ToString()}").FirstOrDefault()) : default(AllatiaBankReport); }
        }
        private AllatiaBankReport _AllatiaBankReport;
        #endregion
        
        #region Children
    
        /// <summary>
        /// Queries on every call, with no caching. A non-blank sqlFilter is joined with " AND":
        /// with Id 7 and "IsDeleted = 0" the condition becomes "AllatiaBankTransFK = 7 AND
        /// IsDeleted = 0". A blank filter leaves only a trailing space.
        /// </summary>
        public virtual async Task<ICollection<AllatiaBankTransVat>> AllatiaBankTransVatAllatiaBankTransFKs(string sqlFilter = "") 
        {
            return (await DTO.AllatiaBankTransVat($"SELECT * FROM tbAllatiaBankTransVat WHERE tbAllatiaBankTransVat.AllatiaBankTransFK = {this.Id}{(string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND")} {sqlFilter}")).ToList();
        }
        /// <summary>
        /// Same pattern as the VAT children, against tbAllatiaBankTransWht.
        /// </summary>
        public virtual async Task<ICollection<AllatiaBankTransWht>> AllatiaBankTransWhtAllatiaBankTransFKs(string sqlFilter = "") 
        {
            return (await DTO.AllatiaBankTransWht($"SELECT * FROM tbAllatiaBankTransWht WHERE tbAllatiaBankTransWht.AllatiaBankTransFK = {this.Id}{(string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND")} {sqlFilter}")).ToList();
        }
        #endregion
        
    }
}
