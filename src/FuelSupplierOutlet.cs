/*
 * Maps one outlet row linked to a fuel supplier and to an address location, and generates SQL text
 * around it. Both parents load lazily by EntryID and are cached per instance, so repeated reads
 * query only once after a row is found. The URL-style formatter feeds ToString, ToStringJson and
 * ToStringUrl. The static helpers build EXEC calls for paging and row navigation through the
 * shared SysDataSP procedure name.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbFuelSupplierOutlet", Schema = "dbo")]
    public class FuelSupplierOutlet
    {
        /// <summary>
        /// This field is shared by all instances, so reassigning it redirects every
        /// FuelSupplierOutlet helper to another procedure.
        /// </summary>
        static string _SysDataSP = "sppFuelSupplierOutlet";
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #region Fields
        public string _ModelName { get { return "FuelSupplierOutlet"; } }

        [Key()]
        public int EntryID { get; set; }
        public string _TableName { get { return "tbFuelSupplierOutlet"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbFuelSupplierOutlet "; } }
        public int FuelSupplierFK { get; set; }
        public int Outlet { get; set; }
        public string OutletName { get; set; }

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Cache for FuelSupplierFuelSupplierFK. It is filled on the first successful read and
        /// never cleared, even if FuelSupplierFK later changes.
        /// </summary>
        FuelSupplier _FuelSupplierFK_FuelSupplier_FuelSupplier;
        /// <summary>
        /// Cache for AddressLocationOutlet, tied to the Outlet value at the time of the first
        /// successful read.
        /// </summary>
        AddressLocation _Outlet_AddressLocationOutlet_AddressLocationOutlet;

        #endregion

        #region ToStrings, Equals & GetHashCode

        public override string ToString()
        {
            // Example: EntryID 12 gives "?FuelSupplierOutlet.EntryID=12&…", which becomes "?12…"
            // once the key is shortened, the "?entryID=" prefix is collapsed and the ampersands
            // are removed.
            return ToStringUrlParameters().Replace("FuelSupplierOutlet.EntryID=", "entryID=").Replace("?entryID=", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default, so the supplier row and the address location are
            // nested in parentheses, along with the supplier's own corporate row. The separators
            // are then swapped for commas and colons.
            return ToStringUrlParameters(withParents).Replace("FuelSupplierOutlet.EntryID=", "entryID=").Replace("?entryID=", "?").Replace("&", ",").Replace("=", ":").Replace("\"", "\"\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A key below 1 omits the matching parent segment. Otherwise withParents chooses
            // between nesting the parent's parameters, which runs its lazy lookup, and writing the
            // bare key. An empty OutletName and null audit fields write placeholders instead of
            // values.
            return
            $"?{(EntryID < 1 ? $"entryID=-1&" : $"FuelSupplierOutlet.EntryID={EntryID.ToString()}&")}" +
            $"{(FuelSupplierFK < 1 ? "" : withParents ? $"FuelSupplierFuelSupplierFK=({FuelSupplierFuelSupplierFK.ToStringUrlParameters(withParents)})" : $"FuelSupplierOutlet.FK={FuelSupplierFK.ToString()}&")}" +
            $"{(Outlet < 1 ? "" : withParents ? $"AddressLocationOutlet=({AddressLocationOutlet.ToStringUrlParameters(withParents)})" : $"Outlet={Outlet.ToString()}&")}" +
            $"{(string.IsNullOrEmpty(OutletName) ? "OutletName = `variable`" : $"OutletName = {OutletName}&")}" +
            $"{(CreatedBy == null ? "FuelSupplierOutlet.CreatedBy=`variable`" : $"FuelSupplierOutlet.CreatedBy = {CreatedBy.ToString()}&") }" +
            $"{(CreatedOn == null ? "FuelSupplierOutlet.CreatedOn=`variable`" : $"FuelSupplierOutlet.CreatedOn = {CreatedOn.ToString()}&") }" +
            $"{(UpdatedBy == null ? "FuelSupplierOutlet.UpdatedBy=`variable`": $@"FuelSupplierOutlet.UpdatedBy = {UpdatedBy.ToString()}&") }" +
            $"{(UpdatedOn == null ? "FuelSupplierOutlet.UpdatedOn=`variable`": $"FuelSupplierOutlet.UpdatedOn = {UpdatedOn.ToString()}&") }" +
            $"FuelSupplierOutlet.IsDeleted = {IsDeleted.ToString() }&" +
            $"SysRowVersion = {SysRowVersion.ToString() }&" +
            $"{(string.IsNullOrEmpty(SysRef) ? "SysRef = `variable`" : $"SysRef = {SysRef }&")}" + ""
             + "";
        }

        /// <summary>
        /// Leaves the bare id followed by the remaining fields, with the question mark, the EntryID
        /// key and all ampersands removed.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("FuelSupplierOutlet.EntryID=", "").Replace("&", ""); }


        #endregion

        #region Lookups Getters  and Setters



        [ForeignKey("FuelSupplierFK")]
        [InverseProperty("FuelSupplierOutletFuelSupplierFKs")]
        public virtual FuelSupplier FuelSupplierFuelSupplierFK
        {
            get
            {
                // A key below 1 returns null without querying. A found row is cached; a missing
                // one leaves the cache null, so the next read queries again.
                if (FuelSupplierFK < 1) { return null; }
                else
                    return _FuelSupplierFK_FuelSupplier_FuelSupplier ?? (_FuelSupplierFK_FuelSupplier_FuelSupplier = DTO.FuelSupplier_X("SELECT * FROM tbFuelSupplier WHERE EntryID=" + FuelSupplierFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("Outlet")]
        [InverseProperty("FuelSupplierOutletOutlets")]
        public virtual AddressLocation AddressLocationOutlet
        {
            get
            {
                // The same rule applies to the location: an Outlet below 1 means no lookup, and
                // only a found row is cached.
                if (Outlet < 1) { return null; }
                else
                    return _Outlet_AddressLocationOutlet_AddressLocationOutlet ?? (_Outlet_AddressLocationOutlet_AddressLocationOutlet = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + Outlet.ToString()).FirstOrDefault());
            }
        }


        #endregion



        #region Helper Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the paged list call. The page number and size are written with the invariant
            // culture and default to page 1 of 25.
            return $"EXEC {FuelSupplierOutlet.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @pageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The first, last, previous and next calls send the same session and search values and
            // differ only in the row-ID parameter that carries id.
            return $"EXEC {FuelSupplierOutlet.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @FirstRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {FuelSupplierOutlet.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @LastRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {FuelSupplierOutlet.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @PreviousRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {FuelSupplierOutlet.SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}, @Search = {MyCode.Utils.valNull(search)}, @NextRowID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endregion

    }

}
