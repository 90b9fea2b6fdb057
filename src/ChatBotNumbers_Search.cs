/*
 * Builds one command string in the same way as the intro search, from fixed pieces, the SysDataSP
 * value and the session's user entry ID and session ID. It then adds pieces for the entry, client,
 * receiving-number and device filters. Callers set the filters before calling Search, and the
 * session values are read again on each call.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatBotNumbers_Search
    {
        /// <summary>
        /// Default text placed right after the opening piece. Unlike SysDataSP itself, it is not
        /// excluded from replacement through the public setter.
        /// </summary>
        private string sysDataSP = global::A.OTWB.B(921918);

        public ChatBotNumbers_Search()
        {
        }

        public string SysDataSP
        {
            // The private getter means only Search can read this value, and the Bind attribute
            // keeps model binding from filling it.
            private get => this.sysDataSP;
            set => this.sysDataSP = value;
        }

        public string Search()
        {
            // The pieces are joined in exactly this array order. Integer filters are passed to
            // valNull with true and the text filter with false.
            string[] strArrays = new string[] {
                global::A.OTWB.B(5722),
                this.SysDataSP,
                global::A.OTWB.B(16373),
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)),
                global::A.OTWB.B(16392),
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)),
                (this.EntryID_1.HasValue ? global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : ""),
                (this.EntryID_2.HasValue ? global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : ""),
                (this.ChatBotClientFK_1.HasValue ? global::A.OTWB.B(915830) + ErpWeb.Services.MyCode.Utils.valNull(this.ChatBotClientFK_1.ToString(), true) : ""),
                (this.ChatBotClientFK_2.HasValue ? global::A.OTWB.B(915877) + ErpWeb.Services.MyCode.Utils.valNull(this.ChatBotClientFK_2.ToString(), true) : ""),
                (!this.ReceivingNumber_1.HasValue ? "" : global::A.OTWB.B(921959) + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingNumber_1.ToString(), true)),
                (this.ReceivingNumber_2.HasValue ? global::A.OTWB.B(922006) + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingNumber_2.ToString(), true) : ""),
                (this.DeviceID_1 == null ? "" : global::A.OTWB.B(205206) + ErpWeb.Services.MyCode.Utils.valNull(this.DeviceID_1, false))
            };
            return string.Concat(strArrays);
        }
        public int? ChatBotClientFK_1 { get; set; }
        public int? ChatBotClientFK_2 { get; set; }
        public string DeviceID_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ReceivingNumber_1 { get; set; }
        public int? ReceivingNumber_2 { get; set; }
    }
}
