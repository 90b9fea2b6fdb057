/*
 * Maps one row of tbShopPhone, renders it as a text block with one line per field, loads its
 * parent shop location on demand, and builds the EXEC strings for the shop phone system-data
 * procedure. ToStringUrlParameters is the only renderer; ToString, ToStringJson and ToStringUrl
 * each run its output through a different chain of character replacements. The static SysDataSP is
 * shared by every query builder, so setting it redirects all of them for the whole process. Each
 * builder reads the user and session ids from the session at the moment it is called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [Table("tbShopPhone", Schema = "dbo")]
    public partial class ShopPhone {
        #region model methods
        /// <summary>
        /// Renders without parents, turns double quotes into single quotes, turns each "!" into a
        /// backslash and a double quote, and drops the "#" end marker.
        /// </summary>
        public override String ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("!", "\\\"").Replace("#", "");
        }

        /// <summary>
        /// Unlike ToString it keeps the "#" marker. Quotes become single before "%2" is turned into
        /// a double quote, so the quotes that "%2" produces survive. "^" becomes "&amp;".
        /// </summary>
        public String ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("!", "\\\"").Replace("%2", "\"").Replace("^","&").Replace("HTTPS", "https://");
        }

        /// <summary>
        /// Every field is written as Name:value plus CRLF inside "JSON() {" and "}#". EntryID or
        /// Phone below 1 prints null; for example, a Phone of 0.5 prints "Phone:null". A missing
        /// CreatedOn or UpdatedOn prints TODAY(). A ShopLocationFK below 1 leaves that line out
        /// entirely. With withParents the parent's whole block is nested as ShopLocation:{...},
        /// with no CRLF after it. This reads the lazy parent property and may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "JSON()" + " " + "{" + "\r\n"
               + (EntryID < 1 ? "EntryID:null" + "\r\n" : "EntryID:" + EntryID.ToString() + "\r\n")
               + (ShopLocationFK < 1 ? "" : withParents ? "ShopLocation:{" + ShopLocationShopLocationFK.ToStringUrlParameters(withParents) + "}" : "ShopLocationFK:" + ShopLocationFK.ToString() + "\r\n")
               + (Phone < 1 ? "Phone:null" + "\r\n" : "Phone:" + Phone.ToString() + "\r\n")
               + (!CreatedBy.HasValue ? "CreatedBy:null" + "\r\n" : "CreatedBy:" + CreatedBy.ToString() + "\r\n")
               + (!CreatedOn.HasValue ? "CreatedOn:TODAY()" + "\r\n" : "CreatedOn:" + CreatedOn.ToString() + "\r\n")
               + (!UpdatedBy.HasValue ? "UpdatedBy:null" + "\r\n" : "UpdatedBy:" + UpdatedBy.ToString() + "\r\n")
               + (!UpdatedOn.HasValue ? "UpdatedOn:TODAY()" + "\r\n" : "UpdatedOn:" + UpdatedOn.ToString() + "\r\n")
               + "DeletedYN:" + IsDeleted.ToString() + "\r\n" + "SysRowVersion:" + SysRowVersion.ToString() + "\r\n"
               + (String.IsNullOrEmpty(SysRef) ? "SysRef:null" + "\r\n" : "SysRef:" + SysRef + "\r\n")
               + "}" + "#";
        }

        /// <summary>
        /// Removes "#", every "}" and every double quote, while the "JSON() {" prefix stays in
        /// place.
        /// </summary>
        public String ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("#", "").Replace("}", "").Replace("\"", "");
        }
        #endregion


        #region foreign models
        /// <summary>
        /// Filled on the first read that finds a location. It is not cleared when ShopLocationFK
        /// changes.
        /// </summary>
        private ShopLocation _ShopLocationShopLocationFK;

        /// <summary>
        /// Returns null without querying when the key is below 1. Otherwise it selects by EntryID
        /// through DTO.ShopLocation_X and keeps the first row. A null result is not stored, so the
        /// query runs again on the next read.
        /// </summary>
        [ForeignKey(nameof(ShopLocationFK))]
        [InverseProperty("ShopPhoneShopLocationFKs")]
        public virtual ShopLocation ShopLocationShopLocationFK { get { return ShopLocationFK < 1 ? null : _ShopLocationShopLocationFK ?? (_ShopLocationShopLocationFK = DTO.ShopLocation_X("SELECT * FROM tbShopLocation WHERE EntryID = " + ShopLocationFK.ToString()).FirstOrDefault()); } }
        #endregion

        #region meta fields
        public string _ModelName { get { return ("ShopPhone"); } }
        public string _TableName { get { return ("tbShopPhone"); } }
        /// <summary>
        /// Composite-format template: {0} is the page number, {1} the page size, {2} the search
        /// text, {4} the user id and {5} the session id. Index {3} is not used.
        /// </summary>
        public string _SelectSQL { get { return "SELECT_ShopPhone_SystemData @UserEntryID={4}, @SessionID={5}, @Search={2}, @RecordFirstID=NULL, @RecordLastID=NULL, @RecordAroundID=0, @RecordPreviousID=NULL, @RecordNextID=NULL, @PageNo={0}, @PageSize={1}"; } }
        #endregion

        #region DTO methods
        #region SQL
        /// <summary>
        /// Static, so every ShopPhone query builder in the process uses the same procedure name.
        /// </summary>
        static private String sysDataSP = "SELECT_ShopPhone_SystemData";
        /// <summary>
        /// The setter is public but the getter is private, so only this class reads the value back.
        /// </summary>
        static public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        static public String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC" + " " + ShopPhone.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@PageNo=" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + "@PageSize=" + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The navigation builders share ALL's prefix, pass id in exactly one record parameter, and
        /// send no paging values.
        /// </summary>
        static public String RowFirst(int id, String search = "")
        {
            return "EXEC" + " " + ShopPhone.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordFirstID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowLast(int id, String search = "")
        {
            return "EXEC" + " " + ShopPhone.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordLastID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowPrevious(int id, String search = "")
        {
            return "EXEC" + " " + ShopPhone.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordPreviousID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        static public String RowNext(int id, String search = "")
        {
            return "EXEC" + " " + ShopPhone.SysDataSP + " " + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RecordNextID=" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Printed as DeletedYN using bool.ToString, which gives True or False.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Decimal. The renderer treats any value under 1 as absent.
        /// </summary>
        public decimal Phone { get; set; }
        public int ShopLocationFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

}
