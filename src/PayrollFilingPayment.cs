using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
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
   #if REPEAT // built in PayrollFilingPayment.Mapped.cs
   [Table("tbPayrollFilingPayment", Schema = "dbo")]
   #endif
   public partial class PayrollFilingPayment
   {
      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      public int EntryID { get; set; }
      public int PayrollFilingFK { get; set; }
      public decimal AmountPaid { get; set; }
      public DateTime PaymentDate { get; set; }
      public string PaymentRef { get; set; }
      public string ReceiptRef { get; set; }
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      public bool IsDeleted { get; set; }
      public long SysRowVersion { get; set; }
      public string SysRef { get; set; }
      #endif

      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      private static string SysDataSP = "";
      #endif
   
      // Belongs To Parents: 
      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      [InverseProperty("PayrollFilingPaymentPayrollFilingFKs")]
      [ForeignKey("PayrollFilingFK")] 
      public virtual PayrollFiling PayrollFilingPayrollFilingFK => _PayrollFiling ?? (_PayrollFiling = DTO.PayrollFiling($"SELECT * FROM tbPayrollFiling WHERE EntryID = {PayrollFilingFK}").Result.FirstOrDefault()); 
      #endif
      private PayrollFiling _PayrollFiling; 

      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
         => $"Exec {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}"; 
      #endif

      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      public static string RowFirst(int id, string search = "")  => $"Exec {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      public static string RowLast(int id, string search = "")  => $"Exec {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      public static string RowPrevious(int id, string search = "")  => $"Exec {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      public static string RowNext(int id, string search = "")  => $"Exec {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}, {search.valNull()}, {id.ToString(CultureInfo.InvariantCulture)}"; 
      #endif
   }
}
