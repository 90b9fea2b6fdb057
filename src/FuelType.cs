using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models;

// ************************************************
// Model: FuelType
// ************************************************
#if REPEAT // built in FuelType.Mapped.cs
[Table("tbFuelType", Schema = "dbo")]
#endif
public partial class FuelType {
    #if REPEAT // built in FuelType.Mapped.cs
    public string _SelectSQL => @"Select * from vFuelType";
    public string _ModelName => @"FuelType";
    public string _TableName => @"tbFuelType";
    #endif

    #region Public Variables

    #if REPEAT // built in FuelType.Mapped.cs
    private int _EntryID;
    [Display(Name = "EntryID")]
    public int EntryID { get => _EntryID; set { _EntryID = value; } }

    private string _FuelTypeName;
    [Display(Name = "FuelTypeName")]
    public string FuelTypeName { get => _FuelTypeName; set { _FuelTypeName = value; } }

    private int? _CreatedBy;
    [Display(Name = "CreatedBy")]
    public int? CreatedBy { get => _CreatedBy; set { _CreatedBy = value; } }

    private DateTime? _CreatedOn;
    [Display(Name = "CreatedOn")]
    public DateTime? CreatedOn { get => _CreatedOn; set { _CreatedOn = value; } }

    private int? _UpdatedBy;
    [Display(Name = "UpdatedBy")]
    public int? UpdatedBy { get => _UpdatedBy; set { _UpdatedBy = value; } }

    private DateTime? _UpdatedOn;
    [Display(Name = "UpdatedOn")]
    public DateTime? UpdatedOn { get => _UpdatedOn; set { _UpdatedOn = value; } }

    private bool _IsDeleted;
    [Display(Name = "IsDeleted")]
    public bool IsDeleted { get => _IsDeleted; set { _IsDeleted = value; } }

    private long _SysRowVersion;
    [Display(Name = "SysRowVersion")]
    public long SysRowVersion { get => _SysRowVersion; set { _SysRowVersion = value; } }
    #endif

    #endregion Public Variables

    public override string ToString() {
        var returnValue = ToStringUrlParameters(false);
        returnValue = returnValue.Replace("'", "");
        returnValue = returnValue.Replace("?", null);
        returnValue = returnValue.Replace("`", null);
        return returnValue;
    }

