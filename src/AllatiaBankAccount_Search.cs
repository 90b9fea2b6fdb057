using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class AllatiaBankAccount_Search
    {
        #if REPEAT // built in AllatiaBankAccount_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? Id_1 { get; set; }
        public int? AllatiaBankReportId_1 { get; set; }
        public int? AllatiaBankReportFK_1 { get; set; }
        public string AccountName_1 { get; set; }
        public decimal? Nuban_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string AccountCurrency_1 { get; set; }
        public System.DateTime? DateOpened_1 { get; set; }
        public System.DateTime? DateClosed_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Id_2 { get; set; }
        public int? AllatiaBankReportId_2 { get; set; }
        public int? AllatiaBankReportFK_2 { get; set; }
        public string AccountName_2 { get; set; }
        public decimal? Nuban_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public string AccountCurrency_2 { get; set; }
        public System.DateTime? DateOpened_2 { get; set; }
        public System.DateTime? DateClosed_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaBankAccount_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "allatia";
        #endif

        public string Search()
        {
            return "declare @p3 int" + @"
set @p3=0" + @"
exec " + SysDataSP + @".AllatiaBankAccount_Search" + @"
@EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," + @"
@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +

(EntryID_1.HasValue ?
@",
@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) :
"")

+


(EntryID_2.HasValue ?
@",
@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) :
"")

+


(Id_1.HasValue ?
@",
@Id_1=" + ErpWeb.Services.MyCode.Utils.valNull(Id_1.ToString(), true) :
"")

+


(Id_2.HasValue ?
@",
@Id_2=" + ErpWeb.Services.MyCode.Utils.valNull(Id_2.ToString(), true) :
"")

+


(AllatiaBankReportId_1.HasValue ?
@",
@AllatiaBankReportId_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportId_1.ToString(), true) :
"")

+


(AllatiaBankReportId_2.HasValue ?
@",
@AllatiaBankReportId_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportId_2.ToString(), true) :
"")

+


(AllatiaBankReportFK_1.HasValue ?
@",
@AllatiaBankReportFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportFK_1.ToString(), true) :
"")

+


(AllatiaBankReportFK_2.HasValue ?
@",
@AllatiaBankReportFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankReportFK_2.ToString(), true) :
"")

+


(AccountName_1 != null ?
@",
@AccountName_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false) :
"")

+


(Nuban_1.HasValue ?
@",
@Nuban_1=" + ErpWeb.Services.MyCode.Utils.valNull(Nuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) :
"")

+


(Nuban_2.HasValue ?
@",
@Nuban_2=" + ErpWeb.Services.MyCode.Utils.valNull(Nuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) :
"")

+


(AccountNumber_1 != null ?
@",
@AccountNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false) :
"")

+


(AccountCurrency_1 != null ?
@",
@AccountCurrency_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountCurrency_1, false) :
"")

+


(DateOpened_1.HasValue ?
@",
@DateOpened_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_1)) :
"")

+


(DateOpened_2.HasValue ?
@",
@DateOpened_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_2)) :
"")

+


(DateClosed_1.HasValue ?
@",
@DateClosed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_1)) :
"")

+


(DateClosed_2.HasValue ?
@",
@DateClosed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_2)) :
"")


;
        }
    }
}
