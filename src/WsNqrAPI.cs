/*
 * Maps the dbo.tbWsNqrAPI table to an entity and builds SQL text that executes a stored procedure
 * whose name is held in SysDataSP. The entity turns its filled backed fields into a query-string
 * form, and ToString, ToStringJson and ToStringUrl reshape that form by plain text replacement.
 * The static ALL and Row methods build execute statements from session values read through
 * MyCode.Utils plus the caller's paging or navigation arguments. WsNqrAPI_Search holds filter
 * values, and its Search method joins them into a filter for the same procedure.
 */
#nullable disable
namespace ErpWeb.Services.Models;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

[Table("tbWsNqrAPI", Schema="dbo")]
public partial class WsNqrAPI
{
    /// <summary>
    /// Every backing field is hidden from the debugger, so a watch window shows only the matching
    /// public property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _FunctionName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpEndPoint;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpMethod;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRoot;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRootUser;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRootTrans;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpResponseEndPoint;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RequestFields;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RequestTransFields;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ResponseFields;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ResponseTransFields;

    /// <summary>
    /// The audit fields are nullable, so ToStringUrlParameters can leave them out until they are
    /// set.
    /// </summary>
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

    /// <summary>
    /// SysRowVersion is a long and has no HasValue check, so it is always written to the parameter
    /// string, even when it is 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long _SysRowVersion;
    /// <summary>
    /// Every field starts at its type default. EntryID is 0, so ToStringUrlParameters drops it
    /// until a value of 1 or more is set.
    /// </summary>
    public WsNqrAPI()
    {
    }

    /// <summary>
    /// The same literal is removed again by ToStringJson and ToStringUrl. If this name changed,
    /// those Replace calls would stop matching.
    /// </summary>
    public string _ModelName
    {
        get
        {
            return "WsNqrAPI";
        }
    }

    /// <summary>
    /// This value matches the name in the Table attribute above.
    /// </summary>
    public string _TableName
    {
        get
        {
            return "tbWsNqrAPI";
        }
    }

    /// <summary>
    /// The column list matches the properties that have backing fields, and none of the
    /// auto-properties. It has no WHERE clause, so every row is selected, including rows with
    /// IsDeleted set.
    /// </summary>
    public string _SelectSQL
    {
        get
        {
            return "SELECT \tEntryID, FunctionName, HttpEndPoint, HttpMethod, XmlRoot, XmlRootUser, XmlRootTrans, Notes, HttpResponseEndPoint, RequestFields, RequestTransFields, ResponseFields, ResponseTransFields, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbWsNqrAPI;";
        }
    }

    /// <summary>
    /// Example: EntryID 5, FunctionName "X" and default values give "EntryID: 5FunctionName:
    /// XIsDeleted: FalseSysRowVersion: 0_ModelName: WsNqrAPI". Each pair runs straight into the
    /// next because "&amp;" is replaced by nothing.
    /// </summary>
    public override string ToString()
    {
        // The replacements act on the whole string, so any "=", "&" or "?" inside a field value is
        // rewritten too.
        return ToStringUrlParameters().Replace("?", "").Replace("=", ": ").Replace("&","");
    }

    /// <returns>A string that represents the current object.</returns>
    public string ToStringJson(bool withParents = true)
    {
        // The withParents argument is passed on, but ToStringUrlParameters does not read it. With
        // EntryID 5 and default values the result is " EntryID: 5 IsDeleted: False SysRowVersion:
        // 0 ", because each "&" becomes a space and the model-name pair is removed.
        return ToStringUrlParameters(withParents).
        Replace("?", "").
        Replace("=", ": ").
        Replace("&"," ").
        Replace("_ModelName: WsNqrAPI", "").
        Replace("_OpCode:;", "");
    }

    /// <returns>A string that represents the current object.</returns>
    public string ToStringUrlParameters(bool withParents = false)
    {
        // A field is added only when it carries data. EntryID must be 1 or more, strings must be
        // neither null nor empty, and nullables must have a value. IsDeleted ("True" or "False"),
        // SysRowVersion and the model name are always added. Values are added as they stand, and
        // the dates use DateTime.ToString() in the current culture. Auto-properties such as
        // BankCode never appear here.
        return 
        "?" + 
        (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString()) + 
        (string.IsNullOrEmpty(this.FunctionName) ? "" : "&FunctionName=" + this.FunctionName) + 
        (string.IsNullOrEmpty(this.HttpEndPoint) ? "" : "&HttpEndPoint=" + this.HttpEndPoint) + 
        (string.IsNullOrEmpty(this.HttpMethod) ? "" : "&HttpMethod=" + this.HttpMethod) + 
        (string.IsNullOrEmpty(this.XmlRoot) ? "" : "&XmlRoot=" + this.XmlRoot) + 
        (string.IsNullOrEmpty(this.XmlRootUser) ? "" : "&XmlRootUser=" + this.XmlRootUser) + 
        (string.IsNullOrEmpty(this.XmlRootTrans) ? "" : "&XmlRootTrans=" + this.XmlRootTrans) + 
        (string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes) + 
        (string.IsNullOrEmpty(this.HttpResponseEndPoint) ? "" : "&HttpResponseEndPoint=" + this.HttpResponseEndPoint) + 
        (string.IsNullOrEmpty(this.RequestFields) ? "" : "&RequestFields=" + this.RequestFields) + 
        (string.IsNullOrEmpty(this.RequestTransFields) ? "" : "&RequestTransFields=" + this.RequestTransFields) + 
        (string.IsNullOrEmpty(this.ResponseFields) ? "" : "&ResponseFields=" + this.ResponseFields) + 
        (string.IsNullOrEmpty(this.ResponseTransFields) ? "" : "&ResponseTransFields=" + this.ResponseTransFields) + 
        (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString()) + 
        (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString()) + 
        (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString()) + 
        (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString()) + 
        "&IsDeleted=" + this.IsDeleted +
        "&SysRowVersion=" + this.SysRowVersion +
        "&_ModelName=WsNqrAPI";
    }

