using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
   public partial class PayrollFilingPayment_Search
   {
      // DIRECT PROPERTIES
      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      int? EntryID_1 {get; set;}
      int? EntryID_2 {get; set;}
      int? PayrollFilingFK_1 {get; set;}
      int? PayrollFilingFK_2 {get; set;}
      decimal? AmountPaid_1 {get; set;}
      decimal? AmountPaid_2 {get; set;}
      DateTime? PaymentDate_1 {get; set;}
      DateTime? PaymentDate_2 {get; set;}
      string PaymentRef_1 {get; set;}
      string PaymentRef_2 {get; set;}
      string ReceiptRef_1 {get; set;}
      string ReceiptRef_2 {get; set;}
      #endif

      #if REPEAT // built in PayrollFilingPayment.Mapped.cs
      private string SysDataSP = "";
      #endif

      public string Search() => 
         $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}"+
         $",{EntryID_1.ToString().valNull(true)}"+
         $",{EntryID_2.ToString().valNull(true)}"+
         $",{PayrollFilingFK_1.ToString().valNull(true)}"+
         $",{PayrollFilingFK_2.ToString().valNull(true)}"+
         $",{AmountPaid_1.ToString().valNull(true)}"+
         $",{AmountPaid_2.ToString().valNull(true)}"+
         $",{Utils.valNull(Utils.ToDateString(PaymentDate_1))}"+
         $",{Utils.valNull(Utils.ToDateString(PaymentDate_2))}"+
         $",{PaymentRef_1.valNull(false)}"+
         $",{ReceiptRef_1.valNull(false)}";
   }
}
