namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;

    [Table("tbTaxNoticeDelivery", Schema = "dbo")]
    public partial class TaxNoticeDelivery 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxNoticeFK = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateDelivered;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DeliveredBy = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        private TaxNotice _TaxNoticeTaxNoticeFK = null;
        private Customer _CustomerDeliveredBy = null;
        private Customer _CustomerReceivedBy = null;


        static string _SysDataSP = "sp_TaxNoticeDelivery";

        public string _ModelName { get { return "TaxNoticeDelivery"; } }
        public string _TableName { get { return "tbTaxNoticeDelivery"; } }

        public string _SelectSQL { get { return "SELECT EntryID, TaxNoticeFK, DateDelivered, DeliveredBy, ReceivedBy, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbTaxNoticeDelivery"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"\"", "null").Replace("\"SysRowVersion\":0,", "").Replace(",", "");
        }

        public string ToStringJson( bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"\"", "null").Replace("\"SysRowVersion\":0,", "").Replace("\"_TaxNoticeAttachmentListCount\":0,", "").Replace("\"isExpanded\":false,", "").Replace("\"ErpRuleValidationElementCount\":0,", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "{" +
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString()+ ",") +
                (TaxNoticeFK < 1  ? ""
                : withParents ? "\"TaxNoticeFK\":{" + TaxNoticeTaxNoticeFK.ToStringUrlParameters(withParents) + "},"
                : "\"TaxNoticeFK\":" + TaxNoticeFK.ToString()+ ",") +
                "\"DateDelivered\":\"" + DateDelivered.ToString()+ "\"," +
                (DeliveredBy < 1  ? ""
                : withParents ? "\"DeliveredBy\":{" + CustomerDeliveredBy.ToStringUrlParameters(withParents) + "},"
                : "\"DeliveredBy\":" + DeliveredBy.ToString()+ ",") +
                (!ReceivedBy.HasValue ? ""
                : withParents ? "\"ReceivedBy\":{" + CustomerReceivedBy.ToStringUrlParameters(withParents) + "},"
                : "\"ReceivedBy\":" + ReceivedBy.ToString()+ ",") +
                (string.IsNullOrEmpty(Notes) ? "\"Notes\":null,"  : "\"Notes\":\"" + Notes.Replace("\\", "\\\\").Replace("\"", "\\\"")+ "\",") +
                (!CreatedBy.HasValue ? "\"CreatedBy\":null,"  : "\"CreatedBy\":" + CreatedBy.ToString()+ ",") +
                (!CreatedOn.HasValue ? "\"CreatedOn\":null,"  : "\"CreatedOn\":\"" + CreatedOn.ToString()+ "\",") +
                (!UpdatedBy.HasValue ? "\"UpdatedBy\":null,"  : "\"UpdatedBy\":" + UpdatedBy.ToString()+ ",") +
                (!UpdatedOn.HasValue ? "\"UpdatedOn\":null,"  : "\"UpdatedOn\":\"" + UpdatedOn.ToString()+ "\",") +
                "\"IsDeleted\":" + IsDeleted.ToString().ToLower()+ "," +
                "\"SysRowVersion\":" + SysRowVersion.ToString()+ "," +
                (string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null"  : "\"SysRef\":\"" + SysRef+ "\"") +
                  "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("{", "")
                .Replace("}", "")
                .Replace(",", "") ;
        }

        [ForeignKey("TaxNoticeFK")]
        [InverseProperty("TaxNoticeDeliveryTaxNoticeFKs")]
        public virtual TaxNotice TaxNoticeTaxNoticeFK {
            get
            {
                return (TaxNoticeFK >= 1)
                    ? _TaxNoticeTaxNoticeFK ?? (_TaxNoticeTaxNoticeFK = DTO.TaxNotice_X("SELECT * FROM tbTaxNotice WHERE EntryID=" + TaxNoticeFK.ToString()).FirstOrDefault()) 
                    : null;
            }
        }
        [ForeignKey("DeliveredBy")]
        [InverseProperty("TaxNoticeDeliveryDeliveredBys")]
        public virtual Customer CustomerDeliveredBy {
            get
            {
                return (DeliveredBy >= 1)
                    ? _CustomerDeliveredBy ?? (_CustomerDeliveredBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + DeliveredBy.ToString()).FirstOrDefault()) 
                    : null;
            }
        }
        [ForeignKey("ReceivedBy")]
        [InverseProperty("TaxNoticeDeliveryReceivedBys")]
        public virtual Customer CustomerReceivedBy {
            get
            {
                return (ReceivedBy.HasValue)
                    ? _CustomerReceivedBy ?? (_CustomerReceivedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ReceivedBy.ToString()).FirstOrDefault()) 
                    : null;
            }
        }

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
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime DateDelivered { get { return _DateDelivered; } set { _DateDelivered = value; } }
        public int DeliveredBy { get { return _DeliveredBy; } set { _DeliveredBy = value; } }
        public int? ReceivedBy { get { return _ReceivedBy; } set { _ReceivedBy = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public int TaxNoticeFK { get { return _TaxNoticeFK; } set { _TaxNoticeFK = value; } }
    }
    public partial class TaxNoticeDelivery_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxNoticeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDelivered_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DeliveredBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxNoticeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDelivered_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DeliveredBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReceivedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        string _SysDataSP = "sp_TaxNoticeDelivery";

        public TaxNoticeDelivery_Search()
        {}

        #region Search DataRow ====================================
        #if REPEAT // built in TaxNoticeDelivery_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "Valid")
                + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "Valid")
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (TaxNoticeFK_1.HasValue ? ", @TaxNoticeFK_1=" + Utils.valNull(TaxNoticeFK_1.ToString(), true) : "")
                + (TaxNoticeFK_2.HasValue ? ", @TaxNoticeFK_2=" + Utils.valNull(TaxNoticeFK_2.ToString(), true) : "")
                + (DateDelivered_1.HasValue ? ", @DateDelivered_1=" + Utils.valNull(Utils.ToDateString(DateDelivered_1)) : "")
                + (DateDelivered_2.HasValue ? ", @DateDelivered_2=" + Utils.valNull(Utils.ToDateString(DateDelivered_2)) : "")
                + (DeliveredBy_1.HasValue ? ", @DeliveredBy_1=" + Utils.valNull(DeliveredBy_1.ToString(), true) : "")
                + (DeliveredBy_2.HasValue ? ", @DeliveredBy_2=" + Utils.valNull(DeliveredBy_2.ToString(), true) : "")
                + (ReceivedBy_1.HasValue ? ", @ReceivedBy_1=" + Utils.valNull(ReceivedBy_1.ToString(), true) : "")
                + (ReceivedBy_2.HasValue ? ", @ReceivedBy_2=" + Utils.valNull(ReceivedBy_2.ToString(), true) : "");
        }
        #endif
        #endregion
    }
}
