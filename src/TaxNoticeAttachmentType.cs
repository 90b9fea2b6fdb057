namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;
    using System.Threading.Tasks;

    [Table("tbTaxNoticeAttachmentType", Schema = "dbo")]
    public partial class TaxNoticeAttachmentType 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxNoticeAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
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
        private Int64 _SysRowVersion;


        #if REPEAT // built in TaxNoticeAttachmentType.Mapped.cs
        static string _SysDataSP = "sp_TaxNoticeAttachmentType";
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.Mapped.cs
        public string _ModelName { get { return "TaxNoticeAttachmentType"; } }
        public string _TableName { get { return "tbTaxNoticeAttachmentType"; } }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.Mapped.cs
        public string _SelectSQL { get { return "SELECT EntryID, TaxNoticeAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbTaxNoticeAttachmentType"; } }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"\"", "null").Replace("\"SysRowVersion\":0,", "").Replace(",", "");
        }
        #endif

        #if REPEAT // built in TaxNoticeAttachmentType.Mapped.cs
        public string ToStringJson( bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"\"", "null").Replace("\"SysRowVersion\":0,", "").Replace("\"_TaxNoticeAttachmentAttachmentTypeListCount\":0,", "").Replace("\"isExpanded\":false,", "").Replace("\"ErpRuleValidationElementCount\":0,", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "{" +
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString()+ ",") +
                (string.IsNullOrEmpty(TaxNoticeAttachmentTypeName) ? "\"TaxNoticeAttachmentTypeName\":null,"  : "\"TaxNoticeAttachmentTypeName\":\"" + TaxNoticeAttachmentTypeName+ "\",") +
                "\"IsRequired\":" + (IsRequired ? "true" : "false")+ "," +
                (CreatedBy.HasValue ? "\"CreatedBy\":" + CreatedBy.ToString()+ ","  : "\"CreatedBy\":null,") +
                (!CreatedOn.HasValue ? "\"CreatedOn\":null,"  : "\"CreatedOn\":\"" + CreatedOn.ToString()+ "\",") +
                (!UpdatedBy.HasValue ? "\"UpdatedBy\":null,"  : "\"UpdatedBy\":" + UpdatedBy.ToString()+ ",") +
                (!UpdatedOn.HasValue ? "\"UpdatedOn\":null,"  : "\"UpdatedOn\":\"" + UpdatedOn.ToString()+ "\",") +
                "\"IsDeleted\":" + (IsDeleted ? "true" : "false")+ "," +
                "\"SysRowVersion\":" + SysRowVersion.ToString()+
                  "}";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("{", "")
                .Replace("}", "")
                .Replace(",", "") ;
        }

        #if REPEAT // built in TaxNoticeAttachmentType.Mapped.cs
        public virtual async Task<ICollection<TaxNoticeAttachment>> TaxNoticeAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await TaxNoticeAttachment.FetchData(-1
                , $"AND (dboTaxNoticeAttachment.AttachmentTypeID = {EntryID}) {sqlFilter}");
        }
        #endif

        #region Rows DataRow (ALL, RowFirst, RowLast, RowPrevious, RowNext) ==============
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
            => "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + ", @Search=" + Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "")
            => "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + ", @Search=" + Utils.valNull(search)
                + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "")
            => "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + ", @Search=" + Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "")
            => "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + ", @Search=" + Utils.valNull(search)
                + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxNoticeAttachmentType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxNoticeAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxNoticeAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;

        string _SysDataSP = "sp_TaxNoticeAttachmentType";

        public TaxNoticeAttachmentType_Search()
        {}

        #region Search DataRow ====================================
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (TaxNoticeAttachmentTypeName_1 != null ? ", @TaxNoticeAttachmentTypeName=" + Utils.valNull(TaxNoticeAttachmentTypeName_1, false) : "")
                + (IsRequired_1.HasValue ? ", @IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        public string TaxNoticeAttachmentTypeName_1 { get { return _TaxNoticeAttachmentTypeName_1; } set { _TaxNoticeAttachmentTypeName_1 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
