/*
 * Maps one row of the tbBackupContact table and builds the text the rest of the program uses to
 * read and page through such rows. Instances are turned into w_-prefixed query strings, which
 * ToString, ToStringJson and ToStringUrl then reshape. The linked GarvaliaDevice is fetched lazily
 * through DTO by its key. The static ALL and Row* methods and BackupContact_Search.Search only
 * return exec statements for the stored procedure named by SysDataSP, taking the user and session
 * IDs from Utils.GetSessionValue; running them is left to the caller.
 */
using System.Linq;
using System;
using System.Globalization;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbBackupContact", Schema = "dbo")]
    public partial class BackupContact
    {
        public BackupContact()
        {
        }
        public string _ModelName { get { return "BackupContact"; } }
        public string _TableName { get { return "tbBackupContact"; } }

        /// <summary>
        /// Returns every column and every row, deleted ones included, since the statement has no
        /// filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [tbBackupContact]";
            }
        }

        /// <summary>
        /// Drops the w_ marker after each separator, so EntryID 5 renders as
        /// ?EntryID=5&amp;ContactName=...&amp;, keeping the trailing &amp; left by the last pair.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&w_", "&").Replace("?w_", "?");
        }
        /// <summary>
        /// Defaults to withParents true, so the related device's pairs are inlined. Backslashes are
        /// doubled before quotes are escaped; reversing the two would double the backslash added in
        /// front of each quote. Every occurrence of the text error is then removed, even inside
        /// ContactName or SysRef.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string json = ToStringUrlParameters(withParents)
                .Replace("&w_", "&")
                .Replace("?w_", "?")
                .Replace(@"\", @"\\")
                .Replace("\"", "\\\"")
                .Replace("error", "");

            return json;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each pair ends with &w_, so the string always ends with one. EntryID and
            // ContactNumber below 1, and empty strings, print as null, while a GarvaliaDeviceFK
            // below 1 adds no pair at all. With withParents set, the device's own
            // ToStringUrlParameters output replaces the GarvaliaDeviceFK pair, which reads the
            // device through the property below. Nullable dates use the current culture's format.
            return "?w_"
                + (EntryID < 1 ? "EntryID=null" : "EntryID=" + EntryID.ToString()) + "&w_"
                + (GarvaliaDeviceFK < 1 ? "" : (withParents ? ("" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) + "") : "GarvaliaDeviceFK=" + GarvaliaDeviceFK.ToString() + "&w_"))
                + (string.IsNullOrEmpty(ContactName) ? "ContactName=null" : "ContactName=" + ContactName + "") + "&w_"
                + (ContactNumber < 1 ? "ContactNumber=null" : "ContactNumber=" + ContactNumber.ToString()) + "&w_"
                + (CreatedBy == null ? "CreatedBy=null" : "CreatedBy=" + CreatedBy.ToString() + "")  + "&w_"
                + (CreatedOn == null ? "CreatedOn=null" : "CreatedOn=" + CreatedOn.ToString() + "")  + "&w_"
                + (UpdatedBy == null ? "UpdatedBy=null" : "UpdatedBy=" + UpdatedBy.ToString() + "")  + "&w_"
                + (UpdatedOn == null ? "UpdatedOn=null" : "UpdatedOn=" + UpdatedOn.ToString() + "")  + "&w_"
                + "IsDeleted=" + IsDeleted.ToString() + "&w_"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&w_"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=null" : "SysRef=" + SysRef + "") + "&w_"
                ;
        }
        /// <summary>
        /// Strips the markers with nothing in their place, so the pairs run together, for example
        /// EntryID=5ContactName=Ann.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("?w_", "")
                .Replace("&w_", "");
        }

        //single
        private GarvaliaDevice _garvaliaDeviceGarvaliaDeviceFK;
        /// <summary>
        /// The getter queries tbGarvaliaDevice through DTO itself, matching GarvaliaDeviceFK to
        /// EntryID; there is no setter.
        /// </summary>
        [InverseProperty("BackupContactGarvaliaDeviceFKs")]
        [ForeignKey("GarvaliaDeviceFK")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK
        {
            get
            {
                // A key below 1 means no device, so no query is run.
                if (GarvaliaDeviceFK < 1) return null;
                // The first match is cached in the backing field; if no row matches, the field
                // stays null and the next read queries again.
                if (_garvaliaDeviceGarvaliaDeviceFK == null)
                    _garvaliaDeviceGarvaliaDeviceFK = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE EntryID = " + GarvaliaDeviceFK.ToString()).FirstOrDefault();
                return _garvaliaDeviceGarvaliaDeviceFK;
            }
        }

        private static string _SysDataSP = "erp_BackupContact_Data";
        /// <summary>
        /// Static, so one value serves every caller of ALL and the Row* methods. Assigning it
        /// redirects all of them, and only this class can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + BackupContact.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + BackupContact.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + BackupContact.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @idLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + BackupContact.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @idPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + BackupContact.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search)
                + ", @idNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int BackupContactId { get; set; }
        public string ContactName { get; set; }
        public int ContactNumber { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int GarvaliaDeviceFK { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BackupContact_Search
    {
        public BackupContact_Search()
        {
        }
        /// <summary>
        /// Unlike BackupContact.SysDataSP, this value belongs to each search object, and the Bind
        /// attribute on the class keeps MVC model binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "erp_BackupContact_Data";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                 (EntryID_1 == null ? "" : ", @w_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                 (EntryID_2 == null ? "" : ", @w_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                 (GarvaliaDeviceFK_1 == null ? "" : ", @w_GarvaliaDeviceFK_1=" + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true)) +
                 (GarvaliaDeviceFK_2 == null ? "" : ", @w_GarvaliaDeviceFK_2=" + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true)) +
                 (ContactName_1 == null ? "" : ", @w_ContactName=" + Utils.valNull(ContactName_1)) +
                 (ContactNumber_1 == null ? "" : ", @w_ContactNumber_1=" + Utils.valNull(ContactNumber_1.ToString(), true)) +
                 (ContactNumber_2 == null ? "" : ", @w_ContactNumber_2=" + Utils.valNull(ContactNumber_2.ToString(), true)) +
                 "";
        }
        public string ContactName_1 { get; set; }
        /// <summary>
        /// ContactNumber criteria are strings here, although BackupContact.ContactNumber is an int.
        /// They pass through Utils.valNull with the same true flag as the int criteria.
        /// </summary>
        public string ContactNumber_1 { get; set; }
        public string ContactNumber_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GarvaliaDeviceFK_1 { get; set; }
        public int? GarvaliaDeviceFK_2 { get; set; }
    }
}
