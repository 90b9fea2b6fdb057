using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class TopupGloTrans_Search
    {
        #region Primitive Properties
        /// <summary>
        /// สำหรับกำหนด stored procudure ที่จะใช้งาน (เช่น getIngredientBrand จะให้ใช้ในการ customize ข้อมูล ได้ )
        /// </summary>
        private string _SysdatasP = "MyERP";
        /// <summary>
        /// SysDataSP has a private getter, so callers can set it but only Search reads it back. It
        /// defaults to "MyERP" until a caller replaces it.
        /// </summary>
        #if REPEAT // built in TopupGloTrans_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysdatasP; }
            set { _SysdatasP = value; }
        }
        #endif

        /// <summary>
        /// Builds the filter text sent with a search request. Each filter is appended only when it
        /// has a value, so an object with no filters set yields only SysDataSP and the current user
        /// and session values.
        /// </summary>
        public string Search()
        {
            StringBuilder qcbuilder = new StringBuilder();
            qcbuilder.Append("{ ");
            qcbuilder.Append(" \"SysDataSP\":\"" + SysDataSP + "\"");
            // UserEntryID and SessionID are read from the current session when Search runs, not
            // stored on this object. The same filters can give different text in different
            // sessions.
            qcbuilder.Append(",  \"UserEntryID\": " + Utils.GetSessionValue(Sessions.UserEntryID));
            qcbuilder.Append(", \"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID) + "\"");
            // Each _1/_2 pair filters the same column, and each member is written on its own test.
            // Setting only one member of a pair sends only that one.
            qcbuilder.Append(EntryID_1.HasValue ? ", \"EntryID_1\": \"" + Utils.valNull(EntryID_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(EntryID_2.HasValue ? ", \"EntryID_2\": \"" + Utils.valNull(EntryID_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(SenderFK_1.HasValue ? ", \"SenderFK_1\": \"" + Utils.valNull(SenderFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(SenderFK_2.HasValue ? ", \"SenderFK_2\": \"" + Utils.valNull(SenderFK_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(TopupFK_1.HasValue ? ", \"TopupFK_1\": \"" + Utils.valNull(TopupFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(TopupFK_2.HasValue ? ", \"TopupFK_2\": \"" + Utils.valNull(TopupFK_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(ProductFK_1.HasValue ? ", \"ProductFK_1\": \"" + Utils.valNull(ProductFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(ProductFK_2.HasValue ? ", \"ProductFK_2\": \"" + Utils.valNull(ProductFK_2.ToString(), true) + "\"" : "");
            // Amount goes through decimal.ToString, which follows the current thread culture.
            // Under a culture with a comma decimal separator, 12.5 renders as "12,5".
            qcbuilder.Append(Amount_1.HasValue ? ", \"Amount_1\": \"" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "\"" : "");
            qcbuilder.Append(Amount_2.HasValue ? ", \"Amount_2\": \"" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "\"" : "");
            qcbuilder.Append(CurrencyFK_1.HasValue ? ", \"CurrencyFK_1\": \"" + Utils.valNull(CurrencyFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(CurrencyFK_2.HasValue ? ", \"CurrencyFK_2\": \"" + Utils.valNull(CurrencyFK_2.ToString(), true) + "\"" : "");
            // Date filters go through Utils.ToDateString rather than ToString. valNull is called
            // here without the second argument that the numeric filters pass.
            qcbuilder.Append(TransDate_1.HasValue ? ", \"TransDate_1\": \"" + Utils.valNull(Utils.ToDateString(TransDate_1)) + "\"" : "");
            qcbuilder.Append(TransDate_2.HasValue ? ", \"TransDate_2\": \"" + Utils.valNull(Utils.ToDateString(TransDate_2)) + "\"" : "");
            qcbuilder.Append(ChannelFK_1.HasValue ? ", \"ChannelFK_1\": \"" + Utils.valNull(ChannelFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(ChannelFK_2.HasValue ? ", \"ChannelFK_2\": \"" + Utils.valNull(ChannelFK_2.ToString(), true) + "\"" : "");
            // String filters are tested only against null, so an empty string is still sent as a
            // filter. For ClientComment, InitiatorPrincipalId and Password only the _1 member is
            // written; Search never reads the _2 fields.
            qcbuilder.Append(ClientComment_1    != null ? ", \"ClientComment_1\": \"" + Utils.valNull(ClientComment_1) + "\"" : "");
            qcbuilder.Append(ClientFK_1.HasValue ? ", \"ClientFK_1\": \"" + Utils.valNull(ClientFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(ClientFK_2.HasValue ? ", \"ClientFK_2\": \"" + Utils.valNull(ClientFK_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(InitiatorPrincipalId_1   != null ? ", \"InitiatorPrincipalId_1\": \"" + Utils.valNull(InitiatorPrincipalId_1) + "\"" : "");
            qcbuilder.Append(Password_1  != null ? ", \"Password_1\": \"" + Utils.valNull(Password_1) + "\"" : "");
            // Only PrepareOnly_1 is written; PrepareOnly_2 is held but Search never reads it.
            qcbuilder.Append(PrepareOnly_1.HasValue ? ", \"PrepareOnly_1\": \"" + Utils.valNull(PrepareOnly_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(SettingsFK_1.HasValue ? ", \"SettingsFK_1\": \"" + Utils.valNull(SettingsFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(SettingsFK_2.HasValue ? ", \"SettingsFK_2\": \"" + Utils.valNull(SettingsFK_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(ReceiverFK_1.HasValue ? ", \"ReceiverFK_1\": \"" + Utils.valNull(ReceiverFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(ReceiverFK_2.HasValue ? ", \"ReceiverFK_2\": \"" + Utils.valNull(ReceiverFK_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(PurchaseCount_1.HasValue ? ", \"PurchaseCount_1\": \"" + Utils.valNull(PurchaseCount_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(PurchaseCount_2.HasValue ? ", \"PurchaseCount_2\": \"" + Utils.valNull(PurchaseCount_2.ToString(), true) + "\"" : "");
            qcbuilder.Append(IcepaymentFK_1.HasValue ? ", \"IcepaymentFK_1\": \"" + Utils.valNull(IcepaymentFK_1.ToString(), true) + "\"" : "");
            qcbuilder.Append(IcepaymentFK_2.HasValue ? ", \"IcepaymentFK_2\": \"" + Utils.valNull(IcepaymentFK_2.ToString(), true) + "\"" : "");
            // DateConfirmed is the last pair appended, so nothing follows it in the returned text.
            qcbuilder.Append(DateConfirmed_1.HasValue ? ", \"DateConfirmed_1\": \"" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) + "\"" : "");
            qcbuilder.Append(DateConfirmed_2.HasValue ? ", \"DateConfirmed_2\": \"" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) + "\"" : "");
            qcbuilder.Append("}");
            return qcbuilder.ToString();
        }
        #endregion
        #region Associations                
        #endregion

        #region Statics    	        
        #endregion
        #region Constructors
        /// <summary>
        /// No filter is set on construction: every nullable filter starts null and SysDataSP starts
        /// at "MyERP".
        /// </summary>
        public TopupGloTrans_Search()
        { }
        #endregion
        #region Private Fields                                     
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SenderFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SenderFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TopupFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TopupFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ProductFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ProductFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _TransDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _TransDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ChannelFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ChannelFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ClientComment_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ClientComment_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ClientFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ClientFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _InitiatorPrincipalId_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _InitiatorPrincipalId_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _PrepareOnly_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool? _PrepareOnly_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SettingsFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SettingsFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReceiverFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReceiverFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PurchaseCount_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _PurchaseCount_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _IcepaymentFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _IcepaymentFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _DateConfirmed_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _DateConfirmed_2;
        #endregion
    }
}
