/*
 * Maps a row of dbo.tbJobVehicleMtce and turns it into URL-style parameter strings, with an option
 * to nest related records. Lookup properties load those related records on demand through DTO
 * queries and cache them on the instance. Static builders return EXEC text for the stored
 * procedure named by SysDataSP: one for paged listing, and four for stepping from one row to
 * another. The login and session values in that text come from the current session.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Web;

using ErpWeb.Services.MyCode;
using SessionSpace = ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
  [Table("tbJobVehicleMtce", Schema = "dbo")]
  public class JobVehicleMtce
  {
    /// <summary>
    /// Values below 1 are written as EntryID=null by ToStringUrlParameters, so 0 reads as an
    /// unsaved row.
    /// </summary>
    public int EntryID { get; set; }
    public int JobFK { get; set; }
    public int VehicleFK { get; set; }
    /// <summary>
    /// ToStringUrlParameters writes 0 as null, so zero mileage and no mileage look the same.
    /// </summary>
    public int Mileage { get; set; }
    public int MaintenanceTypeFK { get; set; }
    public int ServiceProviderFK { get; set; }
    /// <summary>
    /// ToStringUrlParameters writes zero as Amount=null, the same rule Mileage follows for values
    /// below 1.
    /// </summary>
    public decimal Amount { get; set; }
    public int? CurrencyFK { get; set; }
    public DateTime TransDate { get; set; }
    public string Reference { get; set; }
    public string Notes { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public bool IsDeleted { get; set; }
    public long SysRowVersion { get; set; }
    public string SysRef { get; set; }
    public int? CostAllocation { get; set; }
    public int? ItemCount { get; set; }

    public string _ModelName { get => "JobVehicleMtce"; }
    public string _TableName{ get => "tbJobVehicleMtce"; }
    public string _SelectSQL{ get => "SELECT * FROM vwJobVehicleMtce"; }

    /// <summary>
    /// The separators are percent-encoded twice, so one pass of URL decoding leaves %26 and %3D.
    /// For example, ?EntryID=5&amp;Mileage=null becomes EntryID%253D5%2526Mileage%253Dnull.
    /// </summary>
    public override string ToString()
    {
      return ToStringUrlParameters().Replace(@"&",@"%2526")
                                    .Replace(@"=",@"%253D")
                                    .Replace("?","");
    }

    /// <summary>
    /// withParents defaults to true here, so parent records are embedded. The braces around them
    /// are encoded three times, one level deeper than &amp; and =.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace(@"&", @"%2526")
                                    .Replace(@"=", @"%253D")
                                    .Replace("?", "")
                                    .Replace(@"{", @"%25257B")
                                    .Replace(@"}", @"%25257D");
    }

    /// <summary>
    /// A key below 1 (or a null CurrencyFK or CostAllocation) is left out entirely. Otherwise the
    /// key is written as its raw ID, or with withParents as the parent's own parameter string in
    /// braces, built recursively. Each such parent access may run a database query. Example with
    /// withParents false, EntryID 0, JobFK 3 and VehicleFK 0:
    /// "?EntryID=null&amp;JobFK=3&amp;Mileage=…", with no VehicleFK pair. TransDate and the audit
    /// dates use DateTime.ToString, so their text follows the current culture.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return
             "?EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString() + "") + ""
      + (      JobFK < 1 ? "" : (!withParents ? "&JobFK=" + JobFK.ToString() + "": "&JobJobFK={"+ JobJobFK.ToStringUrlParameters(withParents) +"}" ) + "" ) + ""
      + (   VehicleFK < 1 ? "" : (withParents ? "&VehicleVehicleFK={"+VehicleVehicleFK.ToStringUrlParameters(withParents)+"}" :  "&VehicleFK=" + VehicleFK.ToString() + "" ) + "" ) 
      + (  "&Mileage=" + (Mileage < 1 ? "null" : Mileage.ToString() + "")  + "" ) + ""
      +        (MaintenanceTypeFK < 1   ? "" : (withParents ?  "&MaintenanceTypeMaintenanceTypeFK={"+ MaintenanceTypeMaintenanceTypeFK.ToStringUrlParameters(withParents)+"}" :  "&MaintenanceTypeFK=" + MaintenanceTypeFK.ToString() + "") + "") + ""
      +       ( ServiceProviderFK < 1 ? "" : (withParents ?  "&CustomerServiceProviderFK={"+ CustomerServiceProviderFK.ToStringUrlParameters(withParents)+"}" :  "&ServiceProviderFK=" + ServiceProviderFK.ToString() + "") + "" ) + ""
      + (      "&Amount=" + (Amount == decimal.Zero ? "null" : Amount.ToString() + "") + "" ) + ""
      + (   CurrencyFK == null   ? "" : (withParents ?  "&CurrencyCurrencyFK={"+ CurrencyCurrencyFK.ToStringUrlParameters(withParents)+"}" :  "&CurrencyFK=" + CurrencyFK.ToString() + "") + "" ) + ""      
      + (   "&TransDate=" +   TransDate    + "") + ""
      + ( string.IsNullOrEmpty(Reference)      ? "&Reference=null" : "&Reference=" + Reference + "") + ""
      + (   string.IsNullOrEmpty(Notes)        ? "&Notes=null" : "&Notes=" + Notes + "") + ""
      + (  "&CreatedBy=" + (CreatedBy == null   ? "null" : CreatedBy.ToString() + "") + "") + ""
      + (  "&CreatedOn=" + (CreatedOn == null   ? "null" : CreatedOn.ToString() + "") + "") + ""
      + (  "&UpdatedBy=" + (UpdatedBy == null   ? "null" : UpdatedBy.ToString() + "") + "") + ""
      + (  "&UpdatedOn=" + (UpdatedOn == null   ? "null" : UpdatedOn.ToString() + "") + "") + ""
      + (  "&IsDeleted=" + IsDeleted   + "") + ""
      + (  "&SysRowVersion=" + SysRowVersion   + "") + ""
      + (  string.IsNullOrEmpty(SysRef)      ? "&SysRef=null" : "&SysRef=" + SysRef + "") + ""
      + ( CostAllocation != null    ? (withParents ?  "&JobCostAllocation={"+ JobCostAllocation.ToStringUrlParameters(withParents) +"}" :  "&CostAllocation=" + CostAllocation.ToString() + "" ) + "" : "" ) + ""
      + ( "&ItemCount=" + (ItemCount == null    ? "null" : ItemCount.ToString() + "")  + "" ) + ""
      + ""
      ;
    }

    /// <summary>
    /// Removes the leading ? and every &amp;, with nothing put back between pairs. For example,
    /// "?EntryID=5&amp;JobFK=3" becomes "EntryID=5JobFK=3".
    /// </summary>
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("?","").Replace(@"&","");
    }

    /// <summary>
    /// Returns null for a key below 1. Otherwise it takes the first row of the query and keeps it
    /// in _job. A query that finds nothing stores null, so it runs again on the next access. A Job
    /// already cached is still returned after JobFK changes.
    /// </summary>
    [InverseProperty("JobVehicleMtceJobFKs")]
    [ForeignKey("JobFK")]
    public virtual Job JobJobFK {
      get
      {
        return  JobFK < 1 ? null : (  _job ?? (_job = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = "+JobFK.ToString()).FirstOrDefault())  );
      }
    }
    Job _job;

    [InverseProperty("JobVehicleMtceVehicleFKs")]
    [ForeignKey("VehicleFK")]
    public virtual Vehicle VehicleVehicleFK {
      get
       {
        return  VehicleFK < 1 ? null : (  _vehicle ?? (_vehicle = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = "+VehicleFK.ToString()).FirstOrDefault())  );
      }
    }
    Vehicle _vehicle;

    /// <summary>
    /// Same load-once pattern, keyed by MaintenanceTypeFK and cached in _maintenancetype.
    /// </summary>
    [InverseProperty("JobVehicleMtceMaintenanceTypeFKs")]
    [ForeignKey("MaintenanceTypeFK")]
    public virtual MaintenanceType MaintenanceTypeMaintenanceTypeFK {
      get
      {
        return  MaintenanceTypeFK < 1 ? null : (  _maintenancetype ?? (_maintenancetype = DTO.MaintenanceType_X("SELECT * FROM tbMaintenanceType WHERE EntryID = "+MaintenanceTypeFK.ToString()).FirstOrDefault())  );
      }
    }
    MaintenanceType _maintenancetype;

    /// <summary>
    /// ServiceProviderFK is looked up in tbCustomer, so the provider is loaded as a Customer.
    /// </summary>
    [InverseProperty("JobVehicleMtceServiceProviderFKs")]
    [ForeignKey("ServiceProviderFK")]
    public virtual Customer CustomerServiceProviderFK {
      get
      {
        return  ServiceProviderFK < 1 ? null : (  _customer ?? (_customer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = "+ServiceProviderFK.ToString()).FirstOrDefault())  );
      }
    }
    Customer _customer;

    /// <summary>
    /// The test is HasValue rather than below 1, so a CurrencyFK of 0 still sends a query.
    /// </summary>
    [ForeignKey("CurrencyFK")]
    [InverseProperty("JobVehicleMtceCurrencyFKs")]
    public virtual Currency CurrencyCurrencyFK {
      get
       {
        return  !CurrencyFK.HasValue  ? null : (  _currency ?? (_currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = "+CurrencyFK.ToString()).FirstOrDefault())  );
      }
    }
    Currency _currency;

    /// <summary>
    /// CostAllocation also points into tbJob, but it has its own cache field, separate from
    /// JobJobFK's _job.
    /// </summary>
    [InverseProperty("JobVehicleMtceCostAllocations")]
    [ForeignKey("CostAllocation")]
    public virtual Job JobCostAllocation {
      get
      {
        return  CostAllocation == null  ? null : (  _jobCostAllocation ?? (_jobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = "+CostAllocation.ToString()).FirstOrDefault())  );
      }
    }
    Job _jobCostAllocation;

    /// <summary>
    /// Static, so the value is shared by every instance and request. Assigning it changes the
    /// procedure that all five builders execute. Only code in this class can read it.
    /// </summary>
    public static string SysDataSP { private get; set; } = "JobVehicleMtce";

    public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
    {
      return "EXEC " + SysDataSP
      + " @Login = " + Utils.GetSessionValue(SessionSpace.Sessions.UserEntryID, "null")
      + ", @SessionID = " + Utils.GetSessionValue(SessionSpace.Sessions.SessionID, "null")
      + ", @Search = " + Utils.valNull(search)
      + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
      + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP
      + " @Login = " + Utils.GetSessionValue(SessionSpace.Sessions.UserEntryID, "null")
      + ", @SessionID = " + Utils.GetSessionValue(SessionSpace.Sessions.SessionID, "null")
      + ", @Search = " + Utils.valNull(search)
      + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP
      + " @Login = " + Utils.GetSessionValue(SessionSpace.Sessions.UserEntryID, "null")
      + ", @SessionID = " + Utils.GetSessionValue(SessionSpace.Sessions.SessionID, "null")
      + ", @Search = " + Utils.valNull(search)
      + ", @last = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP
      + " @Login = " + Utils.GetSessionValue(SessionSpace.Sessions.UserEntryID, "null")
      + ", @SessionID = " + Utils.GetSessionValue(SessionSpace.Sessions.SessionID, "null")
      + ", @Search = " + Utils.valNull(search)
      + ", @previous = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP
      + " @Login = " + Utils.GetSessionValue(SessionSpace.Sessions.UserEntryID, "null")
      + ", @SessionID = " + Utils.GetSessionValue(SessionSpace.Sessions.SessionID, "null")
      + ", @Search = " + Utils.valNull(search)
      + ", @next = " + id.ToString(CultureInfo.InvariantCulture);
    }
  }
}
