/*
 * Maps one table row that records a quantity returned against a spare-part transaction, with audit
 * fields and optional links to a return location and a payment. The three navigation properties
 * load their parent records lazily through DTO lookups and keep the result in private fields.
 * ToStringUrlParameters builds one string from every field, and can nest each parent's own string
 * in place of its key. ToString, ToStringJson and ToStringUrl all derive from it by chained
 * replacements. The static methods build strings from the shared SysDataSP value, session values,
 * search text, and paging or id arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbSparepartTransCancellation", Schema = "dbo")]
    public class SparepartTransCancellation
    {
        /// <summary>
        /// These are set on the first read of the matching navigation property. Changing a key
        /// afterwards does not clear them, so they keep the record fetched for the earlier key.
        /// </summary>
        private SparepartTrans _sparepartTrans;
        private AddressLocation _addressLocationReturnedTo;
        private IcePayment _icePayment;

        public SparepartTransCancellation()
        {
        }

        /// <summary>
        /// A value below 1 makes ToStringUrlParameters emit a fixed fragment instead of the number.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 omits this field from ToStringUrlParameters, and the navigation property
        /// then returns null without a lookup.
        /// </summary>
        public int SparepartTransFK { get; set; }

        public int QuantityReturned { get; set; }

        public DateTime ReturnedDate { get; set; }

        /// <summary>
        /// When null, the field is left out of ToStringUrlParameters and AddressLocationReturnedTo
        /// returns null.
        /// </summary>
        public int? ReturnedTo { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public int? IcePaymentFK { get; set; }

        public string _ModelName
        {
            get { return A.OTWB.B(1284988); }
        }

        public string _TableName
        {
            get { return A.OTWB.B(1285041); }
        }

        public string _SelectSQL
        {
            get { return A.OTWB.B(1285098); }
        }

        public override string ToString()
        {
            // Uses the output without parents. Each Replace works on the previous result, so the
            // order of the three steps matters. The last step deletes every occurrence of its
            // fragment.
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent records are nested recursively before
            // the five replacements run.
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds a fragment. For example, EntryID 0 adds B(15109), while EntryID 7
            // adds B(15084), then "7", then B(6461). Dates and IsDeleted are concatenated with
            // their default ToString, so dates follow the current culture. With withParents, every
            // set key must resolve to a row; otherwise the nested call is made on null and throws
            // NullReferenceException.
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461)) + (SparepartTransFK < 1 ? "" : withParents ? A.OTWB.B(1281654) + SparepartTransSparepartTransFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1281611) + SparepartTransFK + A.OTWB.B(6461)) + (QuantityReturned < 1 ? A.OTWB.B(1285236) : A.OTWB.B(1285193) + QuantityReturned + A.OTWB.B(6461)) + A.OTWB.B(1285281) + ReturnedDate + A.OTWB.B(6461) + (ReturnedTo == null ? "" : withParents ? A.OTWB.B(1285347) + AddressLocationReturnedTo.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1285316) + ReturnedTo + A.OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461)) + (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461)) + (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461)) + (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted + A.OTWB.B(16137) + SysRowVersion + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + (IcePaymentFK == null ? "" : withParents ? A.OTWB.B(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(212665) + IcePaymentFK + A.OTWB.B(6461)) + A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            // Removes three fragments entirely rather than replacing them.
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        [ForeignKey("SparepartTransFK")]
        [InverseProperty("SparepartTransCancellationSparepartTransFKs")]
        public virtual SparepartTrans SparepartTransSparepartTransFK
        {
            // No lookup runs when the key is below 1. If the lookup finds no row, FirstOrDefault
            // stores null, so the ?? repeats the query on every later read.
            get { return SparepartTransFK >= 1 ? _sparepartTrans ?? (_sparepartTrans = DTO.SparepartTrans_X(A.OTWB.B(1281823) + SparepartTransFK).FirstOrDefault()) : null; }
        }

        [ForeignKey("ReturnedTo")]
        [InverseProperty("SparepartTransCancellationReturnedTos")]
        public virtual AddressLocation AddressLocationReturnedTo
        {
            // Same caching as above, keyed on HasValue. A missing row is re-queried on each
            // access.
            get { return ReturnedTo.HasValue ? _addressLocationReturnedTo ?? (_addressLocationReturnedTo = DTO.AddressLocation_X(A.OTWB.B(243587) + ReturnedTo).FirstOrDefault()) : null; }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("SparepartTransCancellationIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            // Same lazy pattern, so a missing payment row is looked up again on each read.
            get { return IcePaymentFK.HasValue ? _icePayment ?? (_icePayment = DTO.IcePayment_X(A.OTWB.B(190235) + IcePaymentFK).FirstOrDefault()) : null; }
        }

        /// <summary>
        /// This is static, so setting it changes the first segment for every instance and every
        /// static builder. The private getter keeps reads inside this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = A.OTWB.B(1285378);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize use InvariantCulture, so they produce plain digits whatever the
            // session culture. For example, page 2 of size 25 appends "2" and "25" after their
            // fragments.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four row builders share the same prefix as ALL. They differ only in the fragment
            // placed before the invariant-formatted id.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Like RowPrevious, this passes the search text through valNull, so the same filter
            // applies when stepping between rows.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
