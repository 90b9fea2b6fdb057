/*
 * Represents one row of dbo.tbAddressWard and builds the strings used to page, navigate and
 * describe it. Static methods join the shared SysDataSP name with the session user and session
 * values. Instance methods serialise the ward, nesting its parent LGA when asked, load child
 * AddressLocation rows, and lazily load the parent AddressLga into _AddressLga. The parent's
 * serialiser nests its own state, so a ward string with parents carries ward, LGA and state
 * fields.
 */
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressWard", Schema = "dbo")]
    public partial class AddressWard
    {
        public AddressWard() { }

        /// <summary>
        /// Holds the parent LGA after the first lookup that finds a row.
        /// </summary>
        private AddressLga _AddressLga;

        private static string _SysDataSP = "dbBrowseAddressWard";
        /// <summary>
        /// Shared across all instances; setting it changes every string built afterwards, while
        /// _SelectSQL keeps the literal.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// With page 2 and size 10 the string ends _pageNo'2','_pageSize'10; numbers use the
        /// invariant culture.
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
        /// Navigation strings carry _current_id in place of the paging keys; all four row methods
        /// produce the same text for the same id and search.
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


        public string _ModelName { get { return "AddressWard"; } }
        public string _TableName { get { return "tbAddressWard"; } }
        public string _SelectSQL { get { return "dbBrowseAddressWard"; } }
        /// <summary>
        /// Removes every &amp; after swapping quotes and ": ", so field pairs run together.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("\"", "'")
                .Replace(": ", "^")
                .Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true, so AddressLgaAddressLgaFK is read, possibly running a
        /// query, and its string, which itself nests the state, is embedded after AddressLga=.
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
        /// AddressLgaFK is a non-nullable int, so the key is skipped only when it is 0 or negative.
        /// Example: EntryID 4, AddressLgaFK 9, WardName North, version 1 gives
        /// &amp;EntryID=4&amp;AddressLgaFK=9&amp;WardName=North&amp;IsDeleted=False&amp;SysRowVersion=1&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
            (AddressLgaFK < 1 ? "" : (withParents ? "AddressLga=" + AddressLgaAddressLgaFK.ToStringUrlParameters(withParents) + "&" : "AddressLgaFK=" + AddressLgaFK.ToString() + "&")) +
            (string.IsNullOrEmpty(WardName) ? "" : "WardName=" + WardName + "&") +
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

        /// <summary>"Get Children in Model.AddressLocations where Model.AddressWardFK = AddressWard.EntryID]</summary>
        public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressWardFKs(string sqlFilter = "")
        {
            // Filters tbAddressLocation on AddressWardFK with EntryID bound as @EntryID; a
            // non-empty sqlFilter is inserted as raw SQL.
            return DTO.AddressLocation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocation] WHERE AddressWardFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>"Get Model.AddressLga where Model.EntryID = AddressWard.AddressLgaFK "]</summary>
        [InverseProperty("AddressWardAddressLgaFKs")]
        [ForeignKey("AddressLgaFK")]
        public virtual AddressLga AddressLgaAddressLgaFK
        {
            get
            {
                // The key cannot be null, so only 0 or below means no parent.
                if (AddressLgaFK < 1) { return null; }
                // A found LGA is cached and not refreshed when AddressLgaFK changes later; a miss
                // returns null and is retried on the next read.
                return _AddressLga ?? (_AddressLga = DTO.AddressLga_X("SELECT * FROM tbAddressLga WHERE EntryID=" + AddressLgaFK.ToString()).FirstOrDefault());
            }
        }

        public int AddressLgaFK { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public string WardName { get; set; }
    }
}
