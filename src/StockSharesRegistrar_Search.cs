using System;

namespace ErpWeb.Services.Models
{
	public partial class StockSharesRegistrar_Search
	{
        #region Properties
        #if REPEAT // built in StockSharesRegistrar_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? StockSharesFK_1 { get; set; }
        public int? StockSharesFK_2 { get; set; }
        public int? RegistrarFK_1 { get; set; }
        public int? RegistrarFK_2 { get; set; }
        public DateTime? DateAppointed_1 { get; set; }
        public DateTime? DateAppointed_2 { get; set; }
        public DateTime? DateTerminated_1 { get; set; }
        public DateTime? DateTerminated_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
        #endregion

        public StockSharesRegistrar_Search() { }

        #if REPEAT // built in StockSharesRegistrar_Search.Criteria.cs
        public string Search()
        {
            return "EXEC" + " " + SysDataSP + " " + "\"StockSharesRegistrar\", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "\"" +
						(EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
						(StockSharesFK_1 == null ? "" : ", @StockSharesFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_1.ToString(), true)) +
						(StockSharesFK_2 == null ? "" : ", @StockSharesFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(StockSharesFK_2.ToString(), true)) +
						(RegistrarFK_1 == null ? "" : ", @RegistrarFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(RegistrarFK_1.ToString(), true)) +
						(RegistrarFK_2 == null ? "" : ", @RegistrarFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(RegistrarFK_2.ToString(), true)) +
						(DateAppointed_1 == null ? "" : ", @DateAppointed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAppointed_1))) +
						(DateAppointed_2 == null ? "" : ", @DateAppointed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAppointed_2))) +
						(DateTerminated_1 == null ? "" : ", @DateTerminated_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTerminated_1))) +
						(DateTerminated_2 == null ? "" : ", @DateTerminated_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTerminated_2))) +
						(Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) + "");
        }
        #endif
	}
}
