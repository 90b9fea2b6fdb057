/*
 * Async lookups for meeting, wallet and contract records. Each method awaits Utils.V with the
 * caller's filter string and gets back a SqlDataReader. It hands that reader straight to the
 * same-named method that takes a reader, and returns that method's list unchanged. The methods
 * keep no shared state, so they can be called in any order. The filter string is passed through as
 * is, with no check here for null or empty.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
    #region Meeting
    /// <summary>
    /// In each method here, Utils.V is the only awaited step; turning the reader into a list runs
    /// synchronously after it completes.
    /// </summary>
    public static async Task<List<MeetingVehiclePass>> MeetingVehiclePassAsync(string filters)
    {
      // Because the method is async, an exception thrown by Utils.V or by the conversion call ends
      // up in the returned task rather than being thrown at the call site.
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return MeetingVehiclePass(lsr);
    }
    public static async Task<List<ResourceType>> ResourceTypeAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ResourceType(lsr);
    }

    #endregion

    #region Wallet
    /// <summary>
    /// The wallet methods differ only in the element type of the list they return; each passes the
    /// same filter string to Utils.V unchanged.
    /// </summary>
    public static async Task<List<WsFidelityApi>> WsFidelityApiAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return WsFidelityApi(lsr);
    }
    public static async Task<List<WsFidelityGetBalance>> WsFidelityGetBalanceAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return WsFidelityGetBalance(lsr);
    }
    public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatementAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return WsFidelityGetStatement(lsr);
    }
    public static async Task<List<WsFidelityGetStatementTrans>> WsFidelityGetStatementTransAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return WsFidelityGetStatementTrans(lsr);
    }
    public static async Task<List<WsSynenexBalance>> WsSynenexBalanceAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return WsSynenexBalance(lsr);
    }
    #endregion

    #region Contracts
    /// <summary>
    /// Nothing here filters, sorts or checks the list: an empty list from the reader-taking method
    /// is returned as is.
    /// </summary>
    public static async Task<List<ProcessingCharge>> ProcessingChargeAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ProcessingCharge(lsr);
    }
    public static async Task<List<JobTax>> JobTaxAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return JobTax(lsr);
    }
    public static async Task<List<ContractAward>> ContractAwardAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ContractAward(lsr);
    }
    public static async Task<List<ContractAwardee>> ContractAwardeeAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ContractAwardee(lsr);
    }
    public static async Task<List<ContractAwardMilestone>> ContractAwardMilestoneAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ContractAwardMilestone(lsr);
    }
    public static async Task<List<ContractAwardRole>> ContractAwardRoleAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ContractAwardRole(lsr);
    }
    public static async Task<List<ContractAwardType>> ContractAwardTypeAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return ContractAwardType(lsr);
    }
    public static async Task<List<JobAdvancePayment>> JobAdvancePaymentAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return JobAdvancePayment(lsr);
    }
    /// <summary>
    /// A new record type follows this same shape, and it compiles only if a same-named method
    /// taking a SqlDataReader exists.
    /// </summary>
    public static async Task<List<JobContractPayment>> JobContractPaymentAsync(string filters)
    {
      System.Data.SqlClient.SqlDataReader lsr = await Utils.V(filters);
      return JobContractPayment(lsr);
    }
    #endregion
  }
}
