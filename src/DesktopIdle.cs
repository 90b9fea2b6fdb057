/*
 * Describes one idle-time entry for a desktop user data record, mapped to table tbDesktopIdle,
 * with validation and display attributes on each column. The static members build "exec" command
 * strings for the stored procedure named in SysDataSP, always passing the session's user id and
 * session id first. The parent UserDataDesktop is looked up on first access and cached in a
 * private field. ToStringUrlParameters builds one single-quoted, brace-wrapped text ending in ",}
 * !|", and ToString, ToStringJson and ToStringUrl only rewrite that text with string replacements,
 * so any change to its markers must be matched in all three.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbDesktopIdle", Schema = "dbo")]
    public class DesktopIdle
    {
        public DesktopIdle()
        {
        }
        /// <summary>
        /// Static, so one value is shared by every caller in the process; setting SysDataSP changes
        /// the procedure used by all later ALL and Row* calls.
        /// </summary>
        static string _sysDataSP = "SPDesktopIdle";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 counts as having no parent: the lookup property then returns null and
        /// the serializer leaves this key out entirely.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "User Data Desktop")]
        [Required()]
        [ForeignKey("UserDataDesktopUserDataDesktopFK")]
        public int UserDataDesktopFK { get; set; }

        /// <summary>
        /// Shown with DataType.Date and a day-month-year format, so views drop the time of day even
        /// though the stored value keeps it.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Idle Time Started")]
        [Required()]
        public System.DateTime IdleTimeStarted { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Idle Time Stopped")]
        public Nullable<System.DateTime> IdleTimeStopped { get; set; }

        [MaxLength(450)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Read-only navigation property; the ForeignKey and InverseProperty attributes pair it
        /// with UserDataDesktopFK and the parent's DesktopIdleUserDataDesktopFKs collection.
        /// </summary>
        [ForeignKey("UserDataDesktopFK")]
        [InverseProperty("DesktopIdleUserDataDesktopFKs")]
        public virtual UserDataDesktop UserDataDesktopUserDataDesktopFK
        {
            get
            {
                // Returns before querying when there is no key, so no lookup is run for new or
                // unlinked rows.
                if (UserDataDesktopFK < 1) return null;
                // Queries only while the cache is null, so a parent that was found is reused even
                // if UserDataDesktopFK is changed afterwards; when no row matches, FirstOrDefault
                // leaves the cache null and the next access queries again.
                if (_UserDataDesktopUserDataDesktopFK == null) _UserDataDesktopUserDataDesktopFK = DTO.UserDataDesktop_X("SELECT * FROM tbUserDataDesktop WHERE EntryID = " + UserDataDesktopFK.ToString()).FirstOrDefault();
                return _UserDataDesktopUserDataDesktopFK;
            }
        }

        private UserDataDesktop _UserDataDesktopUserDataDesktopFK;

        /// <summary>
        /// This is the name of the stored procedure used to run the "ALL" method
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so only this class's command builders read the name while any
            // code may replace it.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// This returns all items and allows for paging
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo">the page number to return</param>
        /// <param name="pageSize">the number of records per page</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in the order user id, session id, search, page number, page size; the
            // numbers use the invariant culture so they are written with plain digits, for example
            // pageNo 2 and pageSize 25 end the command with ", 2, 25".
            return "exec " + DesktopIdle.SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// This returns the first record after the Id provided
        /// </summary>
        /// <param name="id">the Id that is being searched from</param>
        /// <param name="search"></param>
        public static string RowFirst(int id, string search = "")
        {
            // Passes null in the page slot and the id itself as the last argument, so id 40 ends
            // the command with "null,40"; the text is the same as RowNext's.
            return "exec " + DesktopIdle.SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This returns the last record before the Id provided
        /// </summary>
        /// <param name="id">the Id that is being searched after</param>
        /// <param name="search"></param>
        public static string RowLast(int id, string search = "")
        {
            // The minus sign written before the id is the only thing that sets this apart from
            // RowFirst, so id 40 ends the command with "null,-40"; RowPrevious builds the same
            // text.
            return "exec " + DesktopIdle.SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + "null,-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This returns the first record before the Id provided
        /// </summary>
        /// <param name="id">the Id that is being searched from</param>
        /// <param name="search"></param>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + DesktopIdle.SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + "null,-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This returns the first record after the Id provided
        /// </summary>
        /// <param name="id">the Id that is being searched after</param>
        /// <param name="search"></param>
        public static string RowNext(int id, string search = "")
        {
            // A positive id after null, as in RowFirst, so id 40 ends the command with "null,40".
            return "exec " + DesktopIdle.SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + "null," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName { get { return "DesktopIdle"; } }
        public string _TableName { get { return "tbDesktopIdle"; } }
        public string _SelectSQL { get { return "SELECT [tbDesktopIdle].* FROM [tbDesktopIdle]"; } }

        public override string ToString()
        {
            // Turns single quotes into double quotes and removes every "{" and "!|", so
            // "{'EntryID':'5',...,} !|" becomes "\"EntryID\":\"5\",...,} " with no opening brace.
            return ToStringUrlParameters().Replace("'", "\"").Replace("!|", "").Replace("{", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including the parent's text; besides the ToString rewrites it turns
            // "&amp;" into "&" and ",}" into "}", so the closing text reads "} ". Every "{" is
            // removed, including those from nested parents.
            return ToStringUrlParameters(withParents).Replace("'", "\"").Replace("!|", "").Replace("{", "").Replace("&amp;", "&").Replace(",}", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 is written as null. With withParents set, the parent's own text
            // is nested under an unquoted UserDataDesktopFK key; otherwise the key is written as a
            // quoted number. Empty and null strings both become null. Notes goes through
            // JsonConvert.ToString with a single-quote delimiter and HTML escaping, while dates
            // and booleans use their default ToString output in the current culture.
            return "{"
                + ((EntryID < 1) ? "'EntryID':null" : "'EntryID':'" + EntryID.ToString() + "'")
                + ((UserDataDesktopFK < 1) ? "" : (withParents) ? ",UserDataDesktopFK: " + UserDataDesktopUserDataDesktopFK.ToStringUrlParameters(withParents) + "" : ",'UserDataDesktopFK':'" + UserDataDesktopFK.ToString() + "'") + ""
                + ",'IdleTimeStarted':'" + IdleTimeStarted.ToString() + "'" + ""
                + "" + ((IdleTimeStopped == null) ? ",'IdleTimeStopped':null" : ",'IdleTimeStopped':'" + IdleTimeStopped.ToString() + "'") + ""
                + "" + ((string.IsNullOrEmpty(Notes)) ? ",'Notes':null" : ",'Notes':" + JsonConvert.ToString(Notes, '\'', StringEscapeHandling.EscapeHtml)) + ""
                + "" + ((CreatedBy == null) ? ",'CreatedBy':null" : ",'CreatedBy':'" + CreatedBy.ToString() + "'") + ""
                + "" + ((CreatedOn == null) ? ",'CreatedOn':null" : ",'CreatedOn':'" + CreatedOn.ToString() + "'") + ""
                + "" + ((UpdatedBy == null) ? ",'UpdatedBy':null" : ",'UpdatedBy':'" + UpdatedBy.ToString() + "'") + ""
                + "" + ((UpdatedOn == null) ? ",'UpdatedOn':null" : ",'UpdatedOn':'" + UpdatedOn.ToString() + "'") + ""
                + ",'IsDeleted':'" + IsDeleted.ToString() + "'" + ""
                + ",'SysRowVersion':'" + SysRowVersion.ToString() + "'" + ""
                + "" + ((string.IsNullOrEmpty(SysRef)) ? ",'SysRef':null" : ",'SysRef':'" + SysRef + "'") + ""
                + ",} !|";
        }
            /// <summary>
            /// Removes the opening brace and the trailing ",} !|" marker, leaving only the
            /// comma-separated 'key':'value' pairs.
            /// </summary>
            public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace(",} !|", "").Replace("!|", "");
        }


    }
}
