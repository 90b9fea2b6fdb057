/*
 * Maps the dbo.tbAddressLocationValuation table to an entity and gives it text forms and command
 * builders. ToStringUrlParameters is the core: it walks the fields in a fixed order and, for each,
 * writes either a fixed piece or a piece followed by the value. ToString, ToStringJson and
 * ToStringUrl each post-process that output with Replace calls. The parent AddressLocation is read
 * lazily, cached in a private field, and may be nested in by recursion. The static builders share
 * one layout of session user ID, session ID, search text and a trailing number, and differ only in
 * the piece before that number.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressLocationValuation", Schema = "dbo")]
    public partial class AddressLocationValuation
    {
        /// <summary>
        /// Cache for the parent row, filled on the first read of AddressLocationAddressLocationFK
        /// that finds one. Nothing here clears it, so it keeps the row it first found even if
        /// AddressLocationFK later changes.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;
        /// <summary>
        /// Static and private, so every builder below uses the same procedure name and callers
        /// cannot replace it, unlike the search criteria classes.
        /// </summary>
        private static string SysDataSP = global::A.OTWB.B(246616);

        /// <summary>
        /// Expression-bodied, so each read calls A.OTWB.B again instead of storing the result; the
        /// same holds for the two properties below.
        /// </summary>
        public string _ModelName => global::A.OTWB.B(245771);
        public string _TableName => global::A.OTWB.B(245820);
        public string _SelectSQL => global::A.OTWB.B(245873);
    
        //simple dressing methods
        public override String ToString()
        {
            // Starts from the parent-free form and swaps two pieces, then deletes every occurrence
            // of the piece that ToStringUrlParameters appends after each value.
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so the parent's own text is nested in and may
            // trigger its lookup. The first two replacements match ToString, but here the
            // after-value piece is kept and three other pieces are swapped instead.
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When EntryID or ValuationYear is below 1, or a nullable field is null, the field is
            // written as a fixed piece in place of its value; an AddressLocationFK below 1 adds
            // nothing at all. An empty SysRef counts as null. IsDeleted and SysRowVersion are
            // always written. For example, EntryID 0 gives B(15109) alone, while EntryID 12 gives
            // B(15084), then "12", then B(6461). Decimals and dates use the current culture's
            // ToString.
            return
                global::A.OTWB.B(8419)
                   + ((EntryID < 1) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))
                   + ((AddressLocationFK < 1) ? "" : ((withParents) ? global::A.OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(243497) + AddressLocationFK.ToString() + global::A.OTWB.B(6461)))
                   + ((ValuationYear < 1) ? global::A.OTWB.B(246001) : global::A.OTWB.B(245964) + ValuationYear.ToString() + global::A.OTWB.B(6461))
                   + ((AvgLandRentPerSquareMeter == null) ? global::A.OTWB.B(246101) : global::A.OTWB.B(246040) + AvgLandRentPerSquareMeter.ToString() + global::A.OTWB.B(6461))
                   + ((AvgLandSalesPricePerSquareMeter == null) ? global::A.OTWB.B(246237) : global::A.OTWB.B(246164) + AvgLandSalesPricePerSquareMeter.ToString() + global::A.OTWB.B(6461))
                   + ((AvgPropertyRentPerSquareMeter == null) ? global::A.OTWB.B(246381) : global::A.OTWB.B(246312) + AvgPropertyRentPerSquareMeter.ToString() + global::A.OTWB.B(6461))
                   + ((AvgPropertySalesPricePerSquareMeter == null) ? global::A.OTWB.B(246533) : global::A.OTWB.B(246452) + AvgPropertySalesPricePerSquareMeter.ToString() + global::A.OTWB.B(6461))
                   + ((CreatedBy == null) ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))
                   + ((CreatedOn == null) ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))
                   + ((UpdatedBy == null) ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))
                   + ((UpdatedOn == null) ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))
                   + (global::A.OTWB.B(16108))
                   + IsDeleted.ToString()
                   + (global::A.OTWB.B(16137))
                   + SysRowVersion.ToString()
                   + global::A.OTWB.B(6461)
                   + ((string.IsNullOrEmpty(SysRef)) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))
                   + global::A.OTWB.B(16224);                
        }
        /// <summary>
        /// Strips the opening piece, the closing piece and the after-value piece from the
        /// parent-free form.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        //dropdown helpers
        [InverseProperty("AddressLocationValuationAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK => (AddressLocationFK < 1) ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X(global::A.OTWB.B(243587) + AddressLocationFK.ToString()).FirstOrDefault());

        //data helpers
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session values are written as returned, with B(1525) as the second GetSessionValue
            // argument, and search goes through valNull. The numbers use the invariant culture, so
            // their digits and sign do not depend on the current culture: pageNo 2 and pageSize 25
            // end the text as B(16452), "2", B(16477), "25".
            return
                global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373)
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
                + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427)
                + Utils.valNull(search) + global::A.OTWB.B(16452)
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477)
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same layout as ALL up to the search text, but only one number follows. The four row
        /// builders differ only in the piece written between the search text and id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373)
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
                + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427)
                + Utils.valNull(search)  + global::A.OTWB.B(16506)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in using B(16535) before id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return 
                global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373)
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
                + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427)              
                + Utils.valNull(search) + global::A.OTWB.B(16535)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in using B(16562) before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return 
                global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373)
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
                + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427)               
                + Utils.valNull(search) + global::A.OTWB.B(16562)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in using B(16597) before id.
        /// </summary>
        public static string RowNext(int id, String search = "")
        {
            return
                global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373)
                + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392)
                + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427)              
                + Utils.valNull(search) + global::A.OTWB.B(16597)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