    /// <returns>A string that represents the current object.</returns>
    public string ToStringUrl()
    {
        // Unlike ToString, this keeps "=" and drops "&", so EntryID 5 with defaults gives
        // "EntryID=5IsDeleted=FalseSysRowVersion=0".
        return ToStringUrlParameters().
        Replace("?", "").
        Replace("_ModelName=WsNqrAPI", "").
        Replace("&", "");
    }

    /// <summary>
    /// The field is static, so a value assigned through the setter changes the procedure name for
    /// ALL and every Row method in the whole process, on every thread.
    /// </summary>
    private static string _SysDataSP = "spSysDataWsNqrAPI";

    /// <summary>
    /// The getter is private, so outside code can replace the procedure name but cannot read it
    /// back.
    /// </summary>
    public static string SysDataSP
    {
        private get
        {
            return _SysDataSP;
        }
        set
        {
            _SysDataSP = value;
        }
    }

    public static string ALL(
        string search = "", 
        int pageNo = 1, 
        int pageSize = 25)
    {
        // The user ID from the session is inserted without quotes, while the session ID is passed
        // through SingleQuotesExceptNull. The search text goes through valNull, and the result is
        // placed into the statement as it is.
        return "execute " + SysDataSP + 
            " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @sesEntryID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @sqlSearch = " +  MyCode.Utils.valNull(search) +
            ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
    }

    public static string RowFirst(int id, string search = "")
    {
        return "execute " + SysDataSP + 
            " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @sesEntryID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @sqlSearch = " +  MyCode.Utils.valNull(search) +
            ", @sqlFilter = 'And EntryID > ', @pageNo = 1, @pageSize = 1, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
    }

    public static string RowLast(int id, string search = "")
    {
        return "execute " + SysDataSP + 
            " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @sesEntryID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @sqlSearch = " +  MyCode.Utils.valNull(search) +
            ", @sqlFilter = 'And EntryID < ', @pageNo = 1, @pageSize = 1, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
    }

    public static string RowPrevious(int id, string search = "")
    {
        return "execute " + SysDataSP + 
            " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @sesEntryID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @sqlSearch = " +  MyCode.Utils.valNull(search) +
            ", @sqlFilter = 'And EntryID < ', @pageNo = 1, @pageSize = 1, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
    }

