/*
 * Maps the dbo.tbWsWrittenApi table to an entity and builds SQL text for it, without running
 * anything itself. Instance members turn a row into query-string, flat and JSON-like strings, and
 * fetch linked tbWsWrittenPayment rows by putting EntryID into a SELECT passed to a DTO helper.
 * Static members return exec commands for a shared stored procedure whose name sits in a static
 * field, each carrying the current user and session from session state.
 */
namespace ErpWeb.Services.Models
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.Contracts;
    using System.Threading.Tasks;
    using System.Web;
    using ErpWeb.Services.MyCode;
    
    [Table(@"tbWsWrittenApi", Schema = "dbo")]
    public class WsWrittenApi
    {
        #region table structure
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID {
            get;
            set;
        }
        
        [MaxLength(250)]
        public String FunctionName {
            get;
            set;
        }
        
        [MaxLength(250)]
        public String HttpEndPoint {
            get;
            set;
        }
        
        [MaxLength(50)]
        public String HttpMethod {
            get;
            set;
        }
        
        /// <summary>
        /// MaxLength with no size allows unbounded text, unlike the 250-character fields, so
        /// XmlRoot, XmlRootUser and XmlRootTrans may be large when serialised.
        /// </summary>
        [MaxLength]
        public String XmlRoot {
            get;
            set;
        }
        
        [MaxLength]
        public String XmlRootUser {
            get;
            set;
        }
        
        [MaxLength]
        public String XmlRootTrans {
            get;
            set;
        }
        
        [MaxLength(250)]
        public String Notes {
            get;
            set;
        }
        
        [MaxLength(250)]
        public String HttpResponseEndPoint {
            get;
            set;
        }
        
        public Int32? CreatedBy {
            get;
            set;
        }
        
        public DateTime? CreatedOn {
            get;
            set;
        }
        
        public Int32? UpdatedBy {
            get;
            set;
        }
        
        public DateTime? UpdatedOn {
            get;
            set;
        }
        
        public Boolean IsDeleted {
            get;
            set;
        }
        
        /// <summary>
        /// The Entity Framework row-version column; it is always emitted, even at zero.
        /// </summary>
        [Timestamp]
        public Int64 SysRowVersion {
            get;
            set;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Static, so every instance shares one procedure name, copied from
        /// Sessions.DefaultSysDataSP once at first use; setting SysDataSP changes it for all later
        /// ALL and Row* commands.
        /// </summary>
        private static string _SysDataSP = Sessions.DefaultSysDataSP;
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return @"WsWrittenApi"; } }
        public string _TableName { get { return @"tbWsWrittenApi"; } }
        /// <summary>
        /// Selects every mapped column with no filter, so rows whose IsDeleted is set are included.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT EntryID, FunctionName, HttpEndPoint, HttpMethod, XmlRoot, XmlRootUser, XmlRootTrans, Notes, HttpResponseEndPoint, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbWsWrittenApi"; } }
        
        #region NavigationProperties
        /// <summary>
        /// Returns at most 100 payments whose WsWrittenApiFK equals this EntryID; sqlFilter follows
        /// the closing parenthesis, so it needs its own leading keyword such as ' AND '. The query
        /// runs synchronously, because nothing is awaited.
        /// </summary>
        public virtual async Task<ICollection<WsWrittenPayment>> WsWrittenPaymentWsWrittenApiFKs(string sqlFilter = "")
        {
            List<WsWrittenPayment> Items = new List<WsWrittenPayment>();
            Items.AddRange(DTO.WsWrittenPayment_X(@"SELECT top 100 * FROM tbWsWrittenPayment WHERE (WsWrittenApiFK = " + this.EntryID.ToString() + @") " + sqlFilter));
            return Items;
        }
        #endregion
        
        /// <summary>
        /// Quotes become ', '=' becomes '^' and '&amp;' is dropped, so fields run together, as in
        /// 'EntryID^3FunctionName^Pay...'.
        /// </summary>
        public override String ToString()
        { return this.ToStringUrlParameters(false).Replace(@"""", @"'").Replace(@"=", @"^").Replace(@"&", @""); }
        
        /// <summary>
        /// Gives '","EntryID":"3","...' with leading and trailing '","'. Every 'WsWrittenApi' is
        /// removed, including text inside FunctionName or Notes. withParents changes nothing here,
        /// because this row has no parent lookups.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return this.ToStringUrlParameters(withParents).Replace(@"""", @"'").Replace(@"=", @"^").Replace(@"&", @""",""").Replace(@"^", @""":""").Replace(@"WsWrittenApi", @""); }
        
        /// <summary>
        /// Emits '&amp;key=value&amp;' pairs, skipping an EntryID below 1, empty strings and unset
        /// nullables, while IsDeleted and SysRowVersion always appear. For example, EntryID 3 and
        /// HttpMethod POST give
        /// '&amp;EntryID=3&amp;HttpMethod=POST&amp;IsDeleted=False&amp;SysRowVersion=0&amp;'.
        /// Values such as XML or endpoints are inserted unencoded, so any '=' or '&amp;' inside
        /// them becomes indistinguishable from separators.
        /// </summary>
        public String ToStringUrlParameters(bool withParents = false)
        { return @"&" + (this.EntryID < 1 ? "" : @"EntryID=" + this.EntryID.ToString() + @"&") + (string.IsNullOrEmpty(this.FunctionName) ? "" : @"FunctionName=" + this.FunctionName + @"&") + (string.IsNullOrEmpty(this.HttpEndPoint) ? "" : @"HttpEndPoint=" + this.HttpEndPoint + @"&") + (string.IsNullOrEmpty(this.HttpMethod) ? "" : @"HttpMethod=" + this.HttpMethod + @"&") + (string.IsNullOrEmpty(this.XmlRoot) ? "" : @"XmlRoot=" + this.XmlRoot + @"&") + (string.IsNullOrEmpty(this.XmlRootUser) ? "" : @"XmlRootUser=" + this.XmlRootUser + @"&") + (string.IsNullOrEmpty(this.XmlRootTrans) ? "" : @"XmlRootTrans=" + this.XmlRootTrans + @"&") + (string.IsNullOrEmpty(this.Notes) ? "" : @"Notes=" + this.Notes + @"&") + (string.IsNullOrEmpty(this.HttpResponseEndPoint) ? "" : @"HttpResponseEndPoint=" + this.HttpResponseEndPoint + @"&") + (!this.CreatedBy.HasValue ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&") + (!this.CreatedOn.HasValue ? "" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&") + (!this.UpdatedBy.HasValue ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&") + (!this.UpdatedOn.HasValue ? "" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&") + @"IsDeleted=" + this.IsDeleted.ToString() + @"&" + @"SysRowVersion=" + this.SysRowVersion.ToString() + @"&";
        }
        
        /// <summary>
        /// Drops every '&amp;' but keeps '=', giving 'EntryID=3HttpMethod=POST...'.
        /// </summary>
        public String ToStringUrl()
        { return this.ToStringUrlParameters(false).Replace(@"&", "").Replace(@"&", ""); }
        
        #region Procedures
        
        #region SP
        #region All
        /// <summary>
        /// Builds code 18 with search and paging, page 1 of 25 by default; the integers use the
        /// invariant culture for stable SQL text.
        /// </summary>
        public static string ALL(
            string search = ""
            , int pageNo = 1
            , int pageSize = 25
            )
        {
            return "exec " + SysDataSP + @" 18, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion All
        #region RowFirst
        public static string RowFirst(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 19, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowFirst
        #region RowLast
        public static string RowLast(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 20, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowLast
        #region RowPrevious
        public static string RowPrevious(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 21, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowPrevious
        #region RowNext
        public static string RowNext(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 22, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowNext
        #endregion SP
        #endregion Procedures
        #endregion
    }
}
