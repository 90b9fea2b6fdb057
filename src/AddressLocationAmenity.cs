/*
 * Maps one row of dbo.tbAddressLocationAmenity, which links an address location to an amenity with
 * capacity, owner, install and removal dates, billing and audit fields. The static methods build
 * command text from the SysDataSP procedure name and the current session's user id and session id,
 * so SysDataSP must be set before they are used. The instance methods render the row as JSON-like
 * text and can expand each parent through lazily loaded navigation properties. Those properties
 * query DTO on first read and then keep the row in private fields. Child maintenance rows are
 * fetched on request through DTO.AddressLocationAmenityMtce_X.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.SqlServer;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table(@"tbAddressLocationAmenity", Schema = "dbo")]
    public partial class AddressLocationAmenity
    {
        public AddressLocationAmenity()
        {
        }

        /// <summary>
        /// Starts empty and can be read only inside this class. Until a caller assigns a procedure
        /// name, the command text built below begins with nothing.
        /// </summary>
        private static string _SysDataSP = "";
        /// <summary>Setting for AddressLocationAmenity on SQL Server</summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName { get { return "AddressLocationAmenity"; } } /* Model Name */
        public string _TableName { get { return "tbAddressLocationAmenity"; } } /* Table Name */
        public string _SelectSQL { get { return "dbo.(EntryID,AddressLocationFK,AmenityFK,Capacity,OwnedBy,DateInstalledSys,DateInstalled,DateRemovedSys,DateRemoved,BillDetailsFK,Notes,SerialNo,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef)"; } } /* Complete Select with Table */

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The parts are joined in a fixed order: procedure name, the session user id after
            // @EntryID, the session id after @SessionID, then Utils.valNull(search), pageNo and
            // pageSize in the invariant culture. Both session values are read at call time, so the
            // text differs for each user and session.
            return "" + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + "" + Utils.valNull(search) + "" + pageNo.ToString(CultureInfo.InvariantCulture) + "" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL, with the id appended after the search value in place of
            // the paging numbers.
            return "" + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "" + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "" + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "" + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        /* Process Methods */
        public override string ToString()
        {
            // Removes only the opening brace-quote pair, the quote before each colon and the
            // closing braces. Example: {"EntryID":7,"AmenityFK":3, becomes EntryID:7,"AmenityFK:3,
            // and quotes around string values such as Notes stay.
            return ToStringUrlParameters(false).Replace("{\"", "").Replace("\":", ":").Replace("}", "");
        }

        /* Select Methods */
        public string ToStringJson(bool withParents = true)
        {
            // Collapses the key punctuation and then removes every double quote, so the result
            // keeps braces, including those around nested parents, but has no quotes. withParents
            // defaults to true here, so each set parent key triggers its lazy lookup.
            return ToStringUrlParameters(withParents).Replace("{\"", "").Replace("\":", ":").Replace("\",\"", ",").Replace("{\"", "").Replace("\"", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds a brace-wrapped, JSON-like string of the row. EntryID, AddressLocationFK,
            // AmenityFK and OwnedBy are left out when below 1, and BillDetailsFK when null. With
            // withParents, each present key is replaced by the parent's own output nested in
            // braces; this reads the lazy properties, so every set key must resolve to a row.
            // DateInstalled is written quoted under DateInstalledSys and DateRemoved unquoted
            // under DateRemovedSys, and dates and numbers use the current culture's ToString.
            return "{" + "" + (EntryID >= 1 ? "\"EntryID\":" + EntryID.ToString() + "," : "") + (AddressLocationFK < 1 ? "" : (withParents ? "\"AddressLocationFK\":{" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}," : "\"AddressLocationFK\":" + AddressLocationFK.ToString() + ",")) + (AmenityFK < 1 ? "" : (withParents ? "\"AmenityFK\":{" + AmenityAmenityFK.ToStringUrlParameters(withParents) + "}," : "\"AmenityFK\":" + AmenityFK.ToString() + ",")) + (Capacity == null ? "\"Capacity\":null," : "\"Capacity\":" + Capacity.ToString() + ",") + (OwnedBy < 1 ? "" : (withParents ? "\"OwnedBy\":{" + CustomerOwnedBy.ToStringUrlParameters(withParents) + "}," : "\"OwnedBy\":" + OwnedBy.ToString() + ",")) + "\"DateInstalledSys\":" + "\"" + DateInstalled.ToString() + "\"," + (DateRemoved == null ? "\"DateRemovedSys\":null," : "\"DateRemovedSys\":" + DateRemoved.ToString() + ",") + (BillDetailsFK == null ? "" : (withParents ? "\"BillDetailsFK\":{" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}," : "\"BillDetailsFK\":" + BillDetailsFK.ToString() + ",")) + (String.IsNullOrEmpty(Notes) ? "\"Notes\":null," : "\"Notes\":\"" + Notes + "\",") + (String.IsNullOrEmpty(SerialNo) ? "\"SerialNo\":null," : "\"SerialNo\":\"" + SerialNo + "\",") + (CreatedBy == null ? "\"CreatedBy\":null," : "\"CreatedBy\":" + CreatedBy.ToString() + ",") + (CreatedOn == null ? "\"CreatedOn\":null," : "\"CreatedOn\":" + CreatedOn.ToString() + ",") + (UpdatedBy == null ? "\"UpdatedBy\":null," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",") + (UpdatedOn == null ? "\"UpdatedOn\":null," : "\"UpdatedOn\":" + UpdatedOn.ToString() + ",") + "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," + "\"SysRowVersion\":" + SysRowVersion.ToString() + "," + (String.IsNullOrEmpty(SysRef) ? "\"SysRef\":null" : "\"SysRef\":\"" + SysRef + "\"") + "" + "}";
        }
        public string ToStringUrl()
        {
            // Drops all braces and double quotes, which leaves comma-separated key:value pairs
            // such as EntryID:7,AddressLocationFK:3,...
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        /* Relational Data AddressLocationAmenityMtce Methods */

        /// <summary>Child Collection for AddressLocationAmenityAddressLocationFK</summary>
        public virtual async Task<ICollection<AddressLocationAmenityMtce>> AddressLocationAmenityMtceAddressLocationAmenityFKs(string sqlFilter = "")
        {
            // The filter text is the static
            // AddressLocationAmenityMtce.ByAddressLocationAmenityAddressLocationFK, then this
            // EntryID, then sqlFilter. That static is an int?, so while it is unset it adds
            // nothing and the text starts with the EntryID digits.
            return DTO.AddressLocationAmenityMtce_X(AddressLocationAmenityMtce.ByAddressLocationAmenityAddressLocationFK + EntryID.ToString() + sqlFilter);
        }

        /* Relational Data Methods */
        /// <summary>Returns Parent AddressLocationAddressLocationFK from AddressLocationFK</summary>
        [ForeignKey("AddressLocationFK"), InverseProperty("AddressLocationAmenityAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            // Returns null while AddressLocationFK is below 1; otherwise the first row DTO returns
            // is cached in the field below. A lookup that finds no row leaves the field null, so
            // every later read queries again. A cached parent is kept even if AddressLocationFK is
            // changed afterwards.
            get { return AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X(AddressLocation.ByEntryID + AddressLocationFK.ToString()).FirstOrDefault()); }
        }
        private AddressLocation _AddressLocationAddressLocationFK;

        /// <summary>Returns Parent AmenityAmenityFK from AmenityFK</summary>
        [ForeignKey("AmenityFK"), InverseProperty("AddressLocationAmenityAmenityFKs")]
        public virtual Amenity AmenityAmenityFK
        {
            // Uses the same load-once pattern, keyed on AmenityFK.
            get { return AmenityFK < 1 ? null : _AmenityAmenityFK ?? (_AmenityAmenityFK = DTO.Amenity_X(ErpWeb.Services.Models.Amenity.ByEntryID + AmenityFK.ToString()).FirstOrDefault()); }
        }
        private Amenity _AmenityAmenityFK;

        /// <summary>Returns Parent CustomerOwnedBy from OwnedBy</summary>
        [ForeignKey("OwnedBy"), InverseProperty("AddressLocationAmenityOwnedBys")]
        public virtual Customer CustomerOwnedBy
        {
            get { return OwnedBy < 1 ? null : _CustomerOwnedBy ?? (_CustomerOwnedBy = DTO.Customer_X(Customer.ByEntryID + OwnedBy.ToString()).FirstOrDefault()); }
        }
        private Customer _CustomerOwnedBy;

        /// <summary>Returns Parent BillDetailsBillDetailsFK from BillDetailsFK</summary>
        [ForeignKey("BillDetailsFK"), InverseProperty("AddressLocationAmenityBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            // BillDetailsFK is nullable, so the guard tests for null rather than for a value below
            // 1, and a value of 0 is still looked up.
            get { return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X(BillDetails.ByEntryID + BillDetailsFK.ToString()).FirstOrDefault()); }
        }
        private BillDetails _BillDetailsBillDetailsFK;


        public int? AddressFK { get; set; }
        /// <summary>
        /// The required keys default to 0, which the string methods and the parent properties treat
        /// as absent.
        /// </summary>
        public int AddressLocationFK { get; set; }
        public int AmenityFK { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? Capacity { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateInstalled { get; set; }
        public DateTime? DateRemoved { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int OwnedBy { get; set; }
        public string SerialNo { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

}
