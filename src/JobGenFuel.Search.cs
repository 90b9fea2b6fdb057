/*
 * Builds, without running it, the text of a T-SQL batch that executes a stored procedure with
 * @Oper set to N'Search', the current session's user and session IDs, and whichever filter values
 * are set on the object. The procedure name comes from a field that can be replaced, and the
 * returned string must be run by the caller elsewhere.
 */
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.Data.OleDb;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  #region Model
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class JobGenFuel_Search
  {
		// Data Transfer Object (Model/Value conversion) Methods
    private String SQL_M2V = "fenrotoJobGenFuel_M2V";
    /// <summary>
    /// The setter is public but the getter is private, so outside code can change the procedure
    /// name while only Search reads it. The Bind Exclude on the class stops MVC model binding from
    /// filling this property from request data.
    /// </summary>
    public string SysDataSP { private get { return SQL_M2V; } set { SQL_M2V = value; } }
    // A: NVP SP [fenrotoJobGenFuel_M2V]
    public string Search()
    {
      // Each nullable filter adds its parameter only when it HasValue, and Reference_1 and Notes_1
      // are added only when not null, so any unset filter is left out of the EXEC call entirely.
      // Filters mostly come in _1 and _2 pairs, but Reference and Notes have only _1. Amounts use
      // InvariantCulture, so 12.5 becomes "12.5" even under a culture that writes "12,5". Dates go
      // through ToDateString and then the single-argument valNull overload. Missing session values
      // fall back to "0". For example, with only JobFK_1 = 7 set, the text ends with the quoted
      // session ID followed by ", @JobFK_1 = " and valNull("7", true).
      return ""
        + "DECLARE	@return_value int "
        + "EXEC @return_value = [dbo].[" + SysDataSP + "] "
        + "@Oper = N'Search', "
        + "@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
        + "@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (EntryID_1.HasValue == false ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2.HasValue == false ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
        + (JobFK_1.HasValue == false ? "" : ", @JobFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true))
        + (JobFK_2.HasValue == false ? "" : ", @JobFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true))
        + (PowerGeneratorFK_1.HasValue == false ? "" : ", @PowerGeneratorFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PowerGeneratorFK_1.ToString(), true))
        + (PowerGeneratorFK_2.HasValue == false ? "" : ", @PowerGeneratorFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PowerGeneratorFK_2.ToString(), true))
        + (AddressLocationFK_1.HasValue == false ? "" : ", @AddressLocationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true))
        + (AddressLocationFK_2.HasValue == false ? "" : ", @AddressLocationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true))
        + (UsageReading_1.HasValue == false ? "" : ", @UsageReading_1 = " + ErpWeb.Services.MyCode.Utils.valNull(UsageReading_1.ToString(), true))
        + (UsageReading_2.HasValue == false ? "" : ", @UsageReading_2 = " + ErpWeb.Services.MyCode.Utils.valNull(UsageReading_2.ToString(), true))
        + (ServiceProviderFK_1.HasValue == false ? "" : ", @ServiceProviderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ServiceProviderFK_1.ToString(), true))
        + (ServiceProviderFK_2.HasValue == false ? "" : ", @ServiceProviderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ServiceProviderFK_2.ToString(), true))
        + (Amount_1.HasValue == false ? "" : ", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (Amount_2.HasValue == false ? "" : ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + (CurrencyFK_1.HasValue == false ? "" : ", @CurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
        + (CurrencyFK_2.HasValue == false ? "" : ", @CurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
        + (TransDate_1.HasValue == false ? "" : ", @TransDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)))
        + (TransDate_2.HasValue == false ? "" : ", @TransDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)))
        + (Reference_1 == null ? "" : ", @Reference_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Reference_1, false))
        + (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
        + (CostAllocation_1.HasValue == false ? "" : ", @CostAllocation_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_1.ToString(), true))
        + (CostAllocation_2.HasValue == false ? "" : ", @CostAllocation_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CostAllocation_2.ToString(), true))
        + (ItemCount_1.HasValue == false ? "" : ", @ItemCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_1.ToString(), true))
        + (ItemCount_2.HasValue == false ? "" : ", @ItemCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ItemCount_2.ToString(), true))
        + "";
    }
  }
  #endregion
}
