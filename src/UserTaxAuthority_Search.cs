using System;
using System.Data.Entity;
using System.Web;
using System.Web.Security;


using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class UserTaxAuthority_Search
    {
        #if REPEAT // built in UserTaxAuthority_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? UserDataFK_1 { get; set; }
        public int? TaxAuthorityFK_1 { get; set; }
        public int? TaxTypeFK_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public string TaxID_1 { get; set; }
        #endif

        #if REPEAT // built in UserTaxAuthority_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? UserDataFK_2 { get; set; }
        public int? TaxAuthorityFK_2 { get; set; }
        public int? TaxTypeFK_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public string TaxID_2 { get; set; }
        #endif

        public string Search()
        {

            return ""
                + $" exec spGet_GetData @SysDataSP = '{SysDataSP}' , " 
                + $" @SessionUserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")} , " 
                + $" @SessionID =  {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))} " 
                 + $"{(EntryID_1.HasValue ? $" , @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")}"
                 + $"{(EntryID_2.HasValue ? $" , @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")}"
                 + $"{(UserDataFK_1.HasValue ? $" , @UserDataFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_1.ToString(), true) : "")}"
                 + $"{(UserDataFK_2.HasValue ? $" , @UserDataFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(UserDataFK_2.ToString(), true) : "")}"
                 + $"{(TaxAuthorityFK_1.HasValue ? $" , @TaxAuthorityFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true) : "")}"
                 + $"{(TaxAuthorityFK_2.HasValue ? $" , @TaxAuthorityFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true) : "")}"
                 + $"{(TaxTypeFK_1.HasValue ? $" , @TaxTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true) : "")}"
                 + $"{(TaxTypeFK_2.HasValue ? $" , @TaxTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true) : "")}"
                 + $"{(this.DateStarted_1.HasValue ? $" , @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "")}"
                 + $"{(this.DateStarted_2.HasValue ? $" , @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "")}"
                 + $"{(this.DateStopped_1.HasValue ? $" , @DateStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) : "")}"
                 + $"{(this.DateStopped_2.HasValue ? $" , @DateStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull( ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) : "")}"
                 + $"{((this.TaxID_1 != null) ? $" , @TaxID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxID_1, false) : "")}"
                 + ""
                ;
        }

        string _ModelName = "UserTaxAuthority_Search";
    }
}
