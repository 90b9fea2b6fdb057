namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;


    /// <summary>
    /// There are no comments for TopupGloPrincipal in the schema.
    /// </summary>
    [Table("tbTopupGloPrincipal", Schema = "dbo")]
    public partial class TopupGloPrincipal
    {
        #region Private
        private int _EntryID;
        private string _PrincipalId;
        private string _PrincipalType;
        private string _PrinciplaUserId;
        private string _AccountType;
        private string _TopupAccountId;
        private int _CustomerFK;
        private Int32? _CreatedBy;
        private DateTime? _CreatedOn;
        private Int32? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private static string _SysDataSP = "ERPDesign";
        #endregion

        #region Parent Fields

        private Customer _CustomerCustomerFK;
        #endregion



        #region Serialization
        public override string ToString()
        {
            string ToStringUrlParameters = this.ToStringUrlParameters();
            return ToStringUrlParameters.Replace("?", "{").Replace("{, ", "{").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            string ToStringUrlParameters = this.ToStringUrlParameters(withParents);
            return ToStringUrlParameters.Replace("?", "{").Replace("{, ", "{").Replace("%5B%5D", "[]").Replace("%5B", "[").Replace("%5D", "]");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + ((EntryID < 1) ? @", ""EntryID"": """"" : @", ""EntryID"": """ + EntryID.ToString() + @"""")
                + (string.IsNullOrEmpty(PrincipalId) ? @", ""PrincipalId"": """"" : @", ""PrincipalId"": """ + PrincipalId + @"""")
                + (string.IsNullOrEmpty(PrincipalType) ? @", ""PrincipalType"": """"" : @", ""PrincipalType"": """ + PrincipalType + @"""")
                + (string.IsNullOrEmpty(PrinciplaUserId) ? @", ""PrinciplaUserId"": """"" : @", ""PrinciplaUserId"": """ + PrinciplaUserId + @"""")
                + (string.IsNullOrEmpty(AccountType) ? @", ""AccountType"": """"" : @", ""AccountType"": """ + AccountType + @"""")
                + (string.IsNullOrEmpty(TopupAccountId) ? @", ""TopupAccountId"": """"" : @", ""TopupAccountId"": """ + TopupAccountId + @"""")
                + ((this.CustomerFK < 1) ? "" : (withParents) ? @", ""parent_CustomerFK"": " + this.CustomerCustomerFK.ToStringUrlParameters(withParents) : @", ""parent_CustomerFK"": """ + this.CustomerFK.ToString() + @"""")
                + ((CreatedBy == null) ? @", ""CreatedBy"": """"" : @", ""CreatedBy"": """ + CreatedBy.ToString() + @"""")
                + ((CreatedOn == null) ? @", ""CreatedOn"": """"" : @", ""CreatedOn"": """ + CreatedOn.ToString() + @"""")
                + ((UpdatedBy == null) ? @", ""UpdatedBy"": """"" : @", ""UpdatedBy"": """ + UpdatedBy.ToString() + @"""")
                + ((UpdatedOn == null) ? @", ""UpdatedOn"": """"" : @", ""UpdatedOn"": """ + UpdatedOn.ToString() + @"""")
                + @", ""IsDeleted"": """ + IsDeleted.ToString()
                + @""", ""SysRowVersion"": """ + SysRowVersion.ToString() + @""""
                + (string.IsNullOrEmpty(SysRef) ? @", ""SysRef"": """"" : @", ""SysRef"": """ + SysRef + @"""")
                + "}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endregion

        #region Table Info:
        public string _ModelName { get { return "TopupGloPrincipal"; } }
        public string _TableName { get { return "tbTopupGloPrincipal"; } }
        public string _SelectSQL { get { return "select * from tbTopupGloPrincipal"; } }
        #endregion

        #region Shared routines:

        #endregion
        #region Child Collections:

        /// <summary>
        /// There are no comments for TopupGloTransSenderFKList in the schema.
        /// </summary>
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransSenderFKs(string sqlFilter = "")
        {
            string sql = new TopupGloTrans()._SelectSQL + " where SenderFK = " + this.EntryID.ToString() + sqlFilter;
            return await Task.FromResult(DTO.TopupGloTrans_X(sql));
        }
        /// <summary>
        /// There are no comments for TopupGloTransTopupFKList in the schema.
        /// </summary>
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransTopupFKs(string sqlFilter = "")
        {
            string sql = new TopupGloTrans()._SelectSQL + " where TopupFK = " + this.EntryID.ToString() + sqlFilter;
            return await Task.FromResult(DTO.TopupGloTrans_X(sql));
        }
        /// <summary>
        /// There are no comments for TopupGloTransReceiverFKList in the schema.
        /// </summary>
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransReceiverFKs(string sqlFilter = "")
        {
            string sql = new TopupGloTrans()._SelectSQL + " where ReceiverFK = " + this.EntryID.ToString() + sqlFilter;
            return await Task.FromResult(DTO.TopupGloTrans_X(sql));
        }
        #endregion

        #region Parents
        /// <summary>
        /// There are no comments for CustomerCustomerFKs in the schema.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("TopupGloPrincipalCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                return this.CustomerFK < 1 ? null :
                    this._CustomerCustomerFK ?? (this._CustomerCustomerFK = DTO.Customer_X($@"SELECT * FROM tbCustomer WHERE EntryID = {this.CustomerFK.ToString()}").FirstOrDefault());
            }
        }

        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // can use SQLBuilder or any SQL library please make sure to respect security when writing your SQL Statements
            // you can use all kinds of filtering
            return $@"exec {SysDataSP}.dbo.procTopupGloPrincipal_All {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloPrincipal_First {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloPrincipal_Last {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloPrincipal_Previous {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloPrincipal_Next {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountType { get { return _AccountType; } set { _AccountType = value; } }
        public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string PrincipalId { get { return _PrincipalId; } set { _PrincipalId = value; } }
        public string PrincipalType { get { return _PrincipalType; } set { _PrincipalType = value; } }
        public string PrinciplaUserId { get { return _PrinciplaUserId; } set { _PrinciplaUserId = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string TopupAccountId { get { return _TopupAccountId; } set { _TopupAccountId = value; } }
        public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    /// <summary>
    /// All the search fields for TopupGloPrincipal in the schema.
    /// </summary>
    public partial class TopupGloPrincipal_Search
    {
        private string _SysDataSP = "ERPDesign";
        public string SysDataSP
        {
            private get => this._SysDataSP;
            set => _SysDataSP = value;
        }
        public TopupGloPrincipal_Search()
        {
        }

        #region Properties
        /// <summary>
        /// There are no comments for EntryID in the schema. Use the range properties to search from-to values such as EntryID = EntryID =& EntryID <= EntryID_2.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public int? EntryID_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for EntryID in the schema. Use the range properties to search from-to values such as EntryID >= EntryID =& EntryID <= EntryID_2.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public int? EntryID_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for PrincipalId in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string PrincipalId_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for PrincipalId in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string PrincipalId_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for PrincipalType in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string PrincipalType_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for PrincipalType in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string PrincipalType_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for PrinciplaUserId in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string PrinciplaUserId_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for PrinciplaUserId in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string PrinciplaUserId_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for AccountType in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string AccountType_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for AccountType in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string AccountType_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for TopupAccountId in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string TopupAccountId_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for TopupAccountId in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public string TopupAccountId_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for CustomerFK in the schema. Use the range properties to search from-to values such as CustomerFK = CustomerFK =& CustomerFK <= CustomerFK_2.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public int? CustomerFK_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for CustomerFK in the schema. Use the range properties to search from-to values such as CustomerFK >= CustomerFK =& CustomerFK <= CustomerFK_2.
        /// </summary>
        #if REPEAT // built in TopupGloPrincipal_Search.cs
        public int? CustomerFK_2 {get; set;}
        #endif

        #endregion
        #region Methods

        public string Search()
        {
            // this method builds and returns the exec query with the parameters. For example:
            // return exec SysDataSP.dbo.procArticle_Q @EntryID_1=1, ..., @DocumentNarration_1="adbbdssd", ...
            return $"exec " + 
                $"{QuoteName(SysDataSP)}.dbo.procTopupGloPrincipal_Q " + 
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + 
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
                (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
                (PrincipalId_1 == null ? "" : ", @PrincipalId_1=" + ErpWeb.Services.MyCode.Utils.valNull(PrincipalId_1, false)) + 
                (PrincipalType_1 == null ? "" : ", @PrincipalType_1=" + ErpWeb.Services.MyCode.Utils.valNull(PrincipalType_1, false)) + 
                (PrinciplaUserId_1 == null ? "" : ", @PrinciplaUserId_1=" + ErpWeb.Services.MyCode.Utils.valNull(PrinciplaUserId_1, false)) + 
                (AccountType_1 == null ? "" : ", @AccountType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountType_1, false)) + 
                (TopupAccountId_1 == null ? "" : ", @TopupAccountId_1=" + ErpWeb.Services.MyCode.Utils.valNull(TopupAccountId_1, false)) + 
                (CustomerFK_1 == null ? "" : ", @CustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) + 
                (CustomerFK_2 == null ? "" : ", @CustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true));
        }

        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
        #endregion
    }
}
