using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Web.Mvc;


using ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models
{	
    public partial class Vacancylocation_Search
    {

			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? VacancyFK_1 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? VacancyFK_2 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? Location_1 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? Location_2 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public bool? IsOnlineWork_1 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public bool? IsOnlineWork_2 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public decimal? MinSalary_1 { get; set; }
        public decimal? MinSalary_2 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? CurrencyFK_1 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? CurrencyFK_2 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? FrequencyFK_1 { get; set; }
        #endif
			
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public int? FrequencyFK_2 { get; set; }
        string _sysDataSP = "[SP_Vacancylocation]";
        #endif

        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public string SysDataSP
        {
            set { _sysDataSP = value; }
            private get { return _sysDataSP; }
        }
        #endif
    
        #if REPEAT // built in Vacancylocation_Search.Criteria.cs
        public string Search()
        { 
            string s = "EXEC " + SysDataSP + " @Cmd='ALL', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!VacancyFK_1.HasValue ? "" : ", @VacancyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_1.ToString(), true)) + (!VacancyFK_2.HasValue ? "" : ", @VacancyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_2.ToString(), true)) + (!Location_1.HasValue ? "" : ", @Location_1=" + ErpWeb.Services.MyCode.Utils.valNull(Location_1.ToString(), true)) + (!Location_2.HasValue ? "" : ", @Location_2=" + ErpWeb.Services.MyCode.Utils.valNull(Location_2.ToString(), true)) + (!IsOnlineWork_1.HasValue ? "" : ", @IsOnlineWork_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsOnlineWork_1.ToString(), true)) + (!MinSalary_1.HasValue ? "" : ", @MinSalary_1=" + ErpWeb.Services.MyCode.Utils.valNull(MinSalary_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!MinSalary_2.HasValue ? "" : ", @MinSalary_2=" + ErpWeb.Services.MyCode.Utils.valNull(MinSalary_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + (!CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) + (!FrequencyFK_1.HasValue ? "" : ", @FrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true)) + (!FrequencyFK_2.HasValue ? "" : ", @FrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true))        ;
            return s;
        }      
        #endif
    }
}