    public string ToStringJson(bool withParents = true) {
        var returnValue = ToStringUrlParameters(withParents);
        returnValue = returnValue.Replace("'", "");
        returnValue = returnValue.Replace("?", null);
        returnValue = returnValue.Replace("`", null);
        returnValue = returnValue.Replace(@"""", @"\""");
        return returnValue;
    }

    #if REPEAT // built in FuelType.Mapped.cs
    public string ToStringUrlParameters(bool withParents = false) {
        var returnValue = "?" +
            ((EntryID < 1) ? "" : $"EntryID={EntryID}&") +
            ((string.IsNullOrEmpty(FuelTypeName)) ? "" : $"FuelTypeName={FuelTypeName}&") +
            ((CreatedBy == null) ? "" : $"CreatedBy={CreatedBy}&") +
            ((CreatedOn == null) ? "" : $"CreatedOn={CreatedOn}&") +
            ((UpdatedBy == null) ? "" : $"UpdatedBy={UpdatedBy}&") +
            ((UpdatedOn == null) ? "" : $"UpdatedOn={UpdatedOn}&") +
            $"IsDeleted={IsDeleted}&" +
            $"SysRowVersion={SysRowVersion}" +
            "";
        return returnValue;
    }
    #endif

    public string ToStringUrl() {
        var returnValue = ToStringUrlParameters()
            .Replace("?", "")
            .Replace("&", "/")
            .Replace("=", "/");
        return returnValue;
    }

    #region Child Models: FK_...

    #if REPEAT // built in FuelType.Mapped.cs
    public virtual async Task<ICollection<FuelVoucherAllocation>> FuelVoucherAllocationFuelTypeFKs(string sqlFilter = "") {
        sqlFilter = string.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}";
        var q = $"Select * from vFuelVoucherAllocation where IsDeleted = 0 and FuelTypeFK = '{EntryID}' {sqlFilter} order by FuelVoucherAllocationName";
        var returnValue = await MyCode.Utils.HttpGet<ICollection<FuelVoucherAllocation>>(
            MyCode.Utils.webapiurl + $"/api/FuelVoucherAllocation/ToListUsingSql{{SqlString:{q}}}"
        );
        return returnValue;
    }

    public virtual async Task<ICollection<FuelVoucherPrepayment>> FuelVoucherPrepaymentFuelTypeFKs(string sqlFilter = "") {
        sqlFilter = string.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}";
        var q = $"Select * from vFuelVoucherPrepayment where IsDeleted = 0 and FuelTypeFK = '{EntryID}' {sqlFilter} order by FuelVoucherPrepaymentName";
        var returnValue = await MyCode.Utils.HttpGet<ICollection<FuelVoucherPrepayment>>(
            MyCode.Utils.webapiurl + $"/api/FuelVoucherPrepayment/ToListUsingSql{{SqlString:{q}}}"
        );
        return returnValue;
    }

    public virtual async Task<ICollection<InvoiceDetails>> InvoiceDetailsFuelTypeFKs(string sqlFilter = "") {
        sqlFilter = string.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}";
        var q = $"Select * from vInvoiceDetails where IsDeleted = 0 and FuelTypeFK = '{EntryID}' {sqlFilter} order by InvoiceDetailsName";
        var returnValue = await MyCode.Utils.HttpGet<ICollection<InvoiceDetails>>(
            MyCode.Utils.webapiurl + $"/api/InvoiceDetails/ToListUsingSql{{SqlString:{q}}}"
        );
        return returnValue;
    }

    public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplyFuelTypeFKs(string sqlFilter = "") {
        sqlFilter = string.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}";
        var q = $"Select * from vJobFuelSupply where IsDeleted = 0 and FuelTypeFK = '{EntryID}' {sqlFilter} order by JobFuelSupplyName";
        var returnValue = await MyCode.Utils.HttpGet<ICollection<JobFuelSupply>>(
            MyCode.Utils.webapiurl + $"/api/JobFuelSupply/ToListUsingSql{{SqlString:{q}}}"
        );
        return returnValue;
    }

    public virtual async Task<ICollection<PowerGenerator>> PowerGeneratorFuelTypeFKs(string sqlFilter = "") {
        sqlFilter = string.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}";
        var q = $"Select * from vPowerGenerator where IsDeleted = 0 and FuelTypeFK = '{EntryID}' {sqlFilter} order by PowerGeneratorName";
        var returnValue = await MyCode.Utils.HttpGet<ICollection<PowerGenerator>>(
            MyCode.Utils.webapiurl + $"/api/PowerGenerator/ToListUsingSql{{SqlString:{q}}}"
        );
        return returnValue;
    }

    public virtual async Task<ICollection<VehicleModel>> VehicleModelFuelTypeFKs(string sqlFilter = "") {
        sqlFilter = string.IsNullOrEmpty(sqlFilter) ? "" : $"and {sqlFilter}";
        var q = $"Select * from vVehicleModel where IsDeleted = 0 and FuelTypeFK = '{EntryID}' {sqlFilter} order by VehicleModelName";
        var returnValue = await MyCode.Utils.HttpGet<ICollection<VehicleModel>>(
            MyCode.Utils.webapiurl + $"/api/VehicleModel/ToListUsingSql{{SqlString:{q}}}"
        );
        return returnValue;
    }
    #endif

    #endregion Child Models

    #region Search tbFuelType
    public static string SysDataSP { get; set; } = "dbo.[spFuelTypeSearch]";

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}, " +
            $"@PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowFirst(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowLast(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowPrevious(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    public static string RowNext(int id, string search = "") {
        return $"exec {SysDataSP} " +
            $"@UserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', " +
            $"@SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', " +
            $"@Search = {MyCode.Utils.valNull(search)}, " +
            $"@EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
    }

    #endregion Search tbFuelType
} // Class
