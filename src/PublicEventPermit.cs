using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  #if REPEAT // built in PublicEventPermit.Mapped.cs
  [System.ComponentModel.DataAnnotations.Schema. Table ("tbPublicEventPermit", Schema= "dbo")] 
  #endif
  public partial class PublicEventPermit
  {
    static string sysDataSP = "dbo.PublicEventPermitJSON";
    
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int entryID = 0;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string eventName;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int eventTypeFK;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int addressLocationFK;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime eventStartDate;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime eventEndDate;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> expectedChildren;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> expectedAdults;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> expectedDisabled;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool isOutdoorRally;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool isPublicProcession;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool hasLoudSpeakers;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool hasAlcoholProvided;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> numberOfPoliceOfficersRequired;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    DateTime applicationDate;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<DateTime> approvalDate;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> billDetailsFK;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    int applicantEntityRefID;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string notes;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> createdBy;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<DateTime> createdOn;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<int> updatedBy;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    Nullable<DateTime> updatedOn;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool isDeleted;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    long sysRowVersion;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    string sysRef;
    
    EventType eventTypeEventTypeFK;
    AddressLocation addressLocationAddressLocationFK;
    BillDetails billDetailsBillDetailsFK;
    Customer customerApplicant;
    public PublicEventPermit() { }
		
    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public string _ModelName => "PublicEventPermit";
    public string _TableName => "tbPublicEventPermit"; 
    public string _SelectSQL => "SELECT * FROM dbo.tbPublicEventPermit";
    #endif

    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public override string ToString()=> ToStringUrlParameters().Replace("\":"," = ").Replace("\"","?").Replace("&","");
    public string ToStringJson(bool withParents=true) => ToStringUrlParameters(withParents).Replace("\":"," = ").Replace("\"","?").Replace("'", @"""").Replace("\"\"\"", "\"").Replace(@"\\", @"\");
    public string ToStringUrlParameters(bool withParents=false)
    {
      return "?"+
           (EntryID >= 1 ? "entryID=" + EntryID+"&" : "")+       
           (String.IsNullOrEmpty(EventName) ? "" : "eventName=" + EventName+"&")  +
           (EventTypeFK < 1 ? "" : (withParents ? "&eventTypeEventTypeFK=" + EventTypeEventTypeFK.ToStringUrlParameters(withParents) + "}" : "eventTypeFK=" + EventTypeFK+"&"))+
           (AddressLocationFK < 1 ? "" : (withParents ? "&addressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}&" : "addressLocationFK=" + AddressLocationFK+"&"))+
           "eventStartDate=" + EventStartDate+"&"+
           "eventEndDate=" + EventEndDate+"&"+
           (!ExpectedChildren.HasValue ? "" : "expectedChildren=" + ExpectedChildren+"&")  +
           (!ExpectedAdults.HasValue ? "" : "expectedAdults=" + ExpectedAdults+"&")  +
           (!ExpectedDisabled.HasValue ? "" : "expectedDisabled=" + ExpectedDisabled+"&")  +
           "isOutdoorRally=" + IsOutdoorRally+"&"+
           "isPublicProcession=" + IsPublicProcession+"&"+
           "hasLoudSpeakers=" + HasLoudSpeakers+"&"+
           "hasAlcoholProvided=" + HasAlcoholProvided+"&"+
           (!NumberOfPoliceOfficersRequired.HasValue ? "" : "numberOfPoliceOfficersRequired=" + NumberOfPoliceOfficersRequired+"&")  +
           "applicationDate=" + ApplicationDate+"&"+
           (!ApprovalDate.HasValue ? "" : "approvalDate=" + ApprovalDate+"&")  +
           (!BillDetailsFK.HasValue ? "" : (withParents ? "&billDetailsBillDetailsFK="+BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}" : "billDetailsFK="+BillDetailsFK+"&"))+
           (Applicant < 1 ? "" : (withParents ? "&customerApplicant="+CustomerApplicant.ToStringUrlParameters(withParents) + "}&" : "applicantEntityRefID="+Applicant+"&"))+
           (String.IsNullOrEmpty(Notes) ? "" : "notes=" + Notes+"&")  +
           (!CreatedBy.HasValue ? "" : "createdBy=" + CreatedBy+"&")  +
           (!CreatedOn.HasValue ? "" : "createdOn=" + CreatedOn+"&")  +
           (!UpdatedBy.HasValue ? "" : "updatedBy=" + UpdatedBy+"&")  +
           (!UpdatedOn.HasValue ? "" : "updatedOn=" + UpdatedOn+"&")  +
           "isDeleted=" + IsDeleted+"&"+
           "sysRowVersion=" + SysRowVersion+"&"+
           (String.IsNullOrEmpty(SysRef) ? "" : "sysRef=" + SysRef+"&")  +
           "}";
    }
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("?","").Replace("}","").Replace("&","")+
           "";
    }
    #endif

		
    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public virtual async Task<System.Collections.Generic.ICollection<PublicEventPermitAttachment>> PublicEventPermitAttachmentPublicEventPermitFKs(string sqlFilter = "")
    {
      
      return await DataConnection.PublicEventPermitAttachmentCollection("publicEventPermitFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : "|" + sqlFilter));
    }
    #endif
    
    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public virtual async Task<System.Collections.Generic.ICollection<PublicEventPermitProcessing>> PublicEventPermitProcessingPublicEventPermitFKs(string sqlFilter = "")
    {
      
      return await DataConnection.PublicEventPermitProcessingCollection("publicEventPermitFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : "|" + sqlFilter));
    }
    #endif
    
    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public virtual async Task<System.Collections.Generic.ICollection<PublicEventPermitProcessingException>> PublicEventPermitProcessingExceptionPublicEventPermitFKs(string sqlFilter = "")
    {
      
      return await DataConnection.PublicEventPermitProcessingExceptionCollection("publicEventPermitFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : "|" + sqlFilter));
    }
    #endif
    

    #if REPEAT // built in PublicEventPermit.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema. InverseProperty("PublicEventPermitEventTypeFKs")]
    [System.ComponentModel.DataAnnotations.Schema. ForeignKey("EventTypeFK")]
    public virtual EventType EventTypeEventTypeFK
    {
      get { return EventTypeFK >= 1 ? eventTypeEventTypeFK ?? (eventTypeEventTypeFK = DTO.EventType_X("SELECT * FROM tbEventType WHERE EntryID = " + EventTypeFK).FirstOrDefault()) : null; }
    }
    #endif

    #if REPEAT // built in PublicEventPermit.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema. InverseProperty("PublicEventPermitAddressLocationFKs")]
    [System.ComponentModel.DataAnnotations.Schema. ForeignKey("AddressLocationFK")]
    public virtual AddressLocation AddressLocationAddressLocationFK
    {
      get { return AddressLocationFK >= 1 ? addressLocationAddressLocationFK ?? (addressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE entryID=" + AddressLocationFK).FirstOrDefault()) : null; }
    }
    #endif

    #if REPEAT // built in PublicEventPermit.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema. InverseProperty("PublicEventPermitBillDetailsFKs")]
    [System.ComponentModel.DataAnnotations.Schema. ForeignKey("BillDetailsFK")]
    public virtual BillDetails BillDetailsBillDetailsFK
    {
      get { return BillDetailsFK.HasValue ? billDetailsBillDetailsFK ?? (billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault()) : null; }
    }
    #endif

    #if REPEAT // built in PublicEventPermit.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema. InverseProperty("PublicEventPermitApplicants")]
    [System.ComponentModel.DataAnnotations.Schema. ForeignKey("Applicant")]
    public virtual Customer CustomerApplicant
    {
      get { return Applicant >= 1 ? customerApplicant ?? (customerApplicant = DTO.Customer_X("SELECT * FROM tbCustomer WHERE entryID=" + Applicant).FirstOrDefault()) : null; }
    }
    #endif

    public static string SysDataSP
    {
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }
        
    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public static string ALL(string search = "", int pageNo=1, int pageSize=25) => "EXEC " + SysDataSP +
           " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
           ",@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
           ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
           ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
           ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    #endif
    
    #if REPEAT // built in PublicEventPermit.Mapped.cs
    public static string RowFirst(int id,  string search = "") => "EXEC " + SysDataSP +
			 " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
			 ",@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
			 ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			 ",@StartEntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
    public static string RowLast(int id,  string search = "") => "EXEC " + SysDataSP +
			 " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
			 ",@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
			 ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			 ",@EndEntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
    public static string RowPrevious(int id,  string search = "") => "EXEC " + SysDataSP +
			 " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
			 ",@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
			 ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			 ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
    public static string RowNext(int id,  string search = "") => "EXEC " + SysDataSP +
			 " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
			 ",@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
			 ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
			 ",@EntryID="+id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
    #endif
    }
}
