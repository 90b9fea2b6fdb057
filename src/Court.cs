/*
 * Court entity mapped to dbo.tbCourt, with lazy navigation properties that fetch its corporate
 * owner and address through DTO lookups and keep them in private fields, plus static helpers that
 * build paged and row-by-row command strings. ToString, ToStringJson and ToStringUrl all run fixed
 * replacements over the output of ToStringUrlParameters, so a change to its fragments changes all
 * three. The static builders read the static SysDataSP and the current user and session ids, so
 * SysDataSP must be set before they are called.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

// ReSharper disable InconsistentNaming
namespace ErpWeb.Services.Models
{
	[Table("tbCourt", Schema= "dbo")]
	public partial class Court
	{
	    public string _ModelName => OTWB.B(360419);

	    public string _TableName => OTWB.B(360430);

	    public string _SelectSQL => OTWB.B(360445);

	    #region Fields
		private Corporate _corporate;
		private AddressLocation _addressLocation;
		private static string _sql = OTWB.B(360498);
		#endregion Fields

		
		#region Methods
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        /// <summary>
        /// withParents defaults to true here, unlike ToStringUrlParameters, so the JSON form embeds
        /// the serialized Corporate and AddressLocation and triggers their lazy lookups.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 writes a placeholder fragment instead of the id. A parent is
            // emitted only when its key is set: CorporateFK from 1 upward, AddressLocationFK
            // whenever it has a value. With withParents true, the parent's own
            // ToStringUrlParameters is nested inside the output and receives the flag, so nesting
            // continues up the chain. Null audit fields fall back to fixed fragments, while
            // IsDeleted and SysRowVersion are always written.
            return OTWB.B(8419)
                   + (EntryID >= 1 ? OTWB.B(15084) + EntryID + OTWB.B(6461) : OTWB.B(15109))
                   + (CorporateFK < 1 ? "" : withParents ? OTWB.B(340328) + CorporateCorporateFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(340295) + CorporateFK + OTWB.B(6461))
                   + (!AddressLocationFK.HasValue ? "" : withParents ? OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(243497) + AddressLocationFK + OTWB.B(6461))
                   + (CreatedBy.HasValue ? OTWB.B(15868) + CreatedBy + OTWB.B(6461) : OTWB.B(15897))
                   + (CreatedOn.HasValue ? OTWB.B(15928) + CreatedOn + OTWB.B(6461) : OTWB.B(15957))
                   + (UpdatedBy.HasValue ? OTWB.B(15988) + UpdatedBy + OTWB.B(6461) : OTWB.B(16017))
                   + (UpdatedOn.HasValue ? OTWB.B(16048) + UpdatedOn + OTWB.B(6461) : OTWB.B(16077))
                   + OTWB.B(16108) + IsDeleted
                   + OTWB.B(16137) + SysRowVersion + OTWB.B(6461)
                   + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
                   + OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            // Strips the fragments that ToStringUrlParameters writes first and last, plus every
            // copy of the fragment that closes each field.
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

	    public virtual async Task<ICollection<LegalProceeding>> LegalProceedingCourtFKs(string sqlFilter = "")
	    {
	        // The filter prefix, EntryID and sqlFilter are joined with no separator, so any
	        // separator must come from sqlFilter itself.
	        return DTO.LegalProceeding_X(string.Concat(OTWB.B(340452), EntryID.ToString(), sqlFilter));
	    }
	    #endregion Methods


        #region Properties
        [ForeignKey("CorporateFK")]
        [InverseProperty("CourtCorporateFKs")]
	    public virtual Corporate CorporateCorporateFK

	    {
	        // The first match is cached. If the lookup finds nothing, the cache stays null and the
	        // next access queries again. Changing CorporateFK after a load leaves the cached value
	        // in place.
	        get { return CorporateFK >= 1 ? _corporate ?? (_corporate = (DTO.Corporate_X(OTWB.B(319293) + CorporateFK)).FirstOrDefault()) : null; }
	    }
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("CourtAddressLocationFKs")]
	    public virtual AddressLocation AddressLocationAddressLocationFK

	    {
	        // Same pattern, keyed on HasValue, so AddressLocationFK = 0 still issues a lookup,
	        // unlike the CorporateFK >= 1 test.
	        get { return AddressLocationFK.HasValue ? _addressLocation ?? (_addressLocation = (DTO.AddressLocation_X(OTWB.B(243587) + AddressLocationFK)).FirstOrDefault()) : null; }
	    }
        #endregion Properties


        #region Static

        /// <summary>
        /// The numbers are formatted with the invariant culture, so they carry no culture-specific
        /// formatting. The defaults request page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16452) +
                   pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the fragment placed before the
        /// id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16506) +
                   id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16535) +
                   id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16562) +
                   id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(16427) + search.valNull() + OTWB.B(16597) +
                   id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Static
	    public int? AddressLocationFK { get; set; }
	    public int CorporateFK { get; set; }
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public int EntryID { get; set; }
	    public bool IsDeleted { get; set; }
	    /// <summary>
	    /// Static, so one value is shared by every Court and by the static builders.
	    /// </summary>
	    public static string SysDataSP { get; set; }
	    public string SysRef { get; set; }
	    public long SysRowVersion { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	}
}
// ReSharper restore InconsistentNaming
