namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using ErpWeb.Services.MyCode;


    /// <summary>
    /// There are no comments for TopupGloRequest in the schema.
    /// </summary>
    #if REPEAT // built in TopupGloRequest.Mapped.cs
    [Table("tbTopupGloRequest", Schema = "dbo")]
    #endif
    public partial class TopupGloRequest
    {
        #region Private
        private int _EntryID;
        private string _RequestType;
        private Int32? _CreatedBy;
        private DateTime? _CreatedOn;
        private Int32? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private static string _SysDataSP = "ERPDesign";
        #endregion




        #region Serialization
        public override string ToString()
        {
            string ToStringUrlParameters = this.ToStringUrlParameters();
            return ToStringUrlParameters.Replace("?", "{").Replace("{, ", "{").Replace("\"", "");
        }

        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            string ToStringUrlParameters = this.ToStringUrlParameters(withParents);
            return ToStringUrlParameters.Replace("?", "{").Replace("{, ", "{").Replace("%5B%5D", "[]").Replace("%5B", "[").Replace("%5D", "]");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + ((EntryID < 1) ? @", ""EntryID"": """"" : @", ""EntryID"": """ + EntryID.ToString() + @"""")
                + (string.IsNullOrEmpty(RequestType) ? @", ""RequestType"": """"" : @", ""RequestType"": """ + RequestType + @"""")
                + ((CreatedBy == null) ? @", ""CreatedBy"": """"" : @", ""CreatedBy"": """ + CreatedBy.ToString() + @"""")
                + ((CreatedOn == null) ? @", ""CreatedOn"": """"" : @", ""CreatedOn"": """ + CreatedOn.ToString() + @"""")
                + ((UpdatedBy == null) ? @", ""UpdatedBy"": """"" : @", ""UpdatedBy"": """ + UpdatedBy.ToString() + @"""")
                + ((UpdatedOn == null) ? @", ""UpdatedOn"": """"" : @", ""UpdatedOn"": """ + UpdatedOn.ToString() + @"""")
                + @", ""IsDeleted"": """ + IsDeleted.ToString()
                + @""", ""SysRowVersion"": """ + SysRowVersion.ToString() + @"""}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endif
        #endregion

        #region Table Info:
        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public string _ModelName { get { return "TopupGloRequest"; } }
        public string _TableName { get { return "tbTopupGloRequest"; } }
        public string _SelectSQL { get { return "select * from tbTopupGloRequest"; } }
        #endif
        #endregion

        #region Shared routines:

        #endregion

        #region Child Collections:

        #endregion

        #region Parents

        #endregion

        #region Methods - SP

        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // can use SQLBuilder or any SQL library please make sure to respect security when writing your SQL Statements
            // you can use all kinds of filtering
            return $@"exec {SysDataSP}.dbo.procTopupGloRequest_All {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloRequest_First {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloRequest_Last {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloRequest_Previous {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in TopupGloRequest.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.procTopupGloRequest_Next {Utils.GetSessionValue(Sessions.UserEntryID, "1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))},{Utils.valNull(search)},{id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
        #endregion

        #region Overrides

        #endregion
    }

    /// <summary>
    /// All the search fields for TopupGloRequest in the schema.
    /// </summary>
    public partial class TopupGloRequest_Search
    {
        private string _SysDataSP = "ERPDesign";
        public string SysDataSP
        {
            private get => this._SysDataSP;
            set => _SysDataSP = value;
        }
        public TopupGloRequest_Search()
        {
        }

        #region Properties
        /// <summary>
        /// There are no comments for EntryID in the schema. Use the range properties to search from-to values such as EntryID = EntryID =& EntryID <= EntryID_2.
        /// </summary>
        #if REPEAT // built in TopupGloRequest_Search.cs
        public int? EntryID_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for EntryID in the schema. Use the range properties to search from-to values such as EntryID >= EntryID =& EntryID <= EntryID_2.
        /// </summary>
        #if REPEAT // built in TopupGloRequest_Search.cs
        public int? EntryID_2 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for RequestType in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloRequest_Search.cs
        public string RequestType_1 {get; set;}
        #endif
        /// <summary>
        /// There are no comments for RequestType in the schema.
        /// </summary>
        #if REPEAT // built in TopupGloRequest_Search.cs
        public string RequestType_2 {get; set;}
        #endif

        #endregion
        #region Methods
        public string Search()
        {
            // this method builds and returns the exec query with the parameters. For example:
            // return exec SysDataSP.dbo.procArticle_Q @EntryID_1=1, ..., @DocumentNarration_1="adbbdssd", ...
            return $"exec " + 
                $"{QuoteName(SysDataSP)}.dbo.procTopupGloRequest_Q " + 
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + 
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
                (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
                (RequestType_1 == null ? "" : ", @RequestType_1=" + ErpWeb.Services.MyCode.Utils.valNull(RequestType_1, false));
        }

        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
        #endregion
    }
}
