using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CustomerMajorCustomers_Search
    {
        #if REPEAT // built in CustomerMajorCustomers_Search.Criteria.cs
        string SysDataSP = "spSYS_Data";
        #endif

        #if REPEAT // built in CustomerMajorCustomers_Search.Criteria.cs
        public string Search()
        {
            return $@"SET NOCOUNT ON;
                EXEC {SysDataSP}.SearchEngine 
                    @user = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, 
                    @sessionId = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "" ) +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "" ) +
                (CustomerFK_1.HasValue ? ", @CustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "" ) +
                (CustomerFK_2.HasValue ? ", @CustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "" ) +
                (MajorCustomerFK_1.HasValue ? ", @MajorCustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MajorCustomerFK_1.ToString(), true) : "" ) +
                (MajorCustomerFK_2.HasValue ? ", @MajorCustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(MajorCustomerFK_2.ToString(), true) : "" ) +
                (pYear_1.HasValue ? ", @pYear_1 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true) : "" ) +
                (pYear_2.HasValue ? ", @pYear_2 = " + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true) : "" ) +
                (AnnualTurnOver_1.HasValue ? ", @AnnualTurnOver_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AnnualTurnOver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" ) +
                (AnnualTurnOver_2.HasValue ? ", @AnnualTurnOver_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AnnualTurnOver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "" ) +
                (IsSupplier_1.HasValue ? ", @IsSupplier_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsSupplier_1.ToString(), true) : "" ) +
                (ActivityFK_1.HasValue ? ", @ActivityFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActivityFK_1.ToString(), true) : "" ) +
                (ActivityFK_2.HasValue ? ", @ActivityFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActivityFK_2.ToString(), true) : "" ) +
                (Notes_1 != null ? ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "" );
        }
        #endif

        #if REPEAT // built in CustomerMajorCustomers_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? MajorCustomerFK_1 { get; set; }
        public int? MajorCustomerFK_2 { get; set; }
        public short? pYear_1 { get; set; }
        public short? pYear_2 { get; set; }
        public decimal? AnnualTurnOver_1 { get; set; }
        public decimal? AnnualTurnOver_2 { get; set; }
        public bool? IsSupplier_1 { get; set; }
        public bool? IsSupplier_2 { get; set; }
        public int? ActivityFK_1 { get; set; }
        public int? ActivityFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
    }
}
