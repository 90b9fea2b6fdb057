using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;

    using ErpWeb.Services.MyCode;

    public partial class CollectionType_Search
    {
    public CollectionType_Search() {}

    private string sysDataSP = "spCollectionType";
    #if REPEAT // built in CollectionTypeModel.cs
    public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; }}
    #endif

		#if REPEAT // built in CollectionTypeModel.cs
		public Nullable<int> EntryID_1 { get; set; }
		public Nullable<int> EntryID_2 { get; set; }
		public string CollectionTypeName_1 { get; set; }
		public Nullable<int> CurrencyFK_1 { get; set; }
		public Nullable<int> CurrencyFK_2 { get; set; }
		public Nullable<decimal> MaxAmount_1 { get; set; }
		public Nullable<decimal> MaxAmount_2 { get; set; }
		#endif
	public string Search()
	{
		return	"exec " + SysDataSP
                    + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
					+ "," + Utils.valNull(EntryID_1?.ToString(),true)
					+ "," + Utils.valNull(EntryID_2?.ToString(),true)
					+ "," + Utils.valNull(CollectionTypeName_1?.Replace("'", "''"))
					+ "," + Utils.valNull(CurrencyFK_1?.ToString(),true)
					+ "," + Utils.valNull(CurrencyFK_2?.ToString(),true)
					+ "," + Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)
					+ "," + Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true);
	}
	}
}