    public static string RowNext(int id, string search = "")
    {
        return "execute " + SysDataSP + 
            " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
            ", @sesEntryID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ", @sqlSearch = " +  MyCode.Utils.valNull(search) +
            ", @sqlFilter = 'And EntryID > ', @pageNo = 1, @pageSize = 1, @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
    }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public string BankCode { get; set; }
    public string BatchAccountNumber { get; set; }
    public string BatchReference { get; set; }
    public string Country { get; set; }
    /// <summary>
    /// Properties with a backing field feed ToStringUrlParameters and _SelectSQL. The plain
    /// auto-properties in this list feed neither.
    /// </summary>
    public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public string Currency { get; set; }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public string MCC { get; set; }
    public string MerchantId { get; set; }
    public string MerchantName { get; set; }
    public string MerchantNameIssued { get; set; }
    public int? NQRApplicationID { get; set; }
    public string Notes { get { return _Notes; } set { _Notes = value; } }
    public string POSFixedAmount { get; set; }
    public string ProcessorId { get; set; }
    public string ResponseCode { get; set; }
    public string ResponseDescription { get; set; }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public string Type { get; set; }
    public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public string FunctionName { get { return _FunctionName; } set { _FunctionName = value; } }
    public string HttpEndPoint { get { return _HttpEndPoint; } set { _HttpEndPoint = value; } }
    public string HttpMethod { get { return _HttpMethod; } set { _HttpMethod = value; } }
    public string HttpResponseEndPoint { get { return _HttpResponseEndPoint; } set { _HttpResponseEndPoint = value; } }
    public string RequestFields { get { return _RequestFields; } set { _RequestFields = value; } }
    public string RequestTransFields { get { return _RequestTransFields; } set { _RequestTransFields = value; } }
    public string ResponseFields { get { return _ResponseFields; } set { _ResponseFields = value; } }
    public string ResponseTransFields { get { return _ResponseTransFields; } set { _ResponseTransFields = value; } }
    public string XmlRoot { get { return _XmlRoot; } set { _XmlRoot = value; } }
    public string XmlRootTrans { get { return _XmlRootTrans; } set { _XmlRootTrans = value; } }
    public string XmlRootUser { get { return _XmlRootUser; } set { _XmlRootUser = value; } }
    // Columns BusinessLogic.WsSterlingCustomerDetail-WsNqrAPI.cs reads on WsNqrAPI.
    public string AcquisitionChannel { get; set; }
    /// <summary>
    /// BusinessUnitFK, NqrAmount and RequestDate are non-nullable value types, so before assignment
    /// they hold 0, 0m and DateTime.MinValue, not null.
    /// </summary>
    public int BusinessUnitFK { get; set; }
    public string CashierNo { get; set; }
    public string CustomerAccountNumber { get; set; }
    public string CustomerName { get; set; }
    public string InitiateMessageID { get; set; }
    public decimal NqrAmount { get; set; }
    public string NqrCustomerAccountNumber { get; set; }
    public string NqrPhoneNumber { get; set; }
    public string NqrReferenceID { get; set; }
    public int? ProductNameFK { get; set; }
    public DateTime RequestDate { get; set; }
    public string RequestID { get; set; }
    public string RequestType { get; set; }
    public string SysRef { get; set; }
}

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsNqrAPI_Search
{
    /// <summary>
    /// The search fields mirror the entity's columns with a _1 suffix. The _2 fields pair with a _1
    /// field of the same column.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _FunctionName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpEndPoint_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpMethod_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRoot_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRootUser_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _XmlRootTrans_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _HttpResponseEndPoint_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RequestFields_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RequestTransFields_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ResponseFields_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _ResponseTransFields_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<int> _CreatedBy_1;

    /// <summary>
    /// The date bounds are strings, not DateTime, so the text entered by the user is kept as it was
    /// given.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CreatedOn_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _CreatedOn_2;

    /// <summary>
    /// _UpdatedBy_1 is a string, while _CreatedBy_1 is a nullable int.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _UpdatedBy_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _UpdatedOn_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _UpdatedOn_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysCreateDtm_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysCreateDtm_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysLastModifiedDtm_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysLastModifiedDtm_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysAppUserGroup_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _SysAppUser_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _IsDeleted_1;

    /// <summary>
    /// This is an instance field, unlike the static one on WsNqrAPI, so changing it affects only
    /// this search object.
    /// </summary>
    private string _SysDataSP = "spSysDataWsNqrAPI";

    /// <summary>
    /// The Bind attribute on the class excludes this property from MVC model binding, so posted
    /// form data cannot set the procedure name.
    /// </summary>
    public string SysDataSP
    {
        private get
        {
            return _SysDataSP;
        }
        set
        {
            _SysDataSP = value;
        }
    }

    public WsNqrAPI_Search()
    {
    }

    /// <summary>
    /// Each criterion is added only when it is not null. An empty string is not null, so it still
    /// adds its clause. This differs from ToStringUrlParameters, which skips empty strings.
    /// </summary>
    public string Search()
    {
        // The EntryID bounds are joined with " And " as an inclusive range (>= and <=), and each
        // text column is joined with " Or ". Example: EntryID_1 10 and FunctionName_1 set adds "
        // And EntryID >= " with the valNull form of "10", then " Or FunctionName " with the
        // valNull form of the name.
        return "execute " + SysDataSP + 
            " @sqlFilter = 'And EntryID In (Select _EntryID From dbo.SearchTextFor('" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                                (EntryID_1 == null ? "" : " And EntryID >= " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) ) +
                                 (EntryID_2 == null ? "" : " And EntryID <= " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) ) +
                                (this.FunctionName_1 == null ? "" : " Or FunctionName " + MyCode.Utils.valNull(this.FunctionName_1, false) ) +
                                (this.HttpEndPoint_1 == null ? "" : " Or HttpEndPoint " + MyCode.Utils.valNull(this.HttpEndPoint_1, false) ) +
                                (this.HttpMethod_1 == null ? "" : " Or HttpMethod " + MyCode.Utils.valNull(this.HttpMethod_1, false) ) +
                                (this.XmlRoot_1 == null ? "" : " Or XmlRoot " + MyCode.Utils.valNull(this.XmlRoot_1, false) ) +
                                (this.XmlRootUser_1 == null ? "" : " Or XmlRootUser " + MyCode.Utils.valNull(this.XmlRootUser_1, false) ) +
                                (this.XmlRootTrans_1 == null ? "" : " Or XmlRootTrans " + MyCode.Utils.valNull(this.XmlRootTrans_1, false) ) +
                                (this.Notes_1 == null ? "" : " Or Notes " + MyCode.Utils.valNull(this.Notes_1, false) ) +
                                (this.HttpResponseEndPoint_1 == null ? "" : " Or HttpResponseEndPoint " + MyCode.Utils.valNull(this.HttpResponseEndPoint_1, false) );
    }
}
