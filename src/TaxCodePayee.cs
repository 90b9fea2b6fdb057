using System;
using System.Linq;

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

    #if REPEAT // built in TaxCodePayee.Mapped.cs
    [Table("tbTaxCodePayee", Schema = "dbo")]
    #endif
    public partial class TaxCodePayee
    {
        public TaxCodePayee()
        {
        }

        #if REPEAT // built in TaxCodePayee.Mapped.cs
        public string _ModelName { get { return "TaxCodePayee"; } }
        public string _TableName { get { return "tbTaxCodePayee"; } }
        public string _SelectSQL { get { return "select * from vTaxCodePayee "; } }
        public static string SysDataSP { private get; set; } = "";
        #endif

        #if REPEAT // built in TaxCodePayee.Mapped.cs
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayee.Mapped.cs
        public int TaxCodePayerFK { get; set; }
        #endif


        #if REPEAT // built in TaxCodePayee.Mapped.cs
        public int PayeeFK { get; set; }
        #endif


        public Nullable<int> UserAdd { get; set; }


        public Nullable<System.DateTime> TimeAdd { get; set; }


        public Nullable<int> UserMod { get; set; }


        public Nullable<System.DateTime> TimeMod { get; set; }


        public bool Removed { get; set; }


        public long timestamp { get; set; }


        public string oxLockState { get; set; }

        #if REPEAT // built in TaxCodePayee.Mapped.cs
        private TaxCodePayer _TaxCodePayerTaxCodePayerFK;
        [ForeignKey("TaxCodePayerFK")]
        [InverseProperty("TaxCodePayeeTaxCodePayerFKs")]
        public virtual TaxCodePayer TaxCodePayerTaxCodePayerFK
        {
            get
            {
                return _TaxCodePayerTaxCodePayerFK == null ? (_TaxCodePayerTaxCodePayerFK = DTO.TaxCodePayer("SELECT * FROM tbTaxCodePayer WHERE EntryID=" + TaxCodePayerFK.ToString()).Result.FirstOrDefault()) : _TaxCodePayerTaxCodePayerFK;
            }
        }
        #endif

        #if REPEAT // built in TaxCodePayee.Mapped.cs
        private Customer _CustomerPayeeFK;
        [InverseProperty("TaxCodePayeePayeeFKs")]
        [ForeignKey("PayeeFK")]
        public virtual Customer CustomerPayeeFK
        {
            get
            {
                return _CustomerPayeeFK == null ? (_CustomerPayeeFK = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + PayeeFK.ToString()).Result.FirstOrDefault()) : _CustomerPayeeFK;
            }
        }
        #endif

        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
          return @"
          exec " + SysDataSP + @"Entry_Select
	            @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	            ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
              ,@search=" + MyCode.Utils.valNull(search) + @"
              ,@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
              ,@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id,string search="")
        {
          return @"
          exec " + SysDataSP + @"Entry_Select
	            @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	            ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
              ,@search=" + MyCode.Utils.valNull(search) + @"
              ,@EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id,string search="")
        {
          return @"
          exec " + SysDataSP + @"Entry_Select
	            @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	            ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
              ,@search=" + MyCode.Utils.valNull(search) + @"
              ,@EntryID_2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id,string search="")
        {
          return @"
          exec " + SysDataSP + @"Entry_Select
	            @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	            ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
              ,@search=" + MyCode.Utils.valNull(search) + @"
              ,@EntryID_1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id,string search="")
        {
          return @"
          exec " + SysDataSP + @"Entry_Select
	            @UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
	            ,@SessionID  = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"
              ,@search=" + MyCode.Utils.valNull(search) + @"
              ,@EntryID_2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    } // TaxCodePayee
}
