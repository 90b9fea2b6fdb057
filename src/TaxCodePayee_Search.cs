using System;

using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.Design;
using System.Data.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ErpWeb.Services.Models
{
        #pragma warning disable CS1591

        public partial class TaxCodePayee_Search
        {
          #if REPEAT // built in TaxCodePayee_Search.Criteria.cs
          public Nullable<int> EntryID_1 { get; set; }
          public Nullable<int> TaxCodePayerFK_1 { get; set; }
          public Nullable<int> PayeeFK_1 { get; set; }
          #endif

          #if REPEAT // built in TaxCodePayee_Search.Criteria.cs
          public Nullable<int> EntryID_2 { get; set; }
          public Nullable<int> TaxCodePayerFK_2 { get; set; }
          public Nullable<int> PayeeFK_2 { get; set; }
          #endif

          #if REPEAT // built in TaxCodePayee_Search.Criteria.cs
          public string SysDataSP { private get; set; } = "";
          #endif
          public string Search()
          {
            return @"
            exec " + SysDataSP + @"Entry_Select
	              @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	              ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + (this.EntryID_1==null ? "" : ("   ,@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)))
              + (this.EntryID_2==null ? "" : ("   ,@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)))
              + (this.TaxCodePayerFK_1==null ? "" : ("   ,@TaxCodePayerFK_1=" + MyCode.Utils.valNull(this.TaxCodePayerFK_1.ToString(),true)))
              + (this.TaxCodePayerFK_2==null ? "" : ("   ,@TaxCodePayerFK_2=" + MyCode.Utils.valNull(this.TaxCodePayerFK_2.ToString(),true)))
              + (this.PayeeFK_1==null ? "" : ("   ,@PayeeFK_1=" + MyCode.Utils.valNull(this.PayeeFK_1.ToString(),true)))
              + (this.PayeeFK_2==null ? "" : ("   ,@PayeeFK_2=" + MyCode.Utils.valNull(this.PayeeFK_2.ToString(),true)));
          }
        } // TaxCodePayee_Search
}
