/*
 * Maps one record of the dbo.tbChatBota table and renders it as text: ToStringUrlParameters joins
 * every field into one string, and ToString, ToStringJson and ToStringUrl rework that string with
 * Replace chains. The two navigation properties fetch their parent records through DTO on first
 * read and cache them, and ToStringUrlParameters reads them when asked to nest parents. The static
 * ALL and Row* methods, and ChatBota_Search.Search, build command strings that start with
 * SysDataSP, then the current session's user and session values, then paging, row or filter
 * arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbChatBota", Schema = "dbo")]
    public class ChatBota
    {
        public ChatBota() { }

        public int EntryID { get; set; }
        public int ChatBotSessionFK { get; set; }
        public int? ChatBotqFK { get; set; }
        public string ChoiceLetter { get; set; }
        public string Notes { get; set; }
        public int? Eid { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches for the two navigation properties; each stays null until a lookup finds a record,
        /// so a lookup that finds nothing is repeated on the next read.
        /// </summary>
        private ChatBotSession _ChatBotSessionChatBotSessionFK;
        private ChatBotq _ChatBotqChatBotqFK;

        public string _ModelName => A.OTWB.B(914128);
        public string _TableName => A.OTWB.B(914145);
        public string _SelectSQL => A.OTWB.B(914166);

        /// <summary>
        /// Static, so one assignment changes the name used by ALL and every Row* call for the whole
        /// process; the private getter keeps reads inside this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = A.OTWB.B(914647);


        public override string ToString()
        {
            // Uses the no-parent form, so it never triggers a parent lookup; the three Replace
            // calls run in order, each on the previous call's result.
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Unlike the other text forms this defaults to withParents true, so each parent's own text
        /// is nested in and the parents are loaded through the navigation properties.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, such as 0 on a new record, takes a separate fragment; a
            // ChatBotSessionFK below 1 adds nothing, yet ChatBotqFK is tested only for HasValue,
            // so 0 is still written. The dates go through plain ToString and so follow the current
            // thread culture, IsDeleted is concatenated as True or False, and SysRowVersion is
            // always written.
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                   (ChatBotSessionFK < 1 ? "" : (!withParents ? A.OTWB.B(914225) + ChatBotSessionFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(914268) + ChatBotSessionChatBotSessionFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) + (!ChatBotqFK.HasValue ? "" : (withParents ? A.OTWB.B(914342) + ChatBotqChatBotqFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(914311) + ChatBotqFK.ToString() + A.OTWB.B(6461))) + (string.IsNullOrEmpty(ChoiceLetter) ? A.OTWB.B(914408) : A.OTWB.B(914373) + ChoiceLetter + A.OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (!Eid.HasValue ? A.OTWB.B(299575) : A.OTWB.B(299558) + Eid.ToString() + A.OTWB.B(6461)) +
                   (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + A.OTWB.B(16224);
        }
        public string ToStringUrl()
        {
            // Removes three fragments from the no-parent form, so like ToString it never loads a
            // parent.
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        [InverseProperty("ChatBotaChatBotSessionFKs")]
        [ForeignKey("ChatBotSessionFK")]
        public virtual ChatBotSession ChatBotSessionChatBotSessionFK
        {
            // A key below 1 counts as no parent and returns null without a lookup.
            get { if (ChatBotSessionFK < 1) return null;
                // The query string is a fixed prefix plus the key, and only the first matching row
                // is kept.
                return _ChatBotSessionChatBotSessionFK ?? (_ChatBotSessionChatBotSessionFK = DTO.ChatBotSession_X(A.OTWB.B(914445) + ChatBotSessionFK.ToString()).FirstOrDefault()); }
        }
        [InverseProperty("ChatBotaChatBotqFKs")]
        [ForeignKey("ChatBotqFK")]
        public virtual ChatBotq ChatBotqChatBotqFK
        {
            get
            {
                // Only a null key skips the lookup; a key of 0 is still queried, unlike the
                // session key above.
                if (ChatBotqFK == null) return null;
                return _ChatBotqChatBotqFK ?? (_ChatBotqChatBotqFK = DTO.ChatBotq_X(A.OTWB.B(914552) + ChatBotqFK.ToString()).FirstOrDefault());
            }
        }



		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// search passes through Utils.valNull before being appended, while pageNo and pageSize
			// are formatted with the invariant culture so the digits do not depend on the thread
			// culture; with the defaults the string ends with page 1 and size 25.
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL and differ only
        /// in the fragment placed before id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

	}


	/// <summary>
	/// Keeps model binding from filling SysDataSP out of the request, so a posted form cannot
	/// choose the name placed at the front of the command.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ChatBota_Search
	{
		#region Properties
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ChatBotSessionFK_1 { get; set; }
		public int? ChatBotSessionFK_2 { get; set; }
		public int? ChatBotqFK_1 { get; set; }
		public int? ChatBotqFK_2 { get; set; }
		public string ChoiceLetter_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? Eid_1 { get; set; }
		public int? Eid_2 { get; set; }
		public string SysRef_1 { get; set; }


		public ChatBota_Search() { }
		/// <summary>
		/// An instance property here, so each search object carries its own name, separate from the
		/// static ChatBota.SysDataSP.
		/// </summary>
		public string SysDataSP { private get; set; } = A.OTWB.B(914647);

		public string Search()
		{

			// Each criterion adds its fragment only when it is non-null, so an all-null search
			// yields just the name and the session values. Numeric values go to valNull with true
			// and text values with false; an empty ChoiceLetter_1 or Notes_1 is not null and is
			// still appended.
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (ChatBotSessionFK_1 == null ? "" : A.OTWB.B(914676) + ErpWeb.Services.MyCode.Utils.valNull(ChatBotSessionFK_1.ToString(), true)) + (ChatBotSessionFK_2 == null ? "" : A.OTWB.B(914725) + ErpWeb.Services.MyCode.Utils.valNull(ChatBotSessionFK_2.ToString(), true)) + (ChatBotqFK_1 == null ? "" : A.OTWB.B(914774) + ErpWeb.Services.MyCode.Utils.valNull(ChatBotqFK_1.ToString(), true)) + (ChatBotqFK_2 == null ? "" : A.OTWB.B(914811) + ErpWeb.Services.MyCode.Utils.valNull(ChatBotqFK_2.ToString(), true)) + (ChoiceLetter_1 == null ? "" : A.OTWB.B(914848) + ErpWeb.Services.MyCode.Utils.valNull(ChoiceLetter_1, false)) + (Notes_1 == null ? "" : A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (Eid_1 == null ? "" : A.OTWB.B(301108) + ErpWeb.Services.MyCode.Utils.valNull(Eid_1.ToString(), true)) + (Eid_2 == null ? "" : A.OTWB.B(301131) + ErpWeb.Services.MyCode.Utils.valNull(Eid_2.ToString(), true));
		}
		#endregion
	}
}
