/*
 * Maps one row of the dbo.tbNewsLetterUnsubscribe table to an object and builds the strings the
 * web layer uses to read such rows. NewsLetterUnsubscribe holds the columns and serialises them in
 * ToStringUrlParameters, whose output ToString, ToStringJson and ToStringUrl then reshape with
 * chained Replace calls. It also loads its two parent rows on demand through DTO lookups keyed by
 * the foreign-key values. The static builders ALL, RowFirst, RowLast, RowPrevious and RowNext,
 * like NewsLetterUnsubscribe_Search.Search, begin with the same prefix: a SysDataSP value followed
 * by the caller's two session values.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations.Schema;
    using MyCode;

    /// <summary>
    /// Represents database table [dbo].[tbNewsLetterUnsubscribe]
    /// </summary>    
    [Table("tbNewsLetterUnsubscribe", Schema = "dbo")]
    public class NewsLetterUnsubscribe
    {
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[EntryID]
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[CustomerEmailFK]
        /// </summary>
        public int CustomerEmailFK { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[NewsLetterFK]
        /// </summary>
        public int NewsLetterFK { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[CreatedBy]
        /// </summary>
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[CreatedOn]
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[UpdatedBy]
        /// </summary>
        public int? UpdatedBy { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[UpdatedOn]
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[IsDeleted]
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[SysRowVersion]
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Represents field [tbNewsLetterUnsubscribe].[SysRef]
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance, every thread and all five static query
        /// builders; assigning SysDataSP changes every query string built afterwards in the
        /// process.
        /// </summary>
        private static string sysDataSP = global::A.OTWB.B(200656);
        /// <summary>
        /// Stored procedure used to read records.
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the value but cannot read it
            // back; only this class's static builders consume it.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        /// <summary>
        /// Get name of table.
        /// </summary>
        public string _ModelName
        {
            // The getter is evaluated again on every access and caches nothing.
            get
            {
                return global::A.OTWB.B(200177);
            }
        }
        /// <summary>
        /// Get name of table.
        /// </summary>
        public string _TableName
        {
            get
            {
                return global::A.OTWB.B(200220);
            }
        }
        /// <summary>
        /// Get SQL for read records.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return global::A.OTWB.B(200267);
            }
        }
        /// <summary>
        /// Get JSON representation of record (without parents).
        /// </summary>
        public override string ToString()
        {
            // Passes false, so no parent lookup is triggered. The Replace calls run in sequence,
            // each on the previous result, so reordering them can change the output. The last call
            // deletes every B(6461) piece, which ToStringUrlParameters appends after each emitted
            // value.
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Get JSON representation of record (with or without parents).
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents = true, so calling it with no argument can trigger the lazy
            // parent lookups. Unlike ToString, it keeps the B(6461) pieces and applies three extra
            // substitutions after the first two.
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// Get URL parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are emitted in a fixed order. An absent value (id or FK below 1, a null
            // nullable, or a null or empty SysRef) yields a fixed piece for EntryID, the nullable
            // fields and SysRef, but nothing at all for the two FKs. IsDeleted and SysRowVersion
            // are always written. For example, EntryID 0 gives B(15109), while EntryID 42 gives
            // B(15084) + "42" + B(6461). With withParents and an FK of 1 or more, the parent's own
            // ToStringUrlParameters(true) is nested between two pieces, so the chain continues up
            // through that parent's parents. CreatedOn and UpdatedOn are formatted with the
            // current thread culture.
            return string.Concat(global::A.OTWB.B(8419),
            (EntryID < 1 ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))),
            (CustomerEmailFK < 1 ? "" : (withParents ? (global::A.OTWB.B(200393) + CustomerEmailCustomerEmailFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(200352) + CustomerEmailFK.ToString() + global::A.OTWB.B(6461)))),
            (NewsLetterFK < 1 ? "" : (withParents ? (global::A.OTWB.B(200469) + NewsLetterNewsLetterFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(200434) + NewsLetterFK.ToString() + global::A.OTWB.B(6461)))),
            (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))),
            (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))),
            (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))),
            (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))),
            global::A.OTWB.B(16108),
            IsDeleted.ToString(),
            global::A.OTWB.B(16137),
            SysRowVersion.ToString(),
            global::A.OTWB.B(6461),
            (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))),
            global::A.OTWB.B(16224)
            );
        }
        /// <summary>
        /// Get URL string
        /// </summary>
        public string ToStringUrl()
        {
            // Replace removes every occurrence of these pieces, not just the leading and trailing
            // ones, so matching text inside SysRef is stripped as well.
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(8419), "")
                .Replace(global::A.OTWB.B(16224), "")
                .Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Represents foreign key field [tbNewsLetterUnsubscribe].[CustomerEmailFK]
        /// </summary>
        [InverseProperty("NewsLetterUnsubscribeCustomerEmailFKs"), ForeignKey("CustomerEmailFK")]
        public virtual CustomerEmail CustomerEmailCustomerEmailFK
        {
            // There is no setter; the parent can only be reached through CustomerEmailFK.
            get
            {
                // An FK below 1 returns null without any lookup. Otherwise the first result is
                // cached in the backing field. If no row matches, the cache stays null, so every
                // later access queries again. Once the cache is filled, later changes to
                // CustomerEmailFK still return the earlier object.
                return CustomerEmailFK < 1 ? null :
                    _CustomerEmailCustomerEmailFK ?? (_CustomerEmailCustomerEmailFK =
                    DTO.CustomerEmail_X(global::A.OTWB.B(200504) + CustomerEmailFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for CustomerEmailCustomerEmailFK; it is set only by that getter.
        /// </summary>
        private CustomerEmail _CustomerEmailCustomerEmailFK;
        /// <summary>
        /// Represents foreign key field [tbNewsLetterUnsubscribe].[NewsLetterFK]
        /// </summary>
        [ForeignKey("NewsLetterFK"), InverseProperty("NewsLetterUnsubscribeNewsLetterFKs")]
        public virtual NewsLetter NewsLetterNewsLetterFK
        {
            get
            {
                // Follows the same rules as the CustomerEmail getter: an FK below 1 gives null,
                // the first match is cached, and a miss leaves the cache null so the next access
                // queries again.
                return NewsLetterFK < 1 ? null :
                    _NewsLetterNewsLetterFK ?? (_NewsLetterNewsLetterFK =
                    DTO.NewsLetter_X(global::A.OTWB.B(200557) + NewsLetterFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for NewsLetterNewsLetterFK; it is set only by that getter.
        /// </summary>
        private NewsLetter _NewsLetterNewsLetterFK;
        /// <summary>
        /// Get SQL string for all records (FormPaging.aspx)
        /// Security checks included.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Reads the static SysDataSP, so any earlier assignment to it applies here. The search
            // text goes through Utils.valNull. pageNo and pageSize are not range-checked, and zero
            // or negative values are passed on as they are. They are written with the invariant
            // culture so their text does not depend on the server culture; for example, page 2 of
            // 25 ends with B(16452) + "2" + B(16477) + "25".
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for first record (DetailsPaging.aspx and RowFirst.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Shares the whole prefix of ALL up to the search text and differs only in the piece
            // placed before the id. Any change to that prefix must be made in all five builders
            // and in Search.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for last record (DetailsPaging.aspx and RowLast.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except for the piece placed before the id.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for previous record (DetailsPaging.aspx and RowPrevious.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except for the piece placed before the id.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get SQL string for next record (DetailsPaging.aspx and RowNext.aspx)
        /// Security checks included.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except for the piece placed before the id.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    /// <summary>
    /// Represents search form
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NewsLetterUnsubscribe_Search
    {
        /// <summary>
        /// SearchField tbNewsLetterUnsubscribe.EntryID
        /// </summary>
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// SearchField tbNewsLetterUnsubscribe.EntryID
        /// </summary>
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// SearchField tbNewsLetterUnsubscribe.CustomerEmailFK
        /// </summary>
        public int? CustomerEmailFK_1 { get; set; }
        /// <summary>
        /// SearchField tbNewsLetterUnsubscribe.CustomerEmailFK
        /// </summary>
        public int? CustomerEmailFK_2 { get; set; }
        /// <summary>
        /// SearchField tbNewsLetterUnsubscribe.NewsLetterFK
        /// </summary>
        public int? NewsLetterFK_1 { get; set; }
        /// <summary>
        /// SearchField tbNewsLetterUnsubscribe.NewsLetterFK
        /// </summary>
        public int? NewsLetterFK_2 { get; set; }
        /// <summary>
        /// An instance field, independent of the static NewsLetterUnsubscribe.SysDataSP, so setting
        /// one never affects the other.
        /// </summary>
        private string sysDataSP = global::A.OTWB.B(200656);
        /// <summary>
        /// The class's Bind(Exclude = "SysDataSP") stops MVC model binding from filling this
        /// property from request data; it can only be set in code.
        /// </summary>
        public string SysDataSP
        {
            // Private, so only Search reads the value.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        /// <summary>
        /// Builds the filtered read string from the session prefix and whichever range bounds are
        /// set.
        /// </summary>
        public string Search()
        {
            // Each bound is appended only when it has a value, always in the order EntryID,
            // CustomerEmailFK, NewsLetterFK, each with _1 before _2. Unlike ALL, no free-text
            // search or paging is added. For example, EntryID_1 = 5 with all other bounds null
            // gives the prefix + B(16669) + valNull("5", true).
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : (global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : (global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) + (!CustomerEmailFK_1.HasValue ? "" : (global::A.OTWB.B(200711) + ErpWeb.Services.MyCode.Utils.valNull(CustomerEmailFK_1.ToString(), true))) + (!CustomerEmailFK_2.HasValue ? "" : (global::A.OTWB.B(200758) + ErpWeb.Services.MyCode.Utils.valNull(CustomerEmailFK_2.ToString(), true))) + (!NewsLetterFK_1.HasValue ? "" : (global::A.OTWB.B(200805) + ErpWeb.Services.MyCode.Utils.valNull(NewsLetterFK_1.ToString(), true))) + (!NewsLetterFK_2.HasValue ? "" : (global::A.OTWB.B(200846) + ErpWeb.Services.MyCode.Utils.valNull(NewsLetterFK_2.ToString(), true)));
        }
    }
}
