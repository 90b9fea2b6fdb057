/*
 * Maps one row of tbCacSharesTransfer, a transfer of shares between two customers of a company,
 * and builds text from it in several forms. Parent rows are read on first access through DTO
 * queries and kept in private fields, so later reads reuse them. All the string forms come from
 * ToStringUrlParameters, which can nest the parents' own strings. Static methods build exec
 * commands for a stored procedure whose name is held in one static field shared by every instance.
 */
namespace ErpWeb.Services.Models
{
  using System.Linq;
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using ErpWeb.Services.MyCode;

  [Table("tbCacSharesTransfer", Schema = "dbo")]
  public partial class CacSharesTransfer
  {
      /// <summary>
      /// Cached parent rows filled by the lazy getters below; once set they are kept even if the
      /// matching key property changes later.
      /// </summary>
      private CacCompany _CacCompanyCacCompanyFK;
      private Customer _CustomerDivestingShareholderFK;
      private Customer _CustomerInvestingShareholderFK;
      private Customer _CustomerFiledBy;
      private Noncorporate _NoncorporateConfirmedBy;
      private BillDetails _BillDetailsBillDetailsFK;

      public CacSharesTransfer()
      {
      }

      public string _ModelName { get { return "CacSharesTransfer"; } }
      public string _TableName { get { return "tbCacSharesTransfer"; } }
      public string _SelectSQL { get { return "Select * From tbCacSharesTransfer"; } }

      public override string ToString()
      {
          // Turns nesting braces into parentheses and drops the pipe markers, so "&EntryID=5|"
          // becomes "&EntryID=5".
          return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("|", "");
      }

      public string ToStringJson(bool withParents = true)
      {
          // Defaults to withParents true, so every parent is loaded, which can run one query per
          // foreign key. Quotes become &quot; and CR/LF become %0D/%0A, while pipes are kept.
          return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("\"", "&quot;").Replace("\r", "%0D").Replace("\n", "%0A");
      }

      public string ToStringUrlParameters(bool withParents = false)
      {
          // Each present value ends with "|" and the whole string starts with "|" and ends with
          // "&". A non-nullable key below 1 or a null nullable key drops its whole pair, but
          // EntryID, QuantityTransferred and the audit fields keep "&Name=" with an empty value.
          // For example, EntryID 0 and CacCompanyFK 7 without parents give
          // "|&EntryID=&CacCompanyFK=7|...". With parents, the key becomes "{Key=" plus the
          // parent's own string plus "}". Dates use the current culture's ToString format.
          return "|"
            + "&EntryID=" + (this.EntryID < 1 ? "" : EntryID.ToString() + "|")
            + (this.CacCompanyFK < 1 ? "" : withParents ? "&CacCompanyFK={CacCompanyFK=" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "}" : "&CacCompanyFK=" + this.CacCompanyFK.ToString() + "|")
            + (this.DivestingShareholderFK < 1 ? "" : withParents ? "&DivestingShareholderFK={DivestingShareholderFK=" + CustomerDivestingShareholderFK.ToStringUrlParameters(withParents) + "}" : "&DivestingShareholderFK=" + this.DivestingShareholderFK.ToString() + "|")
            + (this.InvestingShareholderFK < 1 ? "" : withParents ? "&InvestingShareholderFK={InvestingShareholderFK=" + CustomerInvestingShareholderFK.ToStringUrlParameters(withParents) + "}" : "&InvestingShareholderFK=" + this.InvestingShareholderFK.ToString() + "|")
            + "&QuantityTransferred=" + (this.QuantityTransferred < 1 ? "" : this.QuantityTransferred.ToString() + "|")
            + "&TransferDate=" + TransferDate.ToString() + "|"
            + "&FilingDate=" + FilingDate.ToString() + "|"
            + (this.FiledBy < 1 ? "" : withParents ? "&FiledBy={FiledBy=" + CustomerFiledBy.ToStringUrlParameters(withParents) + "}" : "&FiledBy=" + this.FiledBy.ToString() + "|")
            + "&DateConfirmed=" + (!this.DateConfirmed.HasValue ? "" : this.DateConfirmed.ToString() + "|")
            + (!this.ConfirmedBy.HasValue ? "" : withParents ? "&ConfirmedBy={ConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "}" : "&ConfirmedBy=" + this.ConfirmedBy.ToString() + "|")
            + (!this.BillDetailsFK.HasValue ? "" : withParents ? "&BillDetailsFK={BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}" : "&BillDetailsFK=" + this.BillDetailsFK.ToString() + "|")
            + "&CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString() + "|")
            + "&CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString() + "|")
            + "&UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString() + "|")
            + "&UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString() + "|")
            + "&IsDeleted=" + this.IsDeleted.ToString() + "|"
            + "&SysRowVersion=" + this.SysRowVersion.ToString() + "|"
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "|")
            + "&";
      }

      /// <summary>
      /// Removes "{", "&amp;" and "|" only, so "}" from nested parents stays in the result.
      /// </summary>
      public string ToStringUrl()
      {
          return ToStringUrlParameters().Replace("{", "").Replace("&", "").Replace("|", "");
      }

