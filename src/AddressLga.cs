/*
 * Represents one row of dbo.tbAddressLga and builds the text strings the program passes along to
 * reach its data. The static methods combine the shared SysDataSP name with the current session's
 * user and session values into key/value strings for paging and row navigation. Instance methods
 * serialise the row's fields, optionally nesting the parent AddressState. Two loaders fetch child
 * AddressLocation and AddressWard rows, and the parent state is loaded lazily and kept in
 * _AddressState.
 */
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressLga", Schema = "dbo")]
    public partial class AddressLga
    {
        public AddressLga() { }

        /// <summary>
        /// Cache for the parent state read through AddressStateAddressStateFK; it stays null until
        /// a lookup finds a row.
        /// </summary>
        private AddressState _AddressState;

        private static string _SysDataSP = "dbBrowseAddressLga";
        /// <summary>
        /// Static, so one value is shared by every instance and caller in the process. The getter
        /// is private, so outside code can replace the name but only this class reads it, and every
        /// string built afterwards uses the new name.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Each key is followed by an apostrophe and its value, and pairs are joined by "','".
        /// Numbers use the invariant culture so locale never changes the digits; with the defaults
        /// the string ends _pageNo'1','_pageSize'25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "_SysDataSP'" + SysDataSP + "','" +
              "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
              "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','" +
              "_Search" + MyCode.Utils.valNull(search) + ",'" +
              "_pageNo'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "','" +
              "_pageSize'" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
              "";
        }

        /// <summary>
        /// Same leading keys as ALL, but it ends with _current_id instead of the paging keys;
        /// RowLast, RowPrevious and RowNext build identical text for the same id and search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "_SysDataSP'" + SysDataSP + "','" +
              "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
              "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','" +
              "_Search" + MyCode.Utils.valNull(search) + ",'" +
              "_current_id'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "_SysDataSP'" + SysDataSP + "','" +
              "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
              "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','" +
              "_Search" + MyCode.Utils.valNull(search) + ",'" +
              "_current_id'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "_SysDataSP'" + SysDataSP + "','" +
              "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
              "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','" +
              "_Search" + MyCode.Utils.valNull(search) + ",'" +
              "_current_id'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "_SysDataSP'" + SysDataSP + "','" +
              "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
              "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "','" +
              "_Search" + MyCode.Utils.valNull(search) + ",'" +
              "_current_id'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Fixed names; _SelectSQL returns the literal default and does not follow later changes to
        /// SysDataSP.
        /// </summary>
        public string _ModelName { get { return "AddressLga"; } }
        public string _TableName { get { return "tbAddressLga"; } }
        public string _SelectSQL { get { return "dbBrowseAddressLga"; } }
        /// <summary>
        /// Uses the form without parents, swaps quotes for apostrophes and ": " for ^, then drops
        /// every &amp;, so fields run together, e.g. EntryID=7AddressStateFK=3...
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("\"", "'")
                .Replace(": ", "^")
                .Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true, so the loaded AddressState's own parameter string is
        /// embedded; braces become square brackets and backslashes are dropped, while &amp;
        /// separators stay.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("\"", "'")
                .Replace(": ", "^")
                .Replace("{", "[")
                .Replace("}", "]")
                .Replace("\\", "");
        }
        /// <summary>
        /// Starts with &amp; and appends Name=value&amp; for each present field; EntryID below 1
        /// and empty strings are skipped, IsDeleted and SysRowVersion always written. A null
        /// AddressStateFK is not skipped, since a lifted comparison with null is false, so it
        /// writes AddressStateFK=&amp;. Example: EntryID 7, AddressStateFK 3, LocalGovtArea
        /// Central, version 2 gives
        /// &amp;EntryID=7&amp;AddressStateFK=3&amp;LocalGovtArea=Central&amp;IsDeleted=False&amp;SysRowVersion=2&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
            (AddressStateFK < 1 ? "" : (withParents ? "AddressState=" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) + "&" : "AddressStateFK=" + AddressStateFK.ToString() + "&")) +
            (string.IsNullOrEmpty(LocalGovtArea) ? "" : "LocalGovtArea=" + LocalGovtArea + "&") +
            (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
            (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("&", "");
        }

        /// <summary>"Get Children in Model.AddressLocations where Model.AddressLgaFK = AddressLga.EntryID]</summary>
        public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressLgaFKs(string sqlFilter = "")
        {
            // EntryID is bound as @EntryID, while a non-empty sqlFilter is appended as raw SQL
            // inside AND ( ), so it must be a complete condition on tbAddressLocation columns. The
            // awaited result of Utils.V is converted by DTO.AddressLocation.
            return DTO.AddressLocation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocation] WHERE AddressLgaFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        /// <summary>"Get Children in Model.AddressWards where Model.AddressLgaFK = AddressLga.EntryID]</summary>
        public virtual async Task<ICollection<AddressWard>> AddressWardAddressLgaFKs(string sqlFilter = "")
        {
            // Same pattern as the location loader, against tbAddressWard.
            return DTO.AddressWard(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressWard] WHERE AddressLgaFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>"Get Model.AddressState where Model.EntryID = AddressLga.AddressStateFK "]</summary>
        [InverseProperty("AddressLgaAddressStateFKs")]
        [ForeignKey("AddressStateFK")]
        public virtual AddressState AddressStateAddressStateFK
        {
            get
            {
                // A missing or non-positive key returns null without a query and leaves the cache
                // untouched.
                if (AddressStateFK == null || AddressStateFK < 1) { return null; }
                // The key's digits go straight into the SQL text. A found row is cached, so later
                // reads skip the query even if AddressStateFK has changed; a miss gives null,
                // caches nothing and queries again next time.
                return _AddressState ?? (_AddressState = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + AddressStateFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Nullable, unlike AddressWard.AddressLgaFK.
        /// </summary>
        public int? AddressStateFK { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string LocalGovtArea { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
    }
}
