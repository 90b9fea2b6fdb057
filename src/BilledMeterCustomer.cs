using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    //Customer meter
	[Table("tbBilledMeterCustomer", Schema="dbo")]
    public partial class BilledMeterCustomer
    {
        public BilledMeterCustomer() {}
        private static string _SysDataSP = "dSMbmBilledMeterCustomer";

        public string _ModelName { get { return "BilledMeterCustomer"; } }
        public string _TableName { get { return "tbBilledMeterCustomer"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbBilledMeterCustomer"; } }

        //Database Columns
        public int EntryID { get; set; }
        public int BilledMeterFK { get; set; }
        public int CustomerFK { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'", "''").Replace("BilledMeterCustomer_", "").Replace("null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("'", "''").Replace("BilledMeterCustomer_", "").Replace("true", "True").Replace("false", "False").Replace("null", "null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "BilledMeterCustomer_" +
                "EntryID=" + (EntryID < 1 ? "&" : EntryID.ToString() + "&") +
                (BilledMeterFK < 1 ? "" : (withParents ? "&" + "BilledMeterBilledMeterFK=" + BilledMeterBilledMeterFK.ToStringUrlParameters(withParents) + "&" : "BilledMeterFK=" + BilledMeterFK.ToString() + "&")) +
                (CustomerFK < 1 ? "" : (withParents ? "&" + "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK.ToString() + "&")) +
                "DateStarted=" + DateStarted.ToString() + "&" +
                "DateStopped=" + (DateStopped == null ? "null&" : "" + DateStopped.ToString() + "&") +
                "CreatedBy=" + (CreatedBy == null ? "null&" : "" + CreatedBy.ToString() + "&") +
                "CreatedOn=" + (CreatedOn == null ? "null&" : "" + CreatedOn.ToString() + "&") +
                "UpdatedBy=" + (UpdatedBy == null ? "null&" : "" + UpdatedBy.ToString() + "&") +
                "UpdatedOn=" + (UpdatedOn == null ? "null&" : "" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "&") + "&" +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("BilledMeterCustomer_", "").Replace("&", "").Replace("null", "");
        }
        //Database Columns

        //Child Tables

        //Child Tables

        //Parents
        [InverseProperty("BilledMeterCustomerBilledMeterFKs"), ForeignKey("BilledMeterFK")]
        public virtual BilledMeter BilledMeterBilledMeterFK
        {
            get
            {
                if(BilledMeterFK < 1) { return null; }
                if(_BilledMeterBilledMeterFK == null) { _BilledMeterBilledMeterFK = DTO.BilledMeter_X("SELECT * FROM tbBilledMeter WHERE EntryID=" + BilledMeterFK.ToString()).FirstOrDefault(); }
                return _BilledMeterBilledMeterFK;
            }
        }
        private BilledMeter _BilledMeterBilledMeterFK;

        [InverseProperty("BilledMeterCustomerCustomerFKs"), ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if(CustomerFK < 1) { return null; }
                if(_CustomerCustomerFK == null) { _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault(); }
                return _CustomerCustomerFK;
            }
        }
        private Customer _CustomerCustomerFK;
        //Parents

        //Queries
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@First = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@Last = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@Previous = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                ",@Search = N" + valNull(search) + 
                ",@Next = " + id.ToString(CultureInfo.InvariantCulture) +
                "";
        }
        //Queries
    }

    //This is used for passing data from the view/client to server
    public partial class BilledMeterCustomer_Search
    {
        public BilledMeterCustomer_Search() {}
        #if REPEAT // built in BilledMeterCustomer_Search.cs
        public string SysDataSP { private get; set; } = "dSMbmBilledMeterCustomer";
        #endif

        //Database Columns
        #if REPEAT // built in BilledMeterCustomer_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? BilledMeterFK_1 { get; set; }
        public int? BilledMeterFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        #endif
        //Database Columns

        public string Search()
        {
            return "EXEC " + SysDataSP + " @EntryID = -1" +
                ",@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                ",@SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                (EntryID_1 == null        ? "" : ",@EntryID_1 = " + valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null        ? "" : ",@EntryID_2 = " + valNull(EntryID_2.ToString(), true)) +
                (BilledMeterFK_1 == null     ? "" : ",@BilledMeterFK_1 = " + valNull(BilledMeterFK_1.ToString(), true)) +
                (BilledMeterFK_2 == null     ? "" : ",@BilledMeterFK_2 = " + valNull(BilledMeterFK_2.ToString(), true)) +
                (CustomerFK_1 == null     ? "" : ",@CustomerFK_1 = " + valNull(CustomerFK_1.ToString(), true)) +
                (CustomerFK_2 == null     ? "" : ",@CustomerFK_2 = " + valNull(CustomerFK_2.ToString(), true)) +
                (DateStarted_1 == null    ? "" : ",@DateStarted_1 = " + valNull(ToDateString(DateStarted_1))) +
                (DateStarted_2 == null    ? "" : ",@DateStarted_2 = " + valNull(ToDateString(DateStarted_2))) +
                (DateStopped_1 == null    ? "" : ",@DateStopped_1 = " + valNull(ToDateString(DateStopped_1))) +
                (DateStopped_2 == null    ? "" : ",@DateStopped_2 = " + valNull(ToDateString(DateStopped_2))) +
                "";
        }
    }
}
