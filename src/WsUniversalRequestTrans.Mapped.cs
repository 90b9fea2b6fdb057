using System.Linq;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
  #if REPEAT // built in WsUniversalRequestTrans.cs
  [Table("tbWsUniversalRequestTrans", Schema = "dbo")]
  #endif
  public partial class WsUniversalRequestTrans {
    #if REPEAT // built in WsUniversalRequestTrans.cs
    public WsUniversalRequestTrans() {
    }
    #endif

    [
            DatabaseGenerated(DatabaseGeneratedOption.Identity)][
            Key][
      Display(Name = "Id"),

      RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int EntryID { get; set; } = 0;
///<summary>
/// Ws Universal Request Pin Id
/// </summary>
[Display(Name = "Ws Universal Request Pin"), Required][ForeignKey("WsUniversalRequestPinWsUniversalRequestPinFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int WsUniversalRequestPinFK {
    get;
    set;
} = 0;
///<summary>
/// Customer Id
/// </summary>
[Display(Name = "Customer"), Required][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int CustomerFK {
    get;
    set;
} = 0;
///<summary>
/// Vehicle Id
/// </summary>
[Display(Name = "Vehicle"), Required][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int VehicleFK {
    get;
    set;
} = 0;
///<summary>
/// Status
/// </summary>
[MaxLength(50), Display(Name = "Status")]
public string Status {
    get;
    set;
} = default;
///<summary>
/// Status Code
/// </summary>
[MaxLength(10), Display(Name = "Status Code")]
public string StatusCode {
    get;
    set;
} = default;
///<summary>
/// Ref1
/// </summary>
[MaxLength(250), Display(Name = "Ref1")][DataType(DataType.MultilineText)]
public string Ref1 {
    get;
    set;
} = default;
///<summary>
/// Ref2
/// </summary>
[MaxLength(250), Display(Name = "Ref2")][DataType(DataType.MultilineText)]
public string Ref2 {
    get;
    set;
} = default;
///<summary>
/// Message
/// </summary>
[MaxLength(500), Display(Name = "Message")][DataType(DataType.MultilineText)]
public string Message {
    get;
    set;
} = default;
///<summary>
/// Last Name
/// </summary>
[Required][MaxLength(100), Display(Name = "Last Name")]
public string LastName {
    get;
    set;
} = default;
///<summary>
/// First Name
/// </summary>
[Required][MaxLength(100), Display(Name = "First Name")]
public string FirstName {
    get;
    set;
} = default;
///<summary>
/// Other Names
/// </summary>
[MaxLength(100), Display(Name = "Other Names")]
public string OtherNames {
    get;
    set;
} = default;
///<summary>
/// Vehicle Engine Number
/// </summary>
[Required][MaxLength(100), Display(Name = "Vehicle Engine Number")]
public string VehicleEngineNumber {
    get;
    set;
} = default;
///<summary>
/// Owner Address
/// </summary>
[Required][MaxLength(250), Display(Name = "Owner Address")][DataType(DataType.MultilineText)]
public string OwnerAddress {
    get;
    set;
} = default;
///<summary>
/// Registration State
/// </summary>
[Required][MaxLength(50), Display(Name = "Registration State")]
public string RegistrationState {
    get;
    set;
} = default;
///<summary>
/// Owner Phone
/// </summary>
[MaxLength(20), Display(Name = "Owner Phone")][Required]
public string OwnerPhone {
    get;
    set;
} = default;
///<summary>
/// Vehicle Make
/// </summary>
[MaxLength(50), Display(Name = "Vehicle Make")][Required]
public string VehicleMake {
    get;
    set;
} = default;
///<summary>
/// Engine Capacity
/// </summary>
[MaxLength(10), Display(Name = "Engine Capacity")][Required]
public string EngineCapacity {
    get;
    set;
} = default;
///<summary>
/// Email Address
/// </summary>
[Required][MaxLength(250), Display(Name = "Email Address")][DataType(DataType.EmailAddress), EmailAddress(ErrorMessage = "Invalid Email Address")]
public string EmailAddress {
    get;
    set;
} = default;
///<summary>
/// Owner Occupation
/// </summary>
[MaxLength(100), Display(Name = "Owner Occupation")]
public string OwnerOccupation {
    get;
    set;
} = default;
///<summary>
/// Vehicle Registration Number
/// </summary>
[MaxLength(50), Display(Name = "Vehicle Registration Number")][Required]
public string VehicleRegistrationNumber {
    get;
    set;
} = default;
///<summary>
/// Vehicle Color
/// </summary>
[MaxLength(50), Display(Name = "Vehicle Color")][Required]
public string VehicleColor {
    get;
    set;
} = default;
///<summary>
/// Insurance Start Date
/// </summary>
[Required][DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString="{0:dd-MMM-yyyy}"), Display(Name = "Insurance Start Date")]
public DateTime InsuranceStartDate {
    get;
    set;
} = default;
///<summary>
/// Insurance End Date
/// </summary>
[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString="{0:dd-MMM-yyyy}"), Display(Name = "Insurance End Date"), Required]
public DateTime InsuranceEndDate {
    get;
    set;
} = default;
///<summary>
/// Created By
/// </summary>
[Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? CreatedBy {
    get;
    set;
} = 0;
///<summary>
/// Created On
/// </summary>
[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString="{0:dd-MMM-yyyy}"), Display(Name = "Created On")]
public DateTime? CreatedOn {
    get;
    set;
} = default;
///<summary>
/// Updated By
/// </summary>
[Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? UpdatedBy {
    get;
    set;
} = 0;
///<summary>
/// Updated On
/// </summary>
[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString="{0:dd-MMM-yyyy}"), Display(Name = "Updated On")]
public DateTime? UpdatedOn {
    get;
    set;
} = default;
///<summary>
/// Deleted?
/// </summary>
[Required, Display(Name = "Deleted?")]
public bool IsDeleted {
    get;
    set;
} = default;
///<summary>
/// GARVALIA Timestamp
/// Row Version
/// </summary>

[Display(Name = "Sys Row Version"), HiddenInput]
public long SysRowVersion {
    get;
    set;
} = default;
///<summary>
/// For synchronisation
/// </summary>
[MaxLength(150), Display(Name = "Sys Ref")]
public string SysRef {
    get;
    set;
} = default;
#region Auto-Generated methods for WsUniversalRequestTrans ModelType WsUniversalRequestTrans (generated automatically, do not modify)
public string _ModelName => "WsUniversalRequestTrans";
public string _TableName => "tbWsUniversalRequestTrans";
public string _SelectSQL => @"SELECT tb.*
    ,ff.LastName WsUniversalRequestPinWsUniversalRequestPinFK_LastName
    ,x1.LastName CustomerCustomerFK_LastName
    ,x2.RegistrationNumber VehicleVehicleFK_RegistrationNumber
    FROM dbo.tbWsUniversalRequestTrans tb
    LEFT JOIN dbo.tbWsUniversalRequestPin ff
        ON ff.EntryID = tb.WsUniversalRequestPinFK
    LEFT JOIN dbo.tbCustomer x1
        ON x1.EntryID = tb.CustomerFK
    LEFT JOIN dbo.tbVehicle x2
        ON x2.EntryID = tb.VehicleFK
     WHERE tb.IsDeleted = 'False'";
#if REPEAT // built in WsUniversalRequestTrans.cs
public override string ToString() => ToStringUrlParameters(false).Replace("&Relational=True","").Replace("?","").Replace("=","");
public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&Relational=True","").Replace("?","").Replace("&","\"\",").Replace(@"""", @"""""").Replace(@"""""""", @"""""");
public string ToStringUrlParameters(bool withParents = false) => $@"?EntryID={(EntryID<1?"":EntryID.ToString())}&WsUniversalRequestPinFK={(WsUniversalRequestPinFK<1?"":!withParents?WsUniversalRequestPinFK.ToString():"&Relational=True"+this.WsUniversalRequestPinWsUniversalRequestPinFK.ToStringUrlParameters(withParents))}&CustomerFK={(CustomerFK<1?"":withParents?"&Relational=True"+this.CustomerCustomerFK.ToStringUrlParameters(withParents):CustomerFK.ToString())}&VehicleFK={(VehicleFK<1?"":withParents?"&Relational=True"+this.VehicleVehicleFK.ToStringUrlParameters(withParents):VehicleFK.ToString())}&Status={(string.IsNullOrEmpty(Status)?"":Status)}&StatusCode={(string.IsNullOrEmpty(StatusCode)?"":StatusCode)}&Ref1={(string.IsNullOrEmpty(Ref1)?"":Ref1)}&Ref2={(string.IsNullOrEmpty(Ref2)?"":Ref2)}&Message={(string.IsNullOrEmpty(Message)?"":Message)}&LastName={(string.IsNullOrEmpty(LastName)?"":LastName)}&FirstName={(string.IsNullOrEmpty(FirstName)?"":FirstName)}&OtherNames={(string.IsNullOrEmpty(OtherNames)?"":OtherNames)}&VehicleEngineNumber={(string.IsNullOrEmpty(VehicleEngineNumber)?"":VehicleEngineNumber)}&OwnerAddress={(string.IsNullOrEmpty(OwnerAddress)?"":OwnerAddress)}&RegistrationState={(string.IsNullOrEmpty(RegistrationState)?"":RegistrationState)}&OwnerPhone={(string.IsNullOrEmpty(OwnerPhone)?"":OwnerPhone)}&VehicleMake={(string.IsNullOrEmpty(VehicleMake)?"":VehicleMake)}&EngineCapacity={(string.IsNullOrEmpty(EngineCapacity)?"":EngineCapacity)}&EmailAddress={(string.IsNullOrEmpty(EmailAddress)?"":EmailAddress)}&OwnerOccupation={(string.IsNullOrEmpty(OwnerOccupation)?"":OwnerOccupation)}&VehicleRegistrationNumber={(string.IsNullOrEmpty(VehicleRegistrationNumber)?"":VehicleRegistrationNumber)}&VehicleColor={(string.IsNullOrEmpty(VehicleColor)?"":VehicleColor)}&InsuranceStartDate={InsuranceStartDate.ToString()}&InsuranceEndDate={InsuranceEndDate.ToString()}&CreatedBy={(!CreatedBy.HasValue?"":CreatedBy.ToString())}&CreatedOn={(!CreatedOn.HasValue?"":CreatedOn.ToString())}&UpdatedBy={(!UpdatedBy.HasValue?"":UpdatedBy.ToString())}&UpdatedOn={(!UpdatedOn.HasValue?"":UpdatedOn.ToString())}&IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&SysRef={(string.IsNullOrEmpty(SysRef)?"":SysRef)}";
public string ToStringUrl() => ToStringUrlParameters(false).Replace("?","").Replace("&Relational=True","");
#endif
#endregion
#region Auto-Generated Parent Navigation Properties for Model WsUniversalRequestTrans ModelType WsUniversalRequestTrans (generated automatically, do not modify)
  private WsUniversalRequestPin _wsUniversalRequestPin;
  private Customer _customer;
  private Vehicle _vehicle;

  #if REPEAT // built in WsUniversalRequestTrans.cs
  [InverseProperty("WsUniversalRequestTransWsUniversalRequestPinFKs"), ForeignKey("WsUniversalRequestPinFK")]
  public virtual WsUniversalRequestPin WsUniversalRequestPinWsUniversalRequestPinFK => WsUniversalRequestPinFK<1?null:(_wsUniversalRequestPin ?? (_wsUniversalRequestPin = DTO.WsUniversalRequestPin_X("SELECT * FROM tbWsUniversalRequestPin WHERE EntryID = " + WsUniversalRequestPinFK.ToString()).FirstOrDefault()));//Please do not remove, used by auto code generator
  #endif

  #if REPEAT // built in WsUniversalRequestTrans.cs
  [InverseProperty("WsUniversalRequestTransCustomerFKs"), ForeignKey("CustomerFK")]
  public virtual Customer CustomerCustomerFK => CustomerFK<1?null:(_customer ?? (_customer = DTO.Customer_X($"WHERE tb.EntryID = " + CustomerFK.ToString()).FirstOrDefault()));//Please do not remove, used by auto code generator
  #endif

  #if REPEAT // built in WsUniversalRequestTrans.cs
  [InverseProperty("WsUniversalRequestTransVehicleFKs"), ForeignKey("VehicleFK")]
  public virtual Vehicle VehicleVehicleFK => VehicleFK<1?null:(_vehicle ?? (_vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault()));//Please do not remove, used by auto code generator
  #endif


#endregion

#region Class Utils for WsUniversalRequestTrans (generated automatically, do not modify)
  #if REPEAT // built in WsUniversalRequestTrans.cs
  public static string SysDataSP { private get; set; } = "[p_01_sys_Data]";
  public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " @LoggedInUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @wSqlI = " + Utils.valNull(search) + ", @pageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @lngPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);//Please do not remove, used by auto code generator
  public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " @LoggedInUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @wSqlI = " + Utils.valNull(search) + ", @wSqlI1First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);//Please do not remove, used by auto code generator
  public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " @LoggedInUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @wSqlI = " + Utils.valNull(search) + ", @wSqlI1Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);//Please do not remove, used by auto code generator
  public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " @LoggedInUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @wSqlI = " + Utils.valNull(search) + ", @wSqlI1Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);//Please do not remove, used by auto code generator
  public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " @LoggedInUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @wSqlI = " + Utils.valNull(search) + ", @wSqlI1Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);//Please do not remove, used by auto code generator
  #endif
#endregion

  }
}
