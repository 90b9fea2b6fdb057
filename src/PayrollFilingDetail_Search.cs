/*
 * Builds an EXECUTE command for the search procedure named by SysDataSP. It first passes the
 * session's user and session IDs, then ten positional arguments: a _1 and _2 value for each of
 * five PayrollFilingDetail fields, in fixed order. Any property that is null is written as a
 * literal NULL. Properties that have a value are turned into text and passed through
 * valNull(true).
 */
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
   public class PayrollFilingDetail_Search
   {
      // DIRECT PROPERTIES
      int? EntryID_1 {get; set;}
      int? EntryID_2 {get; set;}
      int? PayrollFilingFK_1 {get; set;}
      int? PayrollFilingFK_2 {get; set;}
      int? Staff_1 {get; set;}
      int? Staff_2 {get; set;}
      int? PayrollItemFK_1 {get; set;}
      int? PayrollItemFK_2 {get; set;}
      decimal? PayAmount_1 {get; set;}
      decimal? PayAmount_2 {get; set;}

      /// <summary>
      /// Per instance here, unlike the static field of the same name in PayrollFilingDetail.
      /// </summary>
      private string SysDataSP = "";

      /// <summary>
      /// With only Staff_1 = 7 set, the arguments read NULL four times, then valNull("7"), then
      /// NULL five more times.
      /// </summary>
      public string Search() => 
         $"EXECUTE {SysDataSP} {Sessions.UserEntryID.GetSessionValue()}, {Sessions.SessionID.GetSessionValue()}"+
         $"{(EntryID_1.HasValue ? " ,"+EntryID_1.ToString().valNull(true) : ",NULL" )}"+
         $"{(EntryID_2 == null  ? ",NULL" : ","+EntryID_2.ToString().valNull(true) )}"+
         $"{(PayrollFilingFK_1 == null  ? ",NULL" : ","+PayrollFilingFK_1.ToString().valNull(true) )}"+
         $"{(PayrollFilingFK_2 == null  ? ",NULL" : ","+PayrollFilingFK_2.ToString().valNull(true) )}"+
         $"{(Staff_1 == null  ? ",NULL" : ","+Staff_1.ToString().valNull(true) )}"+
         $"{(Staff_2 == null  ? ",NULL" : ","+Staff_2.ToString().valNull(true) )}"+
         $"{(PayrollItemFK_1 == null  ? ",NULL" : ","+PayrollItemFK_1.ToString().valNull(true) )}"+
         $"{(PayrollItemFK_2 == null  ? ",NULL" : ","+PayrollItemFK_2.ToString().valNull(true) )}"+
         $"{(PayAmount_1 == null  ? ",NULL" : ","+PayAmount_1.ToString().valNull(true) )}"+
         $"{(PayAmount_2 == null  ? ",NULL" : ","+PayAmount_2.ToString().valNull(true) )}";
   }
}
