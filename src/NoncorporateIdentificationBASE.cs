/*
 * Represents one row of dbo.tbNoncorporateIdentification and builds the SQL text used to read it
 * and its related rows. Its column properties feed three text renderings, which all derive from
 * ToStringUrlParameters. The four parent getters run a SELECT through the matching DTO reader on
 * first use and keep the row in a private field. The three child methods and the static paging and
 * navigation builders return SQL built by string concatenation. The static builders read the
 * shared SysDataSP prefix and session values from Utils, so SysDataSP must be set before they are
 * called; a null prefix makes the text start "EXEC DataSelect".
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
   [Table("tbNoncorporateIdentification", Schema = "dbo")]
   public partial class NoncorporateIdentification
   {
      private static string procedurePrefix = "";

      /// <summary>
      /// These three members only forward to the static table and model descriptors, so instances
      /// give no per-row value here.
      /// </summary>
      public string _ModelName => model_tbNoncorporateIdentification.ModelName;
      public string _TableName => table_tbNoncorporateIdentification.TableName;
      public string _SelectSQL => table_tbNoncorporateIdentification.SelectSQL;

      #region "Fields"

      /// <summary>
      /// A value below 1 counts as "no row": ToStringUrlParameters leaves EntryID out, but the
      /// child queries still embed it, for example "...WHERE Identification=0".
      /// </summary>
      public int EntryID { get; set; }
      /// <summary>
      /// Zero or a negative value makes NoncorporateNoncorporateFK return null without querying and
      /// drops the key from the text forms.
      /// </summary>
      public int NoncorporateFK { get; set; }
      public int IdentificationTypeFK { get; set; }
      public int? IssuedBy { get; set; }
      public string RefCode { get; set; }
      /// <summary>
      /// Both dates are non-nullable, so ToStringUrlParameters always writes them, even when they
      /// hold DateTime.MinValue.
      /// </summary>
      public DateTime IssuedDate { get; set; }
      public DateTime ExpiryDate { get; set; }
      public int? StateOfIssue { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      public bool IsDeleted { get; set; }
      public long SysRowVersion { get; set; }
      public string SysRef { get; set; }

      #endregion "Fields"

      /// <summary>
      /// Adds "}" after every pair and removes "=". For example
      /// "{EntryID=5&amp;IsDeleted=False&amp;}" becomes "{EntryID5}IsDeletedFalse}}". The "?"
      /// replacement changes only values that contain "?", because the source text starts with "{".
      /// </summary>
      public override string ToString()
      {
         return this.ToStringUrlParameters(false)
            .Replace("?", "{")
            .Replace("&", "}")
            .Replace("=", "");
      }

      /// <summary>
      /// Uses the same text but turns "=" into ":" and quotes only the EntryID key, so
      /// "{EntryID=5&amp;IsDeleted=False&amp;}" becomes "{\"EntryID\": 5}IsDeleted:False}}". With
      /// the default withParents=true, each set foreign key triggers its parent lookup.
      /// </summary>
      public string ToStringJson(bool withParents = true)
      {
         return this.ToStringUrlParameters(withParents)
            .Replace("?", "{")
            .Replace("&", "}")
            .Replace("=", ":")
            .Replace("EntryID:", "\"EntryID\": ")
            .Replace("!", "\"");
      }

      /// <summary>
      /// Optional members are skipped when unset: keys below 1, null nullables and empty strings.
      /// IssuedDate, ExpiryDate, IsDeleted and SysRowVersion are always written. When withParents
      /// is true, a set key writes the parent record's own rendering in place of the number, and
      /// that parent is loaded on first access. Dates use the current culture's default format.
      /// </summary>
      public string ToStringUrlParameters(bool withParents = false)
      {
         string UrlParams = "{"
                            + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                            + (NoncorporateFK < 1 ? "" : withParents ? "NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK + "&")
                            + (IdentificationTypeFK < 1 ? "" : withParents ? "IdentificationTypeFK=" + IdentificationTypeIdentificationTypeFK.ToStringUrlParameters(withParents) + "&" : "IdentificationTypeFK=" + IdentificationTypeFK + "&")
                            + (!IssuedBy.HasValue ? "" : withParents ? "IssuedBy=" + CorporateIssuedBy.ToStringUrlParameters(withParents) + "&" : "IssuedBy=" + IssuedBy + "&")
                            + (string.IsNullOrEmpty(RefCode) ? "" : "RefCode=" + RefCode + "&")
                            + "IssuedDate=" + IssuedDate + "&"
                            + "ExpiryDate=" + ExpiryDate + "&"
                            + (!StateOfIssue.HasValue ? "" : withParents ? "StateOfIssue=" + AddressStateStateOfIssue.ToStringUrlParameters(withParents) + "&" : "StateOfIssue=" + StateOfIssue + "&")
                            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                            + "IsDeleted=" + IsDeleted + "&"
                            + "SysRowVersion=" + SysRowVersion + "&"
                            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                            + "}";

         return UrlParams;
      }

      /// <summary>
      /// Drops the braces and ampersands but keeps "=". For example
      /// "{EntryID=5&amp;IsDeleted=False&amp;}" becomes "EntryID=5IsDeleted=False".
      /// </summary>
      public string ToStringUrl()
      {
         return this.ToStringUrlParameters(false)
            .Replace("{", "")
            .Replace("}", "")
            .Replace("&", "")
            ;
      }

      #region "References to this table"

      #region "GuestRegistrationGuestIdentifications"

      /// <summary>
      /// sqlFilter is appended after a single space to the WHERE clause. A filter of "AND
      /// IsDeleted=0" gives "SELECT * FROM tbGuestRegistration WHERE GuestIdentification=5 AND
      /// IsDeleted=0". EntryID uses the invariant culture so the number has no group separators.
      /// </summary>
      public virtual async Task<System.Collections.Generic.ICollection<GuestRegistration>> GuestRegistrationGuestIdentifications(string sqlFilter = "")
      {
         return DTO.GuestRegistration_X("SELECT * FROM tbGuestRegistration WHERE GuestIdentification=" + EntryID.ToString(CultureInfo.InvariantCulture) + " " + sqlFilter);
      }

      #endregion "GuestRegistrationGuestIdentifications"

      #region "HotelStaysIdentifications"

      /// <summary>
      /// Same pattern as the guest registration query, but it matches tbHotelStays.Identification
      /// against this EntryID.
      /// </summary>
      public virtual async Task<System.Collections.Generic.ICollection<HotelStays>> HotelStaysIdentifications(string sqlFilter = "")
      {
         return DTO.HotelStays_X("SELECT * FROM tbHotelStays WHERE Identification=" + EntryID.ToString(CultureInfo.InvariantCulture) + " " + sqlFilter);
      }

      #endregion "HotelStaysIdentifications"

      #region "NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs"

      /// <summary>
      /// Same pattern, matching attachments on NoncorporateIdentificationFK. An empty filter leaves
      /// only a trailing space.
      /// </summary>
      public virtual async Task<System.Collections.Generic.ICollection<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs(string sqlFilter = "")
      {
         return DTO.NoncorporateIdentificationAttachment_X("SELECT * FROM tbNoncorporateIdentificationAttachment WHERE NoncorporateIdentificationFK=" + EntryID.ToString(CultureInfo.InvariantCulture) + " " + sqlFilter);
      }

      #endregion "NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs"

      #endregion "References to this table"

      #region "Parent Records"

      /// <summary>
      /// Caches the parent loaded by NoncorporateNoncorporateFK. It is never cleared, so changing
      /// NoncorporateFK after the first read keeps returning the earlier parent.
      /// </summary>
      private Models.Noncorporate rNoncorporateNoncorporateFK;

      /// <summary>
      /// [Parent Table] Gets the Noncorporate record corresponding to the "NoncorporateFK" field. 
      /// </summary>
      /// <returns>
      /// If found returns the Noncorporate else returns null.
      /// </returns>
      [ForeignKey(nameof(NoncorporateFK))]
      [InverseProperty("NoncorporateIdentificationNoncorporateFKs")]
      public virtual Noncorporate NoncorporateNoncorporateFK
      {
         get
         {
            // With NoncorporateFK=12, the first read runs "SELECT * FROM tbNoncorporate WHERE
            // EntryID=12" and stores the first row. A lookup that finds nothing stores null, so
            // the `??` runs the query again on every later read.
            return NoncorporateFK < 1
               ? null
               : rNoncorporateNoncorporateFK ?? (rNoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault());
         }
      }

      /// <summary>
      /// Holds the IdentificationType row loaded by the getter below, with the same cache-once and
      /// re-query-on-null behaviour.
      /// </summary>
      private IdentificationType rIdentificationTypeIdentificationTypeFK;

      /// <summary>
      /// [Parent Table] Gets the IdentificationType record corresponding to the "IdentificationTypeFK" field. 
      /// </summary>
      /// <returns>
      /// If found returns the IdentificationType else returns null.
      /// </returns>
      [ForeignKey(nameof(IdentificationTypeFK))]
      [InverseProperty("NoncorporateIdentificationIdentificationTypeFKs")]
      public virtual IdentificationType IdentificationTypeIdentificationTypeFK
      {
         get
         {
            return IdentificationTypeFK < 1
               ? null
               : rIdentificationTypeIdentificationTypeFK ?? (rIdentificationTypeIdentificationTypeFK = DTO.IdentificationType_X("SELECT * FROM tbIdentificationType WHERE EntryID=" + IdentificationTypeFK).FirstOrDefault());
         }
      }

      /// <summary>
      /// Caches the Corporate row for IssuedBy. Because IssuedBy is nullable, only a null value
      /// skips the lookup; 0 would still be queried.
      /// </summary>
      private Corporate rCorporateIssuedBy;

      /// <summary>
      /// [Parent Table] Gets the Corporate record corresponding to the "IssuedBy" field. 
      /// </summary>
      /// <returns>
      /// If found returns the Corporate else returns null.
      /// </returns>
      [ForeignKey(nameof(IssuedBy))]
      [InverseProperty("NoncorporateIdentificationIssuedBys")]
      public virtual Corporate CorporateIssuedBy
      {
         get
         {
            return !IssuedBy.HasValue
               ? null
               : rCorporateIssuedBy ?? (rCorporateIssuedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + IssuedBy).FirstOrDefault());
         }
      }

      /// <summary>
      /// Caches the AddressState for StateOfIssue. As with IssuedBy, only a null value skips the
      /// query.
      /// </summary>
      private AddressState rAddressStateStateOfIssue;

      /// <summary>
      /// [Parent Table] Gets the AddressState record corresponding to the "StateOfIssue" field. 
      /// </summary>
      /// <returns>
      /// If found returns the AddressState else returns null.
      /// </returns>
      [ForeignKey(nameof(StateOfIssue))]
      [InverseProperty("NoncorporateIdentificationStateOfIssues")]
      public virtual AddressState AddressStateStateOfIssue
      {
         get
         {
            return !StateOfIssue.HasValue
               ? null
               : rAddressStateStateOfIssue ?? (rAddressStateStateOfIssue = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + StateOfIssue).FirstOrDefault());
         }
      }

      #endregion "Parent Records"

      #region "Basic"

      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
      {
         return "EXEC " + SysDataSP +
                "DataSelect" +
                " @TableName='" + table_tbNoncorporateIdentification.TableName +
                "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchPhrase=" + Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
      }

      public static string RowFirst(int id, string search = "")
      {
         return "EXEC " + SysDataSP +
                "DataSelect" +
                " @TableName='" + table_tbNoncorporateIdentification.TableName +
                "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchPhrase=" + Utils.valNull(search) +
                ", @PageNo=1 " +
                ", @PageSize=1 " +
                ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Matches RowFirst except that page and page size are both 999999.
      /// </summary>
      public static string RowLast(int id, string search = "")
      {
         return "EXEC " + SysDataSP +
                "DataSelect" +
                " @TableName='" + table_tbNoncorporateIdentification.TableName +
                "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchPhrase=" + Utils.valNull(search) +
                ", @PageNo=999999 " +
                ", @PageSize=999999 " +
                ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
      }

      public static string RowPrevious(int id, string search = "")
      {
         return "EXEC " + SysDataSP +
                "DataSelect" +
                " @TableName='" + table_tbNoncorporateIdentification.TableName +
                "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchPhrase=" + Utils.valNull(search) +
                ", @PageNo=" + "999999" +
                ", @PageSize=" + "999999" +
                ", @SortField='EntryID DESC' , @PropName='EntryID<'" +
                ", @PropValue=" + id.ToString(CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Mirrors RowPrevious with 'EntryID&gt;' and 'EntryID ASC', but uses page 1 and page size 1.
      /// </summary>
      public static string RowNext(int id, string search = "")
      {
         return "EXEC " + SysDataSP +
                "DataSelect" +
                " @TableName='" + table_tbNoncorporateIdentification.TableName +
                "', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @SearchPhrase=" + Utils.valNull(search) +
                ", @PageNo=" + "1" +
                ", @PageSize=" + "1" +
                ", @SortField='EntryID ASC' , @PropName='EntryID>'" +
                ", @PropValue=" + id.ToString(CultureInfo.InvariantCulture);
      }

      #endregion "Basic"
       // Columns used by the class and its callers (DTO readers, searches) that no file declared.
       public static string SysDataSP { get; set; }
   }
}
