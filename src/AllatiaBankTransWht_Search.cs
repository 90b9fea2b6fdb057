using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class AllatiaBankTransWht_Search
    {
        #region Global Private Variables

        private string _SysDataSP = "AllatiaBankTransWht_Search";

        #endregion

        #region Global Public Variables

        #if REPEAT // built in AllatiaBankTransWht.cs
        public Int32? EntryID_1 { get; set; } //EntryID
        public Int32? EntryID_2 { get; set; }
        public Int32? Id_1 { get; set; } //Id
        public Int32? Id_2 { get; set; }
        public Int32? AllatiaBankTransId_1 { get; set; } //AllatiaBankTransId
        public Int32? AllatiaBankTransId_2 { get; set; }
        public Int32? AllatiaBankTransFK_1 { get; set; } //AllatiaBankTransAllatiaBankTransFK
        public Int32? AllatiaBankTransFK_2 { get; set; }
        public decimal? WhtAmount_1 { get; set; } //WhtAmount
        public decimal? WhtAmount_2 { get; set; }
        public DateTime? DateRemitted_1 { get; set; } //DateRemitted
        public DateTime? DateRemitted_2 { get; set; }
        #endif

        #endregion

        #if REPEAT // built in AllatiaBankTransWht.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        #if REPEAT // built in AllatiaBankTransWht.cs
        public string Search()
        {
            return @"exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                   (Id_1 == null ? "" : ",@Id_1 = " + Utils.valNull(Id_1.ToString(), true)) +
                   (Id_2 == null ? "" : ",@Id_2 = " + Utils.valNull(Id_2.ToString(), true)) +
                   (AllatiaBankTransId_1 == null ? "" : ",@AllatiaBankTransId_1 = " + Utils.valNull(AllatiaBankTransId_1.ToString(), true)) +
                   (AllatiaBankTransId_2 == null ? "" : ",@AllatiaBankTransId_2 = " + Utils.valNull(AllatiaBankTransId_2.ToString(), true)) +
                   (AllatiaBankTransFK_1 == null ? "" : ",@AllatiaBankTransFK_1 = " + Utils.valNull(AllatiaBankTransFK_1.ToString(), true)) +
                   (AllatiaBankTransFK_2 == null ? "" : ",@AllatiaBankTransFK_2 = " + Utils.valNull(AllatiaBankTransFK_2.ToString(), true)) +
                   (WhtAmount_1 == null ? "" : ",@WhtAmount_1 = " + Utils.valNull(WhtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (WhtAmount_2 == null ? "" : ",@WhtAmount_2 = " + Utils.valNull(WhtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (DateRemitted_1 == null ? "" : ",@DateRemitted_1 = " + Utils.valNull(Utils.ToDateString(DateRemitted_1))) +
                   (DateRemitted_2 == null ? "" : ",@DateRemitted_2 = " + Utils.valNull(Utils.ToDateString(DateRemitted_2)));
        }
        #endif
    }
}
