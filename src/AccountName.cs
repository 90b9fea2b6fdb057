using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AccountName.Mapped.cs
    [Table("tbAccountName", Schema = "dbo")]
    #endif
    public partial class AccountName
    {
        private Revenue _RevenueRevenueFK;

        #if REPEAT // built in AccountName.Mapped.cs
        public virtual async Task<ICollection<BillItem>> BillItemAccountNameFKs(string sqlFilter = "") => await DTO.BillItems(A.OTWB.B(236237) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237156) + sqlFilter : ""));
        public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeAccountNameFKs(string sqlFilter = "") => await DTO.CourtFilingTypes(A.OTWB.B(237172) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237180) + sqlFilter : ""));
        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesAccountNameFKs(string sqlFilter = "") => await DTO.InspectionTypeFees(A.OTWB.B(237188) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237196) + sqlFilter : ""));
        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemAccountNameFKs(string sqlFilter = "") => await DTO.InvoiceItems(A.OTWB.B(237220) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237228) + sqlFilter : ""));
        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateAccountNameFKs(string sqlFilter = "") => await DTO.LicensedActivityRates(A.OTWB.B(237236) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237251) + sqlFilter : ""));
        public virtual async Task<ICollection<NuisanceType>> NuisanceTypeAccountNameFKs(string sqlFilter = "") => await DTO.NuisanceTypes(A.OTWB.B(237267) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237282) + sqlFilter : ""));
        public virtual async Task<ICollection<TaxableItem>> TaxableItemAccountNameFKs(string sqlFilter = "") => await DTO.TaxableItems(A.OTWB.B(237298) + EntryID.ToString() + A.OTWB.B(1510) + (sqlFilter != "" ? A.OTWB.B(237313) + sqlFilter : ""));
        #endif

        #if REPEAT // built in AccountName.Mapped.cs
        [ForeignKey("RevenueFK")]
        [InverseProperty("AccountNameRevenueFKs")]
        public virtual Revenue RevenueRevenueFK { get => _RevenueRevenueFK ?? (_RevenueRevenueFK = DTO.Revenue(A.OTWB.B(236203) + RevenueFK.ToString()).Result.FirstOrDefault()); }
        #endif

        private GLChart _GLChartAccountFK;
        #if REPEAT // built in AccountName.Mapped.cs
        [ForeignKey("AccountFK")]
        [InverseProperty("AccountNameAccountFKs")]
        public virtual GLChart GLChartAccountFK { get => _GLChartAccountFK ?? (_GLChartAccountFK = DTO.GLChart(A.OTWB.B(236296) + AccountFK.ToString()).Result.FirstOrDefault()); }
        #endif

        private static string _SysDataSP = A.OTWB.B(236389);
        #if REPEAT // built in AccountName.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = ""){
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        } 
        #endif
    }

    // Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AccountName_Search
    {
        public AccountName_Search()
        {
        }
        private string _SysDataSP = A.OTWB.B(236389);
        public string SysDataSP
        { 
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + A.OTWB.B(236424) + ErpWeb.Services.MyCode.Utils.valNull(BankAccountName_1, false) + A.OTWB.B(236471) + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_1.ToString(), true) + A.OTWB.B(236506) + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_2.ToString(), true) + A.OTWB.B(236541) + ErpWeb.Services.MyCode.Utils.valNull(AccountFK_1.ToString(), true) + A.OTWB.B(236576) + ErpWeb.Services.MyCode.Utils.valNull(AccountFK_2.ToString(), true);
        }
        public int? AccountFK_1 { get; set; }
        public int? AccountFK_2 { get; set; }
        public string BankAccountName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? RevenueFK_1 { get; set; }
        public int? RevenueFK_2 { get; set; }
    }
}
