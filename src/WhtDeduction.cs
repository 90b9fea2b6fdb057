namespace ErpWeb.Services.Models
{
  #region Objects
      using System.Linq;
      using System;
      using System.Collections.Generic;
      using System.ComponentModel.DataAnnotations.Schema;
      using System.Threading.Tasks;
      using ErpWeb.Services.MyCode;
      using ErpWeb.Services.MyCode.Model;

      #if REPEAT // built in WhtDeduction.Mapped.cs
      [Table("tbWhtDeduction", Schema = "dbo")]
      #endif
      public partial class WhtDeduction
      {
          #region Table columns
          #if REPEAT // built in WhtDeduction.Mapped.cs
          public int EntryID { get; set; }
          public int TaxPayer { get; set; }
          public int StateOfResidence { get; set; }
          public int? CurrencyFK { get; set; }
          public DateTime DateDeducted { get; set; }
          public int? CreatedBy { get; set; }
          public DateTime? CreatedOn { get; set; }
          public int? UpdatedBy { get; set; }
          public DateTime? UpdatedOn { get; set; }
          public bool IsDeleted { get; set; }
          public long SysRowVersion { get; set; }
          public string SysRef { get; set; }
          public string Reference { get; set; }
          public string Notes { get; set; }
          #endif
          #endregion

          #region Table to store data retrieved from database
          private Customer _CustomerTaxPayer;
          private AddressState _AddressStateStateOfResidence;
          private Currency _CurrencyCurrencyFK;

          #if REPEAT // built in WhtDeduction.Mapped.cs
          [InverseProperty("WhtDeductionTaxPayers")]
          [ForeignKey("TaxPayer")]
          public virtual Customer CustomerTaxPayer
          {
              get { return TaxPayer < 1 ? null : (_CustomerTaxPayer = _CustomerTaxPayer ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + TaxPayer).FirstOrDefault()); }
          }
          [InverseProperty("WhtDeductionStateOfResidences")]
          [ForeignKey("StateOfResidence")]
          public virtual AddressState AddressStateStateOfResidence
          {
              get { return StateOfResidence < 1 ? null : (_AddressStateStateOfResidence = _AddressStateStateOfResidence ?? DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID = " + StateOfResidence).FirstOrDefault()); }
          }
          [InverseProperty("WhtDeductionCurrencyFKs")]
          [ForeignKey("CurrencyFK")]
          public virtual Currency CurrencyCurrencyFK
          {
              get { return !CurrencyFK.HasValue ? null : (_CurrencyCurrencyFK = _CurrencyCurrencyFK ?? DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()); }
          }
          #endif
          #endregion

          #region Db Table Info
          public string _ModelName
          {
              get { return "WhtDeduction"; }
          }
          public string _TableName
          {
              get { return "tbWhtDeduction"; }
          }
          public string _SelectSQL
          {
              get { return "tbl_WhtDeduction_List"; }
          }
          #endregion

          #region ToString (convert class to string parameters)
          public override string ToString()
          {
              return ToStringUrlParameters(false)
                  .Replace(";", "&")
                  .Replace("<<", "?")
                  .Replace(";", "");
          }
          public string ToStringJson(bool withParents = true)
          {
              return ToStringUrlParameters(withParents)
                  .Replace(";", "&")
                  .Replace("<<", "?")
                  .Replace("{", "%7b")
                  .Replace("}", "%7d")
                  .Replace("^", "%5e");
          }
          #if REPEAT // built in WhtDeduction.Mapped.cs
          public string ToStringUrlParameters(bool withParents = false)
          {
              return "<<" + (EntryID < 1 ? "" : "EntryID=" + EntryID + ";") + (TaxPayer < 1 ? "" : withParents ? "TaxPayer!(" + CustomerTaxPayer.ToStringUrlParameters(withParents) + ");" : "TaxPayer=" + TaxPayer + ";") + (StateOfResidence < 1 ? "" : withParents ? "StateOfResidence!(" + AddressStateStateOfResidence.ToStringUrlParameters(withParents) + ");" : "StateOfResidence=" + StateOfResidence + ";") + (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyFK!(" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ");" : "CurrencyFK=" + CurrencyFK + ";") + "DateDeducted=" + DateDeducted + ";" + (!CreatedBy.HasValue ? "CreatedBy=();" : "CreatedBy=" + CreatedBy + ";") + (!CreatedOn.HasValue ? "CreatedOn=();" : "CreatedOn=" + CreatedOn + ";") + (!UpdatedBy.HasValue ? "UpdatedBy=();" : "UpdatedBy=" + UpdatedBy + ";") + (!UpdatedOn.HasValue ? "UpdatedOn=();" : "UpdatedOn=" + UpdatedOn + ";") + "IsDeleted=" + IsDeleted + ";" + "SysRowVersion=" + SysRowVersion + ";" + (string.IsNullOrEmpty(SysRef) ? "SysRef=();" : "SysRef=" + SysRef + ";") + (string.IsNullOrEmpty(Reference) ? "Reference=();" : "Reference=" + Reference + ";") + (string.IsNullOrEmpty(Notes) ? "Notes=();" : "Notes=" + Notes + ";") + ">>";
          }
          #endif
          public string ToStringUrl()
          {
              return ToStringUrlParameters(false)
                  .Replace("<<", "")
                  .Replace(">>", "")
                  .Replace(";", "");
          }
          #endregion

          #region Helpers (include list with FK tables to store data save operation results)
          public virtual async Task<ICollection<WhtDeductionAttachment>>
              WhtDeductionAttachmentWhtDeductionFKs(string sqlFilter = "")
          {
              return DTO.WhtDeductionAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtDeductionAttachment] WHERE WhtDeductionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
          }
          public virtual async Task<ICollection<WhtOnBankInterest>>
              WhtOnBankInterestWhtDeductionFKs(string sqlFilter = "")
          {
              return DTO.WhtOnBankInterest(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtOnBankInterest] WHERE WhtDeductionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
          }
          public virtual async Task<ICollection<WhtOnContract>>
              WhtOnContractWhtDeductionFKs(string sqlFilter = "")
          {
              return DTO.WhtOnContract(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtOnContract] WHERE WhtDeductionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
          }
          public virtual async Task<ICollection<WhtOnDividend>>
              WhtOnDividendWhtDeductionFKs(string sqlFilter = "")
          {
              return DTO.WhtOnDividend(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtOnDividend] WHERE WhtDeductionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
          }
          public virtual async Task<ICollection<WhtOnRent>>
              WhtOnRentWhtDeductionFKs(string sqlFilter = "")
          {
              return DTO.WhtOnRent(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtOnRent] WHERE WhtDeductionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
          }
          public virtual async Task<ICollection<WhtRemittance>>
              WhtRemittanceWhtDeductionFKs(string sqlFilter = "")
          {
              return DTO.WhtRemittance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtRemittance] WHERE WhtDeductionFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
          }
          #endregion

          #region Try catch messages
          #if REPEAT // built in WhtDeduction.Mapped.cs
          public static string SysDataSP { private get; set; } = "tbl_WhtDeduction_List";
          public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
          {
              return "SELECT * FROM " + SysDataSP +
                  "(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
          }
          public static string RowFirst(int id, string search = "")
          {
              return "SELECT * FROM " + SysDataSP +
                  "(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
          }
          public static string RowLast(int id, string search = "")
          {
              return "SELECT * FROM " + SysDataSP +
                  "(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
          }
          public static string RowPrevious(int id, string search = "")
          {
              return "SELECT * FROM " + SysDataSP +
                  "(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
          }
          public static string RowNext(int id, string search = "")
          {
              return "SELECT * FROM " + SysDataSP +
                  "(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'," + Utils.valNull(search) + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
          }
          #endif
          #endregion
      }

      public partial class WhtDeduction_Search
      {
          #region Search columns
          #if REPEAT // built in WhtDeduction_Search.cs
          public int? EntryID_1 { get; set; }
          public int? EntryID_2 { get; set; }
          public int? TaxPayer_1 { get; set; }
          public int? TaxPayer_2 { get; set; }
          public int? StateOfResidence_1 { get; set; }
          public int? StateOfResidence_2 { get; set; }
          public int? CurrencyFK_1 { get; set; }
          public int? CurrencyFK_2 { get; set; }
          public DateTime? DateDeducted_1 { get; set; }
          public DateTime? DateDeducted_2 { get; set; }
          public string Reference_1 { get; set; }
          public string Notes_1 { get; set; }
          #endif
          #endregion

          #region Try catch messages
          #if REPEAT // built in WhtDeduction_Search.cs
          public string SysDataSP { private get; set; } = "tbl_WhtDeduction_List";
          public string Search()
          {
              return "SELECT * FROM " + SysDataSP +
                  "(" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                  ((!EntryID_1.HasValue) ? "" : ",@EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true)) +
                  ((!EntryID_2.HasValue) ? "" : ",@EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true)) +
                  ((!TaxPayer_1.HasValue) ? "" : ",@TaxPayer_1:" + Utils.valNull(TaxPayer_1.ToString(), true)) +
                  ((!TaxPayer_2.HasValue) ? "" : ",@TaxPayer_2:" + Utils.valNull(TaxPayer_2.ToString(), true)) +
                  ((!StateOfResidence_1.HasValue) ? "" : ",@StateOfResidence_1:" + Utils.valNull(StateOfResidence_1.ToString(), true)) +
                  ((!StateOfResidence_2.HasValue) ? "" : ",@StateOfResidence_2:" + Utils.valNull(StateOfResidence_2.ToString(), true)) +
                  ((!CurrencyFK_1.HasValue) ? "" : ",@CurrencyFK_1:" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
                  ((!CurrencyFK_2.HasValue) ? "" : ",@CurrencyFK_2:" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
                  ((!DateDeducted_1.HasValue) ? "" : ",@DateDeducted_1:" + Utils.valNull(Utils.ToDateString(DateDeducted_1))) +
                  ((!DateDeducted_2.HasValue) ? "" : ",@DateDeducted_2:" + Utils.valNull(Utils.ToDateString(DateDeducted_2))) +
                  ((Reference_1 == null) ? "" : ",@Reference_1:" + Utils.valNull(Reference_1, false)) +
                  ((Notes_1 == null) ? "" : ",@Notes_1:" + Utils.valNull(Notes_1, false)) + ")";
          }
          #endif
          #endregion
      }
  #endregion
}
