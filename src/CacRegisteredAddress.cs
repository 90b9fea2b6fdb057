/*
 * Maps a registered-address row of dbo.tbCacRegisteredAddress, linking a company, a corporate
 * location, an affiliate acting as director, a filing customer and optionally a bill. Each linked
 * parent is loaded on first access by a DTO query keyed by its foreign-key value, then cached in a
 * private field. The instance serializes itself to a query-string form, optionally with its
 * parents nested inside it, and derives plain-text, JSON-style and run-together variants from that
 * one string. Static helpers build stored-procedure request URLs that carry the session user and
 * session id, for paged lists and for row-by-row navigation.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
   {
   [Table("tbCacRegisteredAddress", Schema="dbo")]
   public partial class CacRegisteredAddress
      {
      /// <summary>
      /// These fields back the relationship properties and are filled on first read. Assigning a
      /// new key value later does not clear them, so a parent that is already loaded stays in
      /// place.
      /// </summary>
      private CacCompany _CacCompanyCacCompanyFK;
      private CorporateLocation _CorporateLocationRegisteredAddressFK;
      private CacAffiliates _CacAffiliatesDirectorFK;
      private Customer _CustomerFiledBy;
      private BillDetails _BillDetailsBillDetailsFK;

      public CacRegisteredAddress() { }


      /// <summary>
      /// This field is static, so it is shared by every instance. A value assigned through the
      /// SysDataSP setter changes the URLs built by all later calls.
      /// </summary>
      static string _SysDataSP = "dbo.spmyJSON_db_sLink";
      public string _ModelName { get { return "CacRegisteredAddress"; } }
      public string _TableName { get { return "tbCacRegisteredAddress"; } }
      public string _SelectSQL { get { return "select * from dbo.vwCacRegisteredAddresses"; } }

      // Object to String

      public override string ToString()
         {
         // The leading "?" is removed and each "&" becomes a newline pair, which puts one field on
         // each line. A "?" or "&" inside a value such as Notes is rewritten in the same way.
         return
            this.ToStringUrlParameters()
               .Replace("?", "")
               .Replace("&", "\n\r")
               .Replace("&", "");
         }

      public string ToStringJson(bool withParents = true)
         {
         return
            this.ToStringUrlParameters(withParents)
               .Replace("?", "")
               .Replace("&", "\n\r")
               .Replace("\t", "\u0009")
               .Replace("\n", @"\u000a")
               .Replace("\r", @"\u000d");
         }

      /// <summary>
      /// An int key below 1 or a nullable without a value is left out, but IsDeleted and
      /// SysRowVersion are always written. With withParents set, each parent's own string,
      /// including its leading "?", is wrapped in asterisks in place of the key. For EntryID 7 and
      /// CacCompanyFK 3 without parents, the result starts "?EntryID=7&amp;CacCompanyFK=3&amp;".
      /// Dates are formatted with the current culture.
      /// </summary>
      public string ToStringUrlParameters(bool withParents = false)
         {
         return 
            "?" 
            + (EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&") 
            + (CacCompanyFK < 1 ? "" :(withParents ? "CacCompanyCacCompanyFK=*" + this.CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "*&" : "CacCompanyFK=" + this.CacCompanyFK + "&")) 
            + (RegisteredAddressFK < 1 ? "" :(withParents ? "CorporateLocationRegisteredAddressFK=*" + this.CorporateLocationRegisteredAddressFK.ToStringUrlParameters(withParents) + "*&" : "RegisteredAddressFK=" + this.RegisteredAddressFK + "&")) 
            + (DirectorFK < 1 ? "" :(withParents ? "CacAffiliatesDirectorFK=*" + this.CacAffiliatesDirectorFK.ToStringUrlParameters(withParents) + "*&" : "DirectorFK=" + this.DirectorFK + "&")) 
            + (FiledBy < 1 ? "" :(withParents ? "CustomerFiledBy=*" + this.CustomerFiledBy.ToStringUrlParameters(withParents) + "*&" : "FiledBy=" + this.FiledBy + "&")) 
            + (!BillDetailsFK.HasValue ? "" :(withParents ? "BillDetailsBillDetailsFK=*" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "*&" : "BillDetailsFK=" + this.BillDetailsFK + "&")) 
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + this.Notes + "&") 
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&") 
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&") 
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&") 
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&") 
            + "IsDeleted=" + this.IsDeleted 
            + "&SysRowVersion=" + this.SysRowVersion + "&" 
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + this.SysRef + "&") 
            ;
         }

      // Object to Specialized string dictionary url query string 

      public string ToStringUrl()
         {
         // Removing every "&" leaves the fields joined with no separator. For example,
         // "EntryID=7CacCompanyFK=3" shows how the pairs run together.
         return 
            this.ToStringUrlParameters()
            .Replace("?", "")
            .Replace("&", "");
         }

      // Relationships

      [ForeignKey("CacCompanyFK")]
      [InverseProperty("CacRegisteredAddressCacCompanyFKs")]
      public virtual CacCompany CacCompanyCacCompanyFK
         {
         // A key below 1 returns null without running a query. When a query returns no row, null
         // is cached, so the "??" runs the query again on the next read.
         get { return CacCompanyFK >= 1 ? (_CacCompanyCacCompanyFK ?? (_CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID = " + CacCompanyFK.ToString()).FirstOrDefault())) : null; }
         }

      [ForeignKey("RegisteredAddressFK")]
      [InverseProperty("CacRegisteredAddressRegisteredAddressFKs")]
      public virtual CorporateLocation CorporateLocationRegisteredAddressFK
         {
         get { return RegisteredAddressFK >= 1 ? (_CorporateLocationRegisteredAddressFK ?? (_CorporateLocationRegisteredAddressFK = DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE EntryID = " + RegisteredAddressFK.ToString()).FirstOrDefault())) : null; }
         }

      [ForeignKey("DirectorFK")]
      [InverseProperty("CacRegisteredAddressDirectorFKs")]
      public virtual CacAffiliates CacAffiliatesDirectorFK
         {
         get { return DirectorFK >= 1 ? (_CacAffiliatesDirectorFK ?? (_CacAffiliatesDirectorFK = DTO.CacAffiliates_X("SELECT * FROM tbCacAffiliates WHERE EntryID = " + DirectorFK.ToString()).FirstOrDefault())) : null; }
         }

      [ForeignKey("FiledBy")]
      [InverseProperty("CacRegisteredAddressFiledBys")]
      public virtual Customer CustomerFiledBy
         {
         get { return FiledBy >= 1 ? (_CustomerFiledBy ?? (_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + FiledBy.ToString()).FirstOrDefault())) : null; }
         }

      [ForeignKey("BillDetailsFK")]
      [InverseProperty("CacRegisteredAddressBillDetailsFKs")]
      public virtual BillDetails BillDetailsBillDetailsFK
         {
         // This relationship tests HasValue rather than ">= 1", so a BillDetailsFK of 0 still runs
         // a query.
         get { return BillDetailsFK.HasValue ? (_BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault())) : null; }
         }

      /// <summary>
      /// The getter is private, so outside code can replace the procedure name but can only read it
      /// back through the URLs it produces.
      /// </summary>
      public static string SysDataSP
         {
         private get { return _SysDataSP; }
         set { _SysDataSP = value; }
         }

      /// <summary>
      /// The session user and session id fall back to "0" when they are absent. The search text is
      /// URI-escaped. Page numbers use the invariant culture, so pageNo 2 always renders as
      /// "&amp;pageNo=2&amp;pageSize=25".
      /// </summary>
      public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
         {
         return SysDataSP + "?Action=List&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&Search=" + System.Uri.EscapeDataString(Utils.valNull( search )) + "&pageNo=" + pageNo.ToString( CultureInfo.InvariantCulture ) + "&pageSize=" + pageSize.ToString( CultureInfo.InvariantCulture );
         }

      /// <summary>
      /// The four navigation builders differ only in their Action value. Each one passes the
      /// current row's id so the procedure can move relative to it, within the same escaped search
      /// filter.
      /// </summary>
      public static string RowFirst( int id, string search = "" )
         {
         return SysDataSP + "?Action=First&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&Search=" + System.Uri.EscapeDataString(Utils.valNull( search )) + "&id=" + id.ToString( CultureInfo.InvariantCulture )  ; 
         }

      public static string RowLast( int id, string search = "" )
         {
         return SysDataSP + "?Action=Last&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&Search=" + System.Uri.EscapeDataString(Utils.valNull( search )) + "&id=" + id.ToString( CultureInfo.InvariantCulture )  ; 
         }
      
      public static string RowPrevious( int id, string search = "" )
         {
         return SysDataSP + "?Action=Previous&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&Search=" + System.Uri.EscapeDataString(Utils.valNull( search )) + "&id=" + id.ToString( CultureInfo.InvariantCulture )  ; 
         }

      public static string RowNext( int id, string search = "" )
         {
         return SysDataSP + "?Action=Next&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + "&Search=" + System.Uri.EscapeDataString(Utils.valNull( search )) + "&id=" + id.ToString( CultureInfo.InvariantCulture )  ; 
         }

          /// <summary>
          /// For the non-nullable keys, 0 counts as unset. Serialization skips it and the related
          /// parent property returns null.
          /// </summary>
          public int? BillDetailsFK { get; set; }
          public int CacCompanyFK { get; set; }
          public int? CreatedBy { get; set; }
          public DateTime? CreatedOn { get; set; }
          public int DirectorFK { get; set; }
          public int EntryID { get; set; }
          public int FiledBy { get; set; }
          public bool IsDeleted { get; set; }
          public string Notes { get; set; }
          public int RegisteredAddressFK { get; set; }
          public string SysRef { get; set; }
          /// <summary>
          /// The row version is always serialized, even when it is 0.
          /// </summary>
          public long SysRowVersion { get; set; }
          public int? UpdatedBy { get; set; }
          public DateTime? UpdatedOn { get; set; }
      }
   }
