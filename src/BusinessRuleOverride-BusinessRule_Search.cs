using System.Linq;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search for BusinessRuleOverride
    /// <para>Direction: [ Input -> UI ]</para>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BusinessRuleOverride_Search
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BusinessRuleFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BusinessRuleFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ClientName_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ClientName_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _ExpiryDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _ExpiryDate_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _RequestedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReasonForOverride_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReasonForOverride_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _RequestedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReviewedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReviewedBy_2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ApprovedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ApprovedBy_2;

        #if REPEAT // built in BusinessRuleOverride_Search.cs
        private string _SysDataSP = "msp_Data_Fetch_CoreProjectApp";
        #endif

        public string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in BusinessRuleOverride_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (BusinessRuleFK_1.HasValue ? ", @BusinessRuleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BusinessRuleFK_1.ToString(), true) : "")
                + (BusinessRuleFK_2.HasValue ? ", @BusinessRuleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BusinessRuleFK_2.ToString(), true) : "")
                + (ReasonForOverride_1 != null ? ", @ReasonForOverride_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReasonForOverride_1, false) : "")
                + (ExpiryDate_1.HasValue ? ", @ExpiryDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_1)) : "")
                + (ExpiryDate_2.HasValue ? ", @ExpiryDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_2)) : "")
                + (RequestedBy_1.HasValue ? ", @RequestedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(RequestedBy_1.ToString(), true) : "")
                + (RequestedBy_2.HasValue ? ", @RequestedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(RequestedBy_2.ToString(), true) : "")
                + (ReviewedBy_1.HasValue ? ", @ReviewedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReviewedBy_1.ToString(), true) : "")
                + (ReviewedBy_2.HasValue ? ", @ReviewedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReviewedBy_2.ToString(), true) : "")
                + (ApprovedBy_1.HasValue ? ", @ApprovedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_1.ToString(), true) : "")
                + (ApprovedBy_2.HasValue ? ", @ApprovedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_2.ToString(), true) : "")
                + (ClientName_1 != null ? ", @ClientName_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClientName_1, false) : "");
        }
        #endif
    }

    /// <summary>
    /// Business Rule Override that contains either minor or major rules to be applied as a result of an event or action
    /// <para>Database: [  ] Table: [ CoreProjectApp.BusinessRuleOverride ]</para>
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbBusinessRuleOverride", Schema = "dbo")]
    public partial class BusinessRuleOverride
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _BusinessRuleFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReasonForOverride;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.DateTime _ExpiryDate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _RequestedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Nullable<int> _ReviewedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Nullable<int> _ApprovedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Nullable<int> _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Nullable<global::System.DateTime> _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Nullable<int> _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Nullable<global::System.DateTime> _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ClientName;

        private BusinessRule _x_businessRuleBusinessRuleFK;

        private Noncorporate _x_noncorporateRequestedBy;

        private Noncorporate _x_noncorporateReviewedBy;

        private Noncorporate _x_noncorporateApprovedBy;

        public static string SysDataSP { private get; set; } = "msp_Data_Fetch_CoreProjectApp";

        public string _ModelName
        {
            get
            {
                return "BusinessRuleOverride";
            }
        }
        public string _TableName // TableNameFull
        {
            get
            {
                
                return "CoreProjectApp.BusinessRuleOverride";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT *" +
                    " FROM [" + _TableName + "]";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("{, ", "{").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("{, ", "{").Replace("=", "\":").Replace(", ", ", \"").Replace("{", "{\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID >= 1 ? "&EntryID=\"" + EntryID.ToString() + "\"" : "&EntryID=\"0\"")
                + (BusinessRuleFK < 1 ? "" : withParents
                    ? "&BusinessRuleBusinessRuleFK=[" + BusinessRuleBusinessRuleFK.ToStringUrlParameters(withParents) + "]"
                    : "&BusinessRuleFK=\"" + BusinessRuleFK.ToString() + "\"")
                + (string.IsNullOrEmpty(ReasonForOverride) ? "&ReasonForOverride=\"\"" : "&ReasonForOverride=\"" + ReasonForOverride + "\"")
                + "&ExpiryDate=\"" + ExpiryDate.ToString() + "\""
                + (RequestedBy < 1 ? "" : withParents
                    ? "&NoncorporateRequestedBy=[" + NoncorporateRequestedBy.ToStringUrlParameters(withParents) + "]"
                    : "&RequestedBy=\"" + RequestedBy.ToString() + "\"")
                + (!ReviewedBy.HasValue ? "" : withParents
                    ? "&NoncorporateReviewedBy=[" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "]"
                    : "&ReviewedBy=\"" + ReviewedBy.ToString() + "\"")
                + (!ApprovedBy.HasValue ? "" : withParents
                    ? "&NoncorporateApprovedBy=[" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "]"
                    : "&ApprovedBy=\"" + ApprovedBy.ToString() + "\"")
                + (CreatedBy.HasValue ? "&CreatedBy=\"" + CreatedBy.ToString() + "\"" : "&CreatedBy=\"\"")
                + (CreatedOn.HasValue ? "&CreatedOn=\"" + CreatedOn.ToString() + "\"" : "&CreatedOn=\"\"")
                + (UpdatedBy.HasValue ? "&UpdatedBy=\"" + UpdatedBy.ToString() + "\"" : "&UpdatedBy=\"\"")
                + (UpdatedOn.HasValue ? "&UpdatedOn=\"" + UpdatedOn.ToString() + "\"" : "&UpdatedOn=\"\"")
                + "&IsDeleted=\"" + IsDeleted.ToString()
                + "\"&SysRowVersion=\"" + SysRowVersion.ToString() + "\""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=\"\"" : "&SysRef=\"" + SysRef + "\"")
                + (string.IsNullOrEmpty(ClientName) ? "&ClientName=\"\"" : "&ClientName=\"" + ClientName + "\"")
                + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BusinessRuleFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BusinessRuleOverrideBusinessRuleFKs")]
        public virtual BusinessRule BusinessRuleBusinessRuleFK {
            get {
                if (BusinessRuleFK < 1)
                    return null;
                if (_x_businessRuleBusinessRuleFK == null)
                    _x_businessRuleBusinessRuleFK = DTO.BusinessRule_X("SELECT * FROM tbBusinessRule WHERE EntryID = " + BusinessRuleFK.ToString()).FirstOrDefault();
                return _x_businessRuleBusinessRuleFK;
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BusinessRuleOverrideRequestedBys")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("RequestedBy")]
        public virtual Noncorporate NoncorporateRequestedBy {
            get {
                if (RequestedBy < 1)
                    return null;
                if (_x_noncorporateRequestedBy == null)
                    _x_noncorporateRequestedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + RequestedBy.ToString()).FirstOrDefault();
                return _x_noncorporateRequestedBy;
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BusinessRuleOverrideReviewedBys")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ReviewedBy")]
        public virtual Noncorporate NoncorporateReviewedBy {
            get {
                if (!ReviewedBy.HasValue)
                    return null;
                if (_x_noncorporateReviewedBy == null)
                    _x_noncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ReviewedBy.ToString()).FirstOrDefault();
                return _x_noncorporateReviewedBy;
            }
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BusinessRuleOverrideApprovedBys")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ApprovedBy")]
        public virtual Noncorporate NoncorporateApprovedBy {
            get {
                if (!ApprovedBy.HasValue)
                    return null;
                if (_x_noncorporateApprovedBy == null)
                    _x_noncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ApprovedBy.ToString()).FirstOrDefault();
                return _x_noncorporateApprovedBy;
            }
        }

        private static string SessionPrefix()
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"));
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SessionPrefix()
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return SessionPrefix()
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SessionPrefix()
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SessionPrefix()
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SessionPrefix()
                + ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int? ApprovedBy { get { return _ApprovedBy; } set { _ApprovedBy = value; } }
        public int BusinessRuleFK { get { return _BusinessRuleFK; } set { _BusinessRuleFK = value; } }
        public string ClientName { get { return _ClientName; } set { _ClientName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public System.DateTime ExpiryDate { get { return _ExpiryDate; } set { _ExpiryDate = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string ReasonForOverride { get { return _ReasonForOverride; } set { _ReasonForOverride = value; } }
        public int RequestedBy { get { return _RequestedBy; } set { _RequestedBy = value; } }
        public int? ReviewedBy { get { return _ReviewedBy; } set { _ReviewedBy = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    /// <summary>
    /// Search for BusinessRule
    /// <para>Direction: [ Input -> UI ]</para>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BusinessRule_Search
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Rulename_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Rulename_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _WhyNeeded_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _WhyNeeded_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ACLRoleFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ACLRoleFK_2;

        private string _SysDataSP = "msp_Data_Fetch_CoreProjectApp";

        public string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (Rulename_1 != null ? ", @Rulename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Rulename_1, false) : "")
                + (WhyNeeded_1 != null ? ", @WhyNeeded_1=" + ErpWeb.Services.MyCode.Utils.valNull(WhyNeeded_1, false) : "")
                + (ACLRoleFK_1.HasValue ? ", @ACLRoleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ACLRoleFK_1.ToString(), true) : "")
                + (ACLRoleFK_2.HasValue ? ", @ACLRoleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ACLRoleFK_2.ToString(), true) : "");
        }
        public int? ACLRoleFK_1 { get { return _ACLRoleFK_1; } set { _ACLRoleFK_1 = value; } }
        public int? ACLRoleFK_2 { get { return _ACLRoleFK_2; } set { _ACLRoleFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string Rulename_1 { get { return _Rulename_1; } set { _Rulename_1 = value; } }
        public string WhyNeeded_1 { get { return _WhyNeeded_1; } set { _WhyNeeded_1 = value; } }
    }
}
