namespace ErpWeb.Services.Models
{
    public partial class AllatiaBankReport_Search
    {
        #if REPEAT // built in AllatiaBankReport_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? Id_1 { get; set; }
        public int? AllatiaBankId_1 { get; set; }
        public int? AllatiaBankFK_1 { get; set; }
        public System.DateTime? ReportingDate_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Id_2 { get; set; }
        public int? AllatiaBankId_2 { get; set; }
        public int? AllatiaBankFK_2 { get; set; }
        public System.DateTime? ReportingDate_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaBankReport_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "allatia";
        #endif

        public string Search()
        {
            return "declare @p3 int" + @"
set @p3=0" + @"
exec " + SysDataSP + @".AllatiaBankReport_Search" + @"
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


(AllatiaBankId_1.HasValue ?
@",
@AllatiaBankId_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankId_1.ToString(), true) :
"")

+


(AllatiaBankId_2.HasValue ?
@",
@AllatiaBankId_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankId_2.ToString(), true) :
"")

+


(AllatiaBankFK_1.HasValue ?
@",
@AllatiaBankFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankFK_1.ToString(), true) :
"")

+


(AllatiaBankFK_2.HasValue ?
@",
@AllatiaBankFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaBankFK_2.ToString(), true) :
"")

+


(ReportingDate_1.HasValue ?
@",
@ReportingDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportingDate_1)) :
"")

+


(ReportingDate_2.HasValue ?
@",
@ReportingDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportingDate_2)) :
"")


;
        }
    }
}
