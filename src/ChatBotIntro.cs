/*
 * Maps a row of the dbo.tbChatBotIntro table and turns it into strings. ToStringUrlParameters
 * joins each column with the pieces around it, and ToString, ToStringJson and ToStringUrl rewrite
 * that output with chained Replace calls. The static ALL and Row* methods build a request string
 * from the shared SysDataSP value, two session values, the search text and a page or row number.
 * The parent client is looked up lazily through DTO.ChatBotClient_X and cached per instance, and
 * ToStringJson nests the parent's string by default.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;

    [Table("tbChatBotIntro", Schema="dbo")]
    public partial class ChatBotIntro
    {
        /// <summary>
        /// Holds the parent row for ChatBotClientChatBotClientFK. It stays null until a lookup
        /// returns a row, so a lookup that finds nothing runs again on the next read.
        /// </summary>
        private ChatBotClient chatBotClient;
        /// <summary>
        /// Static, so every instance and every ALL or Row* call shares one value, and the SysDataSP
        /// setter replaces it for all of them.
        /// </summary>
        private static string sysDataSP = global::A.OTWB.B(922242);

        public ChatBotIntro()
        {
        }

        /// <summary>
        /// Passes false, so the parent client is never loaded or nested here. Each Replace works on
        /// the output of the one before it, so reordering the calls can change the result.
        /// </summary>
        public override string ToString() => 
            this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");

        /// <summary>
        /// Defaults withParents to true, which reads ChatBotClientChatBotClientFK and may start a
        /// DTO lookup at each level of nesting.
        /// </summary>
        public string ToStringJson(bool withParents = true) => 
            this.ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column adds one element: either its value wrapped in pieces or a fallback piece
            // when it is missing. EntryID 0 takes the fallback branch, while EntryID 5 puts "5"
            // between its two pieces. ChatBotClientFK below 1 adds nothing at all. Null nullable
            // fields and null or empty text take the fallback. IsDeleted and SysRowVersion are
            // always written. The dates use DateTime's default ToString, so their text follows the
            // current culture.
            string[] strArrays = new string[] { 
                global::A.OTWB.B(8419), 
                (this.EntryID >= 1 ? global::A.OTWB.B(15084) + this.EntryID.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(15109)), 
                (this.ChatBotClientFK < 1 ? "" : (!withParents ? global::A.OTWB.B(915208) + this.ChatBotClientFK.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(921740) + this.ChatBotClientChatBotClientFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607))), 
                (string.IsNullOrEmpty(this.MessageText) ? global::A.OTWB.B(922207) : global::A.OTWB.B(922174) + this.MessageText + global::A.OTWB.B(6461)), 
                (!this.CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + this.CreatedBy.ToString() + global::A.OTWB.B(6461)), 
                (!this.CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + this.CreatedOn.ToString() + global::A.OTWB.B(6461)), 
                (!this.UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + this.UpdatedBy.ToString() + global::A.OTWB.B(6461)), 
                (!this.UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + this.UpdatedOn.ToString() + global::A.OTWB.B(6461)), 
                global::A.OTWB.B(16108), 
                this.IsDeleted.ToString(), 
                global::A.OTWB.B(16137), 
                this.SysRowVersion.ToString(), 
                global::A.OTWB.B(6461), 
                (string.IsNullOrEmpty(this.SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + this.SysRef + global::A.OTWB.B(6461)), 
                global::A.OTWB.B(16224)
             };
            return string.Concat(strArrays);
        }

        /// <summary>
        /// Removes every occurrence of the array's first and last pieces and of the piece that
        /// closes each value. Replace does this anywhere in the string, including inside
        /// MessageText or SysRef.
        /// </summary>
        public string ToStringUrl() => 
            this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");

        public string _ModelName =>
            global::A.OTWB.B(922053);

        public string _TableName =>
            global::A.OTWB.B(922078);

        public string _SelectSQL =>
            global::A.OTWB.B(922107);

        /// <summary>
        /// Returns null without a lookup when ChatBotClientFK is below 1. Otherwise it appends the
        /// key to the filter (key 7 appends "7") and caches the first row that DTO.ChatBotClient_X
        /// returns.
        /// </summary>
        [InverseProperty("ChatBotIntroChatBotClientFKs"), ForeignKey("ChatBotClientFK")]
        public virtual ChatBotClient ChatBotClientChatBotClientFK =>
            ((this.ChatBotClientFK >= 1) ? (this.chatBotClient ?? (this.chatBotClient = DTO.ChatBotClient_X(global::A.OTWB.B(921865) + this.ChatBotClientFK.ToString()).FirstOrDefault())) : null);

        /// <summary>
        /// Callers can set this value but not read it, because the getter is private.
        /// </summary>
        public static string SysDataSP
        {
            private get => 
                sysDataSP;
            set => 
                sysDataSP = value;
        }

        /// <summary>
        /// Joins SysDataSP, the user entry and session IDs read from the session, the search text
        /// passed through Utils.valNull, and the page values. With pageNo 2 and pageSize 25, the
        /// string ends with "2", a piece, then "25". InvariantCulture keeps the thread culture from
        /// changing the numbers.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => 
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Uses the same prefix as ALL. The four Row* methods differ only in the piece placed
        /// before id, so a change to the shared prefix must be made in all five methods.
        /// </summary>
        public static string RowFirst(int id, string search = "") => 
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => 
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => 
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => 
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        /// <summary>
        /// Values below 1 mean there is no parent, both for the lazy lookup and for the string
        /// builders.
        /// </summary>
        public int ChatBotClientFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string MessageText { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
