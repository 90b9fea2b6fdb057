/*
 * Maps one row of the owner table to properties and turns it into strings for display, data
 * exchange and stored-procedure queries. The three representations all start from
 * ToStringUrlParameters and differ only in the fragments they replace afterwards. The parent
 * properties fetch related records through DTO calls on first read and cache them in private
 * fields. The static query builders share one static procedure name and the same prefix of user
 * and session identifiers, then add search, paging or navigation values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{


    [Table("tbAddressLocationOwner", Schema = "dbo")]
    public partial class AddressLocationOwner
    {
        #region Fields
        public int EntryID { get; set; }
        /// <summary>
        /// A key below 1 counts as absent: the matching parent property returns null without a
        /// lookup, and ToStringUrlParameters emits nothing for it.
        /// </summary>
        public int AddressLocationFK { get; set; }
        public int CustomerFK { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Unlike the int keys, this one counts as absent only when null, so a value of 0 still
        /// triggers a lookup and a fragment.
        /// </summary>
        public int? OwnershipTitleTypeFK { get; set; }
        public string TitleDocReference { get; set; }
        public DateTime? TitleDocLastValidated { get; set; }

        /// <summary>
        /// These caches are filled on the first successful read and are not reset when the key
        /// changes, so a later key change still returns the earlier record. A lookup that finds
        /// nothing leaves the cache null, so each read queries again.
        /// </summary>
        private AddressLocation _AddressLocationFK;
        private Customer _CustomerFK;
        private OwnershipTitleType _OwnershipTitleTypeFK;

        /// <summary>
        /// Static, so setting SysDataSP redirects ALL and every Row method for all callers in the
        /// process, not just one instance.
        /// </summary>
        private static string sysDataSP = A.OTWB.B(245435);
        /// <summary>
        /// DBMS Stored procedure to query
        /// </summary>
        public static string SysDataSP { get => sysDataSP; set => sysDataSP = value; }
        #endregion


        #region Model and Limits
        public string _ModelName { get => A.OTWB.B(244849); }

        public string _TableName { get => A.OTWB.B(244890); }

        public string _SelectSQL { get => A.OTWB.B(244935); }
        #endregion


        #region  String representations
        /// <summary>
        /// Calls ToStringUrlParameters without parents, so no related records are loaded.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// withParents defaults to true here, so each parent with a key is loaded and its own
        /// string is nested inside this one, recursing through its parents in turn.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        /// <summary>
        /// Builds the shared base string in a fixed field order. Dates, including StartDate, use
        /// DateTime.ToString, which follows the current culture, while the query builders format
        /// their numbers with the invariant culture. For example, CustomerFK 0 adds nothing.
        /// CustomerFK 7 with withParents false adds a fragment, then "7", then the closing
        /// fragment. With withParents true, it nests the customer's own string instead. Empty
        /// nullable fields emit a separate fragment rather than being skipped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
                    + ( EntryID >= 1 ? (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15109) )
                    + ( AddressLocationFK < 1 ? "" :  (withParents ? A.OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(243497) + AddressLocationFK.ToString() + A.OTWB.B(6461)))
                    + ( CustomerFK < 1 ? "" :  (withParents ? A.OTWB.B(182231) + CustomerCustomerFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(182200) + CustomerFK.ToString() + A.OTWB.B(6461)))
                    + A.OTWB.B(194863) + StartDate.ToString() + A.OTWB.B(6461)
                    + ( !EndDate.HasValue ? A.OTWB.B(194917) : A.OTWB.B(194892) + EndDate.ToString() + A.OTWB.B(6461) )
                    + ( !CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461) )
                    + ( !CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461) )
                    + ( !UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461) )
                    + ( !UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461) )
                    + A.OTWB.B(16108) + IsDeleted.ToString()
                    + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461)
                    + ( string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461) )
                    + ( OwnershipTitleTypeFK == null ? "" :  (withParents ? A.OTWB.B(245069) + OwnershipTitleTypeOwnershipTitleTypeFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(245018) + OwnershipTitleTypeFK.ToString() + A.OTWB.B(6461)))
                    + ( string.IsNullOrEmpty(TitleDocReference) ? A.OTWB.B(245165) : A.OTWB.B(245120) + TitleDocReference + A.OTWB.B(6461) )
                    + ( TitleDocLastValidated == null ? A.OTWB.B(245265) : A.OTWB.B(245212) + TitleDocLastValidated.ToString() + A.OTWB.B(6461) )
                    + A.OTWB.B(16224);

        }
        
        /// <summary>
        /// Replace removes every occurrence of these fragments, including any that happen to appear
        /// inside SysRef or TitleDocReference text.
        /// </summary>
        public string ToStringUrl()
        {

            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endregion


        #region Data model relationships
        [InverseProperty("AddressLocationOwnerAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            // Returns the cached record if present. Otherwise it filters AddressLocation_X by this
            // key and keeps the first match, or null if there is none.
            get => AddressLocationFK >= 1 ? _AddressLocationFK ?? (_AddressLocationFK = DTO.AddressLocation_X(A.OTWB.B(243587) + AddressLocationFK.ToString()).FirstOrDefault()) : null ;
        }

        [ForeignKey("CustomerFK")]
        [InverseProperty("AddressLocationOwnerCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get => CustomerFK >= 1 ? _CustomerFK ?? (_CustomerFK = DTO.Customer_X(A.OTWB.B(182262) + CustomerFK.ToString()).FirstOrDefault()) : null ;
        }

        [ForeignKey("OwnershipTitleTypeFK")]
        [InverseProperty("AddressLocationOwnerOwnershipTitleTypeFKs")]
        public virtual OwnershipTitleType OwnershipTitleTypeOwnershipTitleTypeFK
        {
            // Checks HasValue rather than a minimum, so any non-null key, including zero or
            // negative, is looked up.
            get => OwnershipTitleTypeFK.HasValue ? _OwnershipTitleTypeFK ?? (_OwnershipTitleTypeFK = DTO.OwnershipTitleType_X(A.OTWB.B(245320) + OwnershipTitleTypeFK.ToString()).FirstOrDefault()) : null ;
        }
        #endregion


        #region Query select builder
        /// <summary>
        /// Generates a SQL query to select ALL AddressLocationOwners records ordered by default sorting (if Search is provided)
        /// </summary>
        /// <returns>URL query for all sorted AddressLocationOwners records</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize are passed through unchecked, so zero or negative values reach
            // the procedure as given. For example, ALL("", 2, 50) appends "2" and "50" after their
            // fragments. The search text goes through Utils.valNull.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + A.OTWB.B(16427) + Utils.valNull(search)
                      + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                      + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generates a SQL query to select based on EntryID for the first record ordered by default sorting (if Search is provided)
        /// </summary>
        /// <returns>URL query to move to the first AddressLocationOwners record</returns>
        public static string RowFirst(int id, string search = "")
        {
            // The four Row methods share this prefix and differ only in the last fragment. It
            // tells the procedure which direction to move from the given EntryID under the same
            // search.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + A.OTWB.B(16427) + Utils.valNull(search)
                      + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Generates a SQL query to select based on EntryID for the last record ordered by default sorting (if Search is provided)
        /// </summary>
        /// <returns>URL query to move to the last AddressLocationOwners record</returns>
        public static string RowLast(int id, string search = "")
        {
            // The id is the starting EntryID and is formatted with the invariant culture, so it
            // has no group separators.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + A.OTWB.B(16427) + Utils.valNull(search)
                      + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generates a SQL query to select based on EntryID for the previous record ordered by default sorting (if Search is provided)
        /// </summary>
        /// <returns>URL query to move to the previous AddressLocationOwners record</returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix as RowFirst. Only the final fragment selects the previous record
            // relative to id.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + A.OTWB.B(16427) + Utils.valNull(search)
                      + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generates a SQL query to select based on EntryID for the next record ordered by default sorting (if Search is provided)
        /// </summary>
        /// <returns>URL query to move to the next AddressLocationOwners record</returns>
        public static string RowNext(int id, string search = "")
        {
            // Same prefix as RowFirst. Only the final fragment selects the next record relative to
            // id.
            return A.OTWB.B(5722) + SysDataSP
                    + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID)
                      + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID)
                      + A.OTWB.B(16427) + Utils.valNull(search)
                      + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion


    }
}
