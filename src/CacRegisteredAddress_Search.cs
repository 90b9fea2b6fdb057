using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
   {
   public partial class CacRegisteredAddress_Search
      {

      /// <summary>
      /// Held per instance, unlike the static value on CacRegisteredAddress. Changing it here
      /// affects only this search object.
      /// </summary>
      string _SysDataSP = "dbo.spmyJSON_db_sLink";
      #if REPEAT // built in CacRegisteredAddress_Search.Criteria.cs
      public string SysDataSP
         {
         private get { return _SysDataSP; }
         set { _SysDataSP = value; }
         }
      #endif

      /// <summary>
      /// Each filter is appended only when it is not null, so an unset bound adds nothing to the
      /// query. The _1 and _2 suffixes are passed as separate parameters for every key field.
      /// </summary>
      public string Search()
         {
         return SysDataSP + "?Action=Search" 
         + "&UserEntryID=" + Utils.GetSessionValue( Sessions.UserEntryID, "0") 
         + "&SessionID=" + Utils.GetSessionValue( Sessions.SessionID, "0")  
         + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) 
         + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) 
         + (CacCompanyFK_1 == null ? "" : "&CacCompanyFK_1=" + Utils.valNull(CacCompanyFK_1.ToString(), true)) 
         + (CacCompanyFK_2 == null ? "" : "&CacCompanyFK_2=" + Utils.valNull(CacCompanyFK_2.ToString(), true)) 
         + (RegisteredAddressFK_1 == null ? "" : "&RegisteredAddressFK_1=" + Utils.valNull(RegisteredAddressFK_1.ToString(), true)) 
         + (RegisteredAddressFK_2 == null ? "" : "&RegisteredAddressFK_2=" + Utils.valNull(RegisteredAddressFK_2.ToString(), true)) 
         + (DirectorFK_1 == null ? "" : "&DirectorFK_1=" + Utils.valNull(DirectorFK_1.ToString(), true)) 
         + (DirectorFK_2 == null ? "" : "&DirectorFK_2=" + Utils.valNull(DirectorFK_2.ToString(), true)) 
         + (FiledBy_1 == null ? "" : "&FiledBy_1=" + Utils.valNull(FiledBy_1.ToString(), true)) 
         + (FiledBy_2 == null ? "" : "&FiledBy_2=" + Utils.valNull(FiledBy_2.ToString(), true)) 
         + (BillDetailsFK_1 == null ? "" : "&BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) 
         + (BillDetailsFK_2 == null ? "" : "&BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) 
         + (Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false)))
         ;
         }
      }
   }
