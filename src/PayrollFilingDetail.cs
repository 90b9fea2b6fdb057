/*
 * Maps one row of tbPayrollFilingDetail and turns its set fields into query-string style text. It
 * loads three parent records on demand through DTO queries keyed by the foreign-key fields, and
 * builds EXECUTE command text for paging and row navigation. That text passes the current
 * session's user and session IDs to the procedure named by SysDataSP. ToString, ToStringJson and
 * ToStringUrl all post-process the output of ToStringUrlParameters. With withParents true, each
 * set foreign key is replaced by the parent's own parameter text, which triggers the parent's lazy
 * load.
 */
using System.Linq;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Microsoft.SqlServer.Server;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
   [Table("tbPayrollFilingDetail", Schema = "dbo")]
   public class PayrollFilingDetail
   {
      /// <summary>
      /// Values below 1 mean unsaved: ToStringUrlParameters leaves them out.
      /// </summary>
      public int EntryID { get; set; }
      /// <summary>
      /// Key of the PayrollFiling parent; values below 1 make PayrollFilingPayrollFilingFK return
      /// null without querying.
      /// </summary>
      public int PayrollFilingFK { get; set; }
      /// <summary>
      /// Key of the Noncorporate row loaded by NoncorporateStaff; values below 1 skip the load.
      /// </summary>
      public int Staff { get; set; }
      /// <summary>
      /// Nullable, so absence is tested with HasValue rather than the below-1 rule used by the
      /// other keys.
      /// </summary>
      public int? PayrollItemFK { get; set; }
      public decimal PayAmount { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      public bool IsDeleted { get; set; }
      public long SysRowVersion { get; set; }
      public string SysRef { get; set; }

      /// <summary>
      /// Static, so every instance and every ALL and Row call shares one procedure name.
      /// </summary>
      private static string SysDataSP = "";

      public string _ModelName => nameof(PayrollFilingDetail);
      public string _TableName => "tbPayrollFilingDetail";
      public string _SelectSQL => "SELECT * FROM vwPayrollFilingDetail"; 
   
      public override string ToString()
      { 
         // Passes false, so no parent is loaded; "EntryID=5&Staff=3&" ends up as
         // "EntryID=5Staff=3" once "?" and every "&" are removed.
         string p = ToStringUrlParameters(false);
         return p.Replace("?", "").Replace("&", "&").Replace("&", ""); 
      }
      
      /// <summary>
      /// Defaults to true, so calling it may query all three parent tables; only "?" marks are
      /// stripped, including those from nested parent text.
      /// </summary>
      public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&");  
      public string ToStringUrlParameters(bool withParents = false)
      {
         // A fresh object with nothing set still yields "?IsDeleted=False&SysRowVersion=0&",
         // because those two pairs are always written.
         string url = "?";
         url += EntryID < 1         ? "" : $"EntryID={EntryID}&";   
         // Reading the parent property here is what runs its database lookup when withParents is
         // true.
         url += PayrollFilingFK < 1 ? "" : withParents  ? $"PayrollFilingPayrollFilingFK={PayrollFilingPayrollFilingFK.ToStringUrlParameters(withParents)}" : $"PayrollFilingFK={PayrollFilingFK}&"; 
         url += Staff < 1           ? "" : withParents  ? $"NoncorporateStaff={NoncorporateStaff.ToStringUrlParameters(withParents)}" : $"Staff={Staff}&"; 
         url += !PayrollItemFK.HasValue ? "" : withParents ? $"PayrollItemPayrollItemFK={PayrollItemPayrollItemFK.ToStringUrlParameters(withParents)}" : $"PayrollItemFK={PayrollItemFK}&"; 
         // A pay amount of exactly 0 is left out, the same as if it were never set.
         url += PayAmount == 0       ? ""  : $"PayAmount={PayAmount}&"; 
         url += CreatedBy == null   ? ""  : $"CreatedBy={CreatedBy}&"; 
         // The date uses DateTime's default ToString, so its format follows the current thread
         // culture.
         url += CreatedOn == null   ? ""  : $"CreatedOn={CreatedOn}&"; 
         url += UpdatedBy == null   ? ""  : $"UpdatedBy={UpdatedBy}&"; 
         url += UpdatedOn == null   ? ""  : $"UpdatedOn={UpdatedOn}&"; 
         url += $"IsDeleted={IsDeleted.ToString()}&"; 
         url += $"SysRowVersion={SysRowVersion.ToString()}&"; 
         url += string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&"; 
         url += "";
         return url;
      }
      /// <summary>
      /// Drops "?" and every "&amp;", giving the same run-together pairs as ToString.
      /// </summary>
      public string ToStringUrl() => ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
      
      
      // Belongs To Parents: 
      [InverseProperty("PayrollFilingDetailPayrollFilingFKs")]
      [ForeignKey("PayrollFilingFK")] 
      public virtual PayrollFiling PayrollFilingPayrollFilingFK => PayrollFilingFK < 1 ? null : _PayrollFiling ?? (_PayrollFiling = DTO.PayrollFiling_X("SELECT * FROM tbPayrollFiling WHERE EntryID = " + $"{PayrollFilingFK}").FirstOrDefault()); 
      /// <summary>
      /// Cache for PayrollFilingPayrollFilingFK; a lookup that finds no row leaves it null, so the
      /// next read queries again.
      /// </summary>
      private PayrollFiling _PayrollFiling; 

      [InverseProperty("PayrollFilingDetailStaffs")]
      [ForeignKey("Staff")] 
      public virtual Noncorporate NoncorporateStaff => Staff < 1 ? null : _Staff ?? (_Staff = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + $"{Staff}").FirstOrDefault()); 
      private Noncorporate _Staff; 

      [ForeignKey("PayrollItemFK")]
      [InverseProperty("PayrollFilingDetailPayrollItemFKs")] 
      public virtual PayrollItem PayrollItemPayrollItemFK => !PayrollItemFK.HasValue ? null : _PayrollItem ?? (_PayrollItem = DTO.PayrollItem_X("SELECT * FROM tbPayrollItem WHERE EntryID = " + $"{PayrollItemFK}").FirstOrDefault()); 
      private PayrollItem _PayrollItem;  

      /// <summary>
      /// Page number and size use invariant culture so their digits do not depend on the server's
      /// culture settings.
      /// </summary>
      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
         => $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}"; 

      /// <summary>
      /// The id takes the place of the page number and page size that ALL sends.
      /// </summary>
      public static string RowFirst(int id, string search = "") 
         => $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      public static string RowLast(int id, string search = "") 
         => $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      public static string RowPrevious(int id, string search = "") 
         => $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      public static string RowNext(int id, string search = "") 
         => $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      
   }
}