      [ForeignKey("CacCompanyFK"), InverseProperty("CacSharesTransferCacCompanyFKs")]
      public virtual CacCompany CacCompanyCacCompanyFK
      {
          // A key below 1 returns null with no query. Otherwise the first matching row is cached;
          // if none is found the cache stays null, so the next read queries again.
          get { return CacCompanyFK < 1 ? null : _CacCompanyCacCompanyFK ?? (_CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID = " + CacCompanyFK.ToString()).FirstOrDefault()); }
      }

      [ForeignKey("DivestingShareholderFK"), InverseProperty("CacSharesTransferDivestingShareholderFKs")]
      public virtual Customer CustomerDivestingShareholderFK
      {
          get { return DivestingShareholderFK < 1 ? null : _CustomerDivestingShareholderFK ?? (_CustomerDivestingShareholderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + DivestingShareholderFK.ToString()).FirstOrDefault()); }
      }

      [ForeignKey("InvestingShareholderFK"), InverseProperty("CacSharesTransferInvestingShareholderFKs")]
      public virtual Customer CustomerInvestingShareholderFK
      {
          get { return InvestingShareholderFK < 1 ? null : _CustomerInvestingShareholderFK ?? (_CustomerInvestingShareholderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + InvestingShareholderFK.ToString()).FirstOrDefault()); }
      }

      [ForeignKey("FiledBy"), InverseProperty("CacSharesTransferFiledBys")]
      public virtual Customer CustomerFiledBy
      {
          get { return FiledBy < 1 ? null : _CustomerFiledBy ?? (_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + FiledBy.ToString()).FirstOrDefault()); }
      }

      [ForeignKey("ConfirmedBy"), InverseProperty("CacSharesTransferConfirmedBys")]
      public virtual Noncorporate NoncorporateConfirmedBy
      {
          // Nullable keys test HasValue instead of "< 1", so a ConfirmedBy of 0 still runs a
          // query.
          get { return !ConfirmedBy.HasValue ? null : _NoncorporateConfirmedBy ?? (_NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ConfirmedBy.ToString()).FirstOrDefault()); }
      }

      [ForeignKey("BillDetailsFK"), InverseProperty("CacSharesTransferBillDetailsFKs")]
      public virtual BillDetails BillDetailsBillDetailsFK
      {
          get { return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault()); }
      }
      /// <summary>
      /// Static, so a value set through SysDataSP changes the procedure name for every later ALL
      /// and Row* call in the process. The getter is private, so only this class reads it.
      /// </summary>
      private static string _SysDataSP = "erpCacSharesTransferSearch";
      public static string SysDataSP
      {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
      }

      /// <summary>
      /// Builds command text rather than running it. The first parameter follows the procedure name
      /// after a line break with no comma, and each later one starts with ",". The user and session
      /// ids are read from the current session.
      /// </summary>
      public static string ALL(string search="", int pageNo=1, int pageSize=25)
      {
        // Invariant culture keeps the numbers as plain digits, so pageNo 2 and pageSize 25 give
        // "@PageNo=2" and "@PageSize=25" under any locale.
        return "exec "+ SysDataSP + "\r\n@UserEntryFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\r\n,@SessionsFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\r\n,@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+"\r\n,@PageNo="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\r\n,@PageSize="+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowFirst(int id, string search="")
      {
        return "exec "+ SysDataSP + "\r\n@UserEntryFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\r\n,@SessionsFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\r\n,@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+"\r\n,@RowFirst="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowLast(int id, string search="")
      {
        return "exec "+ SysDataSP + "\r\n@UserEntryFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\r\n,@SessionsFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\r\n,@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+"\r\n,@RowLast="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Only the parameter name differs among the four Row* builders, and the procedure receives
      /// just one of them per call.
      /// </summary>
      public static string RowPrevious(int id, string search="")
      {
        return "exec "+ SysDataSP + "\r\n@UserEntryFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\r\n,@SessionsFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\r\n,@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+"\r\n,@RowPrevious="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowNext(int id, string search="")
      {
        return "exec "+ SysDataSP + "\r\n@UserEntryFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\r\n,@SessionsFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\r\n,@Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+"\r\n,@RowNext="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }
      /// <summary>
      /// Non-nullable keys use values below 1 to mean "no parent" in the getters and serializers
      /// above, while nullable ones use null.
      /// </summary>
      public int? BillDetailsFK { get; set; }
      public int CacCompanyFK { get; set; }
      public int? ConfirmedBy { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public DateTime? DateConfirmed { get; set; }
      public int DivestingShareholderFK { get; set; }
      public int EntryID { get; set; }
      public int FiledBy { get; set; }
      public DateTime FilingDate { get; set; }
      public int InvestingShareholderFK { get; set; }
      public bool IsDeleted { get; set; }
      public int QuantityTransferred { get; set; }
      public string SysRef { get; set; }
      /// <summary>
      /// Written as a plain number in the serialized string, like the other value fields.
      /// </summary>
      public long SysRowVersion { get; set; }
      public DateTime TransferDate { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
  }
}
