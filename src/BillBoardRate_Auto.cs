/*
 * Maps a billboard rate row, turns it into query-string text, loads its parent rows on demand and
 * fetches the bookings that point to it. ToStringUrlParameters does all the formatting, and
 * ToString, ToStringJson and ToStringUrl only rewrite its output. With withParents set, it calls
 * each parent's own ToStringUrlParameters, which reads the lazy parent properties below. Those
 * properties share per-instance cache fields, so a found parent is queried once, while the booking
 * relation queries again on every call.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bill Board Rates at specific timeframes
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbBillBoardRate", Schema = "dbo")]
    public partial class BillBoardRate
    {
        /// <summary>
        /// Cache for BillBoardSizeBillBoardSizeFK, null until a lookup finds a row; the four fields
        /// below follow the same pattern for their parents.
        /// </summary>
        private BillBoardSize _BillBoardSize;
        private LocationType _LocationType;
        private ContentType _ContentType;
        private BillType _BillType;
        private Currency _Currency;
        private static string _SearchSQL = @"Select * from [erp].[Search_BillBoardRate]";
        /// <summary>
        /// Used by the front-end system to hold the model-name that corresponds with the server data.
        /// </summary>
        public string _ModelName { get { return @"BillBoardRate"; } }
        /// <summary>
        /// Used by the front-end system to hold the table-name that corresponds with the server data.
        /// </summary>
        public string _TableName { get { return @"tbBillBoardRate"; } }
        /// <summary>
        /// Used by the front-end system to hold the select statement that corresponds with the server data.
        /// </summary>
        public string _SelectSQL { get { return @"Select * from [erp].[Select_BillBoardRate]("; } }
        #region System-Functions
        /// <summary>
        /// Called explicitly or implicitly when converting to string
        /// </summary>
        public override string ToString()
        {
            // Order matters: any literal AND already in the text becomes AndUnicode_0025 first, so
            // after & turns into AND every AND marks a separator, e.g. ?EntryID=5&IsDeleted=False&
            // becomes ?EntryID=5ANDIsDeleted=FalseAND. Single quotes are dropped, and parents are
            // not nested because withParents defaults to false.
            return ToStringUrlParameters().Replace("AND", "AndUnicode_0025").Replace("&", "AND").Replace("'", "");
        }
        /// <summary>
        /// Converts the current record into a string escaped for use inside JSON
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Same AND and & rewriting as ToString, then double quotes, tabs and CRLF pairs are
            // backslash-escaped; withParents defaults to true here, so every set parent is loaded
            // and nested, which can run one query per parent.
            return ToStringUrlParameters(withParents).Replace("AND", "AndUnicode_0025").Replace("&", "AND").Replace("\"", "\\\"").Replace("\t", "\\t").Replace("\r\n", "\\r\\n");
        }
        /// <summary>
        /// Converts the current record into URL parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every part ends in &, and IsDeleted and SysRowVersion are always written, so the
            // result always ends with &. Non-nullable keys below 1 and nullable values without a
            // value are left out, while RateStartDate is always written, with an empty value when
            // null. With withParents a set key is replaced by the parent's own string, e.g.
            // BillBoardSize=?EntryID=3&...&, which nests a second ? and its & separators inside
            // this one.
            return "?" +
                    (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                    (BillBoardSizeFK < 1 ? "" : withParents ? "BillBoardSize=" + BillBoardSizeBillBoardSizeFK.ToStringUrlParameters(withParents) + "&" : "BillBoardSizeFK=" + BillBoardSizeFK + "&") +
                    (LocationTypeFK < 1 ? "" : withParents ? "LocationType=" + LocationTypeLocationTypeFK.ToStringUrlParameters(withParents) + "&" : "LocationTypeFK=" + LocationTypeFK + "&") +
                    (ContentTypeFK < 1 ? "" : withParents ? "ContentType=" + ContentTypeContentTypeFK.ToStringUrlParameters(withParents) + "&" : "ContentTypeFK=" + ContentTypeFK + "&") +
                    (BillTypeFK < 1 ? "" : withParents ? "BillType=" + BillTypeBillTypeFK.ToStringUrlParameters(withParents) + "&" : "BillTypeFK=" + BillTypeFK + "&") +
                    (!Duration.HasValue ? "" : "Duration=" + Duration + "&") +
                    ("RateStartDate=" + RateStartDate) + "&" +
                    (!RateEndDate.HasValue ? "" : "RateEndDate=" + RateEndDate + "&") +
                    (!RatePerDayPerUnit.HasValue ? "" : "RatePerDayPerUnit=" + RatePerDayPerUnit + "&") +
                    (!CurrencyFK.HasValue ? "" : withParents ? "Currency=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK + "&") +
                    (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                    (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                    (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                    (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                    ("IsDeleted=" + IsDeleted) + "&" +
                    ("SysRowVersion=" + SysRowVersion) + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                    "";
        }
        /// <summary>
        /// Converts the current record into a URL fragment
        /// </summary>
        public string ToStringUrl()
        {
            // Removes ? and & with nothing in their place, so parameters run together, e.g.
            // ?EntryID=5&IsDeleted=False& becomes EntryID=5IsDeleted=False.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'", "");
        }
        #endregion
        #region Relations
        /// <summary>
        /// Gets the all BillBoardBooking that correspond with the current BillBoardRateFK, 
        /// the BillBoardRateFK object contained in this BillBoardBooking object is set to this object. 
        /// </summary> <a href="#BillBoardBooking">See: BillBoardBooking</a>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<BillBoardBooking>> BillBoardBookingBillBoardRateFKs(string sqlFilter = "")
        {
            // Selects bookings by this record's EntryID, written in the same ?key=value& form that
            // ToStringUrlParameters produces.
            var r = await DTO.BillBoardBooking("?BillBoardRateFK=" + EntryID + "&");
            // Each returned booking is given this very instance as its rate parent, so the
            // bookings point back to this object.
            foreach (var d in r)
                d.BillBoardRateBillBoardRateFK = this;
            return r;
        }
        #endregion
        #region Parents
        /// <summary>
        /// Gets the containing BillBoardSize object, loaded on first access. 
        /// </summary> <a href="#billBoardsize">See: BillBoardSize</a>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillBoardRateBillBoardSizeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillBoardSizeFK")]
        public virtual BillBoardSize BillBoardSizeBillBoardSizeFK
        {
            get
            {
                // A key below 1 means no parent and returns null with no query; otherwise the
                // cached object is returned, or the first matching row is fetched and stored. If
                // no row matches, null is stored and the next read queries again; changing
                // BillBoardSizeFK after a load keeps returning the cached parent.
                return BillBoardSizeFK < 1 ? null : _BillBoardSize != null ? _BillBoardSize : (_BillBoardSize = DTO.BillBoardSize_X("SELECT * FROM tbBillBoardSize WHERE EntryID = " + BillBoardSizeFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Gets the containing LocationType object, loaded on first access. 
        /// </summary> <a href="#locationtype">See: LocationType</a>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillBoardRateLocationTypeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("LocationTypeFK")]
        public virtual LocationType LocationTypeLocationTypeFK
        {
            get
            {
                // Same rule as BillBoardSizeBillBoardSizeFK, keyed by LocationTypeFK.
                return LocationTypeFK < 1 ? null : _LocationType != null ? _LocationType : (_LocationType = DTO.LocationType_X("SELECT * FROM tbLocationType WHERE EntryID = " + LocationTypeFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Gets the containing ContentType object, loaded on first access. 
        /// </summary> <a href="#contenttype">See: ContentType</a>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillBoardRateContentTypeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ContentTypeFK")]
        public virtual ContentType ContentTypeContentTypeFK
        {
            get
            {
                // Same rule as BillBoardSizeBillBoardSizeFK, keyed by ContentTypeFK.
                return ContentTypeFK < 1 ? null : _ContentType != null ? _ContentType : (_ContentType = DTO.ContentType_X("SELECT * FROM tbContentType WHERE EntryID = " + ContentTypeFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Gets the containing BillType object, loaded on first access. 
        /// </summary> <a href="#billtype">See: BillType</a>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillBoardRateBillTypeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillTypeFK")]
        public virtual BillType BillTypeBillTypeFK
        {
            get
            {
                // Same rule as BillBoardSizeBillBoardSizeFK, keyed by BillTypeFK.
                return BillTypeFK < 1 ? null : _BillType != null ? _BillType : (_BillType = DTO.BillType_X("SELECT * FROM tbBillType WHERE EntryID = " + BillTypeFK).FirstOrDefault());
            }
        }
        /// <summary>
        /// Gets the containing Currency object, loaded on first access. 
        /// </summary> <a href="#currency">See: Currency</a>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("BillBoardRateCurrencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Unlike the other parents, the test is HasValue rather than below 1, so a
                // CurrencyFK of 0 still runs the lookup; only null skips it.
                return !CurrencyFK.HasValue ? null : _Currency != null ? _Currency : (_Currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault());
            }
        }
        #endregion
        public int BillBoardSizeFK { get; set; }
        public int BillTypeFK { get; set; }
        public int ContentTypeFK { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int? Duration { get; set; }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters; the value also selects the
        /// bookings in BillBoardBookingBillBoardRateFKs.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int LocationTypeFK { get; set; }
        public System.DateTime? RateEndDate { get; set; }
        public decimal? RatePerDayPerUnit { get; set; }
        public System.DateTime? RateStartDate { get; set; }
        /// <summary>
        /// Static, so one value is shared by every BillBoardRate and is written unquoted as the
        /// first argument of each search-function call built in the static builders.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
    }
}
