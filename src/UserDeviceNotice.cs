/*
 * Maps one row of dbo.tbUserDeviceNotice, a message scheduled for a user device with its delivery
 * and response details, to an object the web layer can bind, validate and display. Three parent
 * objects load on first access through DTO lookups keyed by the foreign-key values, and each
 * instance caches them. Static methods build EXEC strings for the shared data procedure named in
 * SysDataSP. These strings carry the session's user and session IDs plus paging or row arguments.
 * Every string form of the row starts from ToStringUrlParameters, and the other methods reshape
 * its text.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web.Mvc;
using System.Globalization;

//Main table in Model (UserDeviceNotice)
namespace ErpWeb.Services.Models
{
    #region Table Model

    /// <summary>
    /// Writes target the dbo table named here, while reads use the view in _SelectSQL.
    /// </summary>
    [Table("tbUserDeviceNotice", Schema = "dbo")]
    public class UserDeviceNotice
    {
        #region Model

        /// <summary>
        /// A parameterless constructor lets model binding and the data layer create instances and
        /// then fill them through the setters.
        /// </summary>
        public UserDeviceNotice()
        {

        }

        // ****************** SCHEMA ******************

        //[UserDeviceNotice].[EntryID]
        [Browsable(false)]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        [IgnoreDefaultModelBinding]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        //[UserDeviceNotice].[UserDeviceTokenFK]
        [Display(Name = "UserDeviceToken")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public int UserDeviceTokenFK { get; set; }

        //[UserDeviceNotice].[MessageToDevice]
        [StringLength(255, ErrorMessage = "Value exceeds maximum length.")] //Maximum column length is 255 characters
        public string MessageToDevice { get; set; }

        //[UserDeviceNotice].[ScheduledDeliveryDate]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public System.DateTime ScheduledDeliveryDate { get; set; }

        //[UserDeviceNotice].[ActualDeliveryDate]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public Nullable<System.DateTime> ActualDeliveryDate { get; set; }

        //[UserDeviceNotice].[ResponseDate]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public Nullable<System.DateTime> ResponseDate { get; set; }

        //[UserDeviceNotice].[ResponseFromDevice]
        [StringLength(255, ErrorMessage = "Value exceeds maximum length.")] //Maximum column length is 255 characters
        public string ResponseFromDevice { get; set; }

        //[UserDeviceNotice].[ResponseCount]
        [Display(Name = "Response Count")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public Nullable<int> ResponseCount { get; set; }

        //[UserDeviceNotice].[MobileAppFK]
        [Display(Name = "Mobile App")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public int MobileAppFK { get; set; }

        //[UserDeviceNotice].[SenderDeviceFK]
        [Display(Name = "Sender Device")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public int SenderDeviceFK { get; set; }

        //[UserDeviceNotice].[SenderNotes]
        [StringLength(255, ErrorMessage = "Value exceeds maximum length.")] //Maximum column length is 255 characters
        public string SenderNotes { get; set; }

        //[UserDeviceNotice].[SenderProcessedDate]
        [Display(Name = "Sender Processed Date")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public Nullable<System.DateTime> SenderProcessedDate { get; set; }

        //[UserDeviceNotice].[CreatedBy]
        [Display(Name = "Created By")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public Nullable<int> CreatedBy { get; set; }

        //[UserDeviceNotice].[CreatedOn]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        //[UserDeviceNotice].[UpdatedBy]
        [Display(Name = "Updated By")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public Nullable<int> UpdatedBy { get; set; }

        //[UserDeviceNotice].[UpdatedOn]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        //[UserDeviceNotice].[IsDeleted]
        [Display(Name = "Is Deleted")]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public bool IsDeleted { get; set; }

        //[UserDeviceNotice].[SysRowVersion]
        [Browsable(false)]
        [DisplayFormat(DataFormatString = "{0:n0}")]
        public long SysRowVersion { get; set; }

        //[UserDeviceNotice].[SysRef]
        [Browsable(false)]
        [StringLength(200, ErrorMessage = "Value exceeds maximum length.")] //Maximum column length is 200 characters
        public string SysRef { get; set; }

        // Columns that CRUD.exceptErpCorporate.cs writes in its insert (by nameof) and no file declared.
        public string CreatedDevice { get; set; }
        public string SysSessionID { get; set; }
        public string SysOrganizationCode { get; set; }

        /// <summary>
        /// Static, so setting it changes the procedure name for every command this class builds,
        /// across all instances. The getter is private, so outside code can assign the name but not
        /// read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_data";

        public string _ModelName { get { return "UserDeviceNotice"; } }

        public string _TableName { get { return "tbUserDeviceNotice"; } }

        /// <summary>
        /// Rows are read from the view viwUserDeviceNotice, not from the table named in _TableName.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [viwUserDeviceNotice]"; } }

        // ****************** FOREIGN KEYS ******************

        // Dto Parent for UserDeviceTokenFK -> UserDeviceTokenUserDeviceTokenFK table
        [InverseProperty("UserDeviceNoticeUserDeviceTokenFKs")]
        [ForeignKey("UserDeviceTokenFK")]
        public virtual UserDeviceToken UserDeviceTokenUserDeviceTokenFK
        {
            get
            {
                // A key of zero or below means there is no parent, so null comes back without a
                // query. Otherwise, for UserDeviceTokenFK = 7, the first row of "SELECT * FROM
                // [viwUserDeviceToken]\nWHERE EntryID = 7" is fetched once and kept in the backing
                // field.
                if (UserDeviceTokenFK >= 1) return _UserDeviceTokenUserDeviceTokenFK ?? (_UserDeviceTokenUserDeviceTokenFK = DTO.UserDeviceToken_X("SELECT * FROM [viwUserDeviceToken]\nWHERE EntryID = " + UserDeviceTokenFK).FirstOrDefault()); else return null;
            }
        }
        /// <summary>
        /// Stays null until a lookup finds a row, so when no row matches, every later access runs
        /// the query again.
        /// </summary>
        private UserDeviceToken _UserDeviceTokenUserDeviceTokenFK = null;

        // Dto Parent for MobileAppFK -> MobileAppMobileAppFK table
        [InverseProperty("UserDeviceNoticeMobileAppFKs")]
        [ForeignKey("MobileAppFK")]
        public virtual MobileApp MobileAppMobileAppFK
        {
            get
            {
                // Same rule as the token parent: a non-positive key short-circuits to null with no
                // database call.
                if (MobileAppFK >= 1)
                {
                    var x = _MobileAppMobileAppFK;
                    if (x == null)
                    {
                        // Assigns the local and the cache in one step. With MobileAppFK = 3, the
                        // lookup runs "SELECT * FROM [viwMobileApp]\nWHERE EntryID = 3" and keeps
                        // the first row, or null if there is none.
                        x = _MobileAppMobileAppFK = DTO.MobileApp_X("SELECT * FROM [viwMobileApp]\nWHERE EntryID = " + MobileAppFK).FirstOrDefault();
                    }
                    return x;
                }
                else return null;
            }
        }
        /// <summary>
        /// Per-instance cache for the mobile app parent. Changing MobileAppFK after the first load
        /// does not clear it.
        /// </summary>
        private MobileApp _MobileAppMobileAppFK = null;

        // Dto Parent for SenderDeviceFK -> UserDeviceSenderDeviceFK table
        [InverseProperty("UserDeviceNoticeSenderDeviceFKs")]
        [ForeignKey("SenderDeviceFK")]
        public virtual UserDevice UserDeviceSenderDeviceFK
        {
            get
            {
                // Zero or negative SenderDeviceFK returns null without a query.
                if (SenderDeviceFK >= 1)
                {
                    var x = _UserDeviceSenderDeviceFK;
                    if (x == null)
                    {
                        // Looks the sender up in viwUserDevice by EntryID and caches the first
                        // row. Later reads reuse the cached row for as long as it is not null.
                        x = _UserDeviceSenderDeviceFK = DTO.UserDevice_X("SELECT * FROM [viwUserDevice]\nWHERE EntryID = " + SenderDeviceFK).FirstOrDefault();
                    }
                    return x;
                }
                else return null;
            }
        }
        /// <summary>
        /// Per-instance cache for the sender device, filled by the getter above.
        /// </summary>
        private UserDevice _UserDeviceSenderDeviceFK = null;

        #endregion Model

        #region Stored Procedure
        //Stored Procedure Commands

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user ID comes straight from the session, and the session ID passes through
            // SingleQuotesExceptNull. Page values use the invariant culture, so the numbers look
            // the same whatever the request culture. For example, pageNo 2 and pageSize 25 end the
            // string with ", @PageNumber = 2, @PageSize = 25".
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search = " + MyCode.Utils.valNull(search) +
                ", @PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same user, session and search arguments as ALL but no paging, and appends
            // id as @EntryID. For example, id 42 ends the command with ", @EntryID = 42".
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Builds the command from the same arguments as RowFirst, with id going into @EntryID.
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same argument list as RowFirst, with id passed as @EntryID.
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same argument list as RowFirst, with id passed as @EntryID.
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Stored Procedure

        // GenerateToString
        public override string ToString()
        {
            // Starts from the form without parents, so foreign keys appear as plain IDs.
            var s = this.ToStringUrlParameters();
            s = s.Replace(Constants.NEWLINE, Constants.NEWLINEHTML); //replace newline
            s = s.Replace(Constants.TOKEN, Constants.TOKENSTRING); //replace token
            // Removing every & runs the fields together, while the leading ? and the trailing END
            // stay.
            s = s.Replace("&", ""); //delete [&] separators
            return s;
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each parent's own parameter string is nested
            // inline in place of its key.
            string s = ToStringUrlParameters(withParents);
            s = s.Replace(Constants.NEWLINE, Constants.NEWLINEHTML); //replace newline
            s = s.Replace(Constants.TOKEN, Constants.TOKENSTRING); //replace token
            s = s.Replace(Constants.INVERTEDCOMMA, Constants.INVERTEDCOMMAJSON); //replace inverted comma
            s = s.Replace(Constants.COMMASPACE, Constants.COMMA); //replace comma
            s = s.Replace(Constants.BACKSLASH, Constants.BACKSLASHJSON); //replace backslash
            return s;
        }

        /// <summary>
        /// ScheduledDeliveryDate, IsDeleted and SysRowVersion are always written. The other fields
        /// appear only when set: keys of 1 or more, non-empty strings, or nullables with a value.
        /// Dates use the current culture's ToString, not the DisplayFormat attributes.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 5, every foreign key 0, the nullables empty, IsDeleted false and
            // SysRowVersion 9 give
            // "?EntryID=5&ScheduledDeliveryDate=<date>&IsDeleted=False&SysRowVersion=9&END". With
            // withParents, a key such as MobileAppFK = 3 is replaced by "MobileAppMobileAppFK="
            // followed by the parent's own "?...END" string.
            return "" +
            "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + //int
            (UserDeviceTokenFK < 1 ? "" : (withParents ? "UserDeviceTokenUserDeviceTokenFK=" + UserDeviceTokenUserDeviceTokenFK.ToStringUrlParameters(withParents) + "&" : "UserDeviceTokenFK=" + UserDeviceTokenFK + "&")) + //int
            (string.IsNullOrEmpty(MessageToDevice) ? "" : "MessageToDevice=" + MessageToDevice + "&") + //string
            "ScheduledDeliveryDate=" + ScheduledDeliveryDate.ToString() + "&" + //datetime
            (!ActualDeliveryDate.HasValue ? "" : "ActualDeliveryDate=" + ActualDeliveryDate + "&") + //datetime?
            (!ResponseDate.HasValue ? "" : "ResponseDate=" + ResponseDate + "&") + //datetime?
            (string.IsNullOrEmpty(ResponseFromDevice) ? "" : "ResponseFromDevice=" + ResponseFromDevice + "&") + //string
            (!ResponseCount.HasValue ? "" : "ResponseCount=" + ResponseCount + "&") + //int?
            (MobileAppFK < 1 ? "" : (withParents ? "MobileAppMobileAppFK=" + MobileAppMobileAppFK.ToStringUrlParameters(withParents) + "&" : "MobileAppFK=" + MobileAppFK + "&")) + //int
            (SenderDeviceFK < 1 ? "" : (withParents ? "UserDeviceSenderDeviceFK=" + UserDeviceSenderDeviceFK.ToStringUrlParameters(withParents) + "&" : "SenderDeviceFK=" + SenderDeviceFK + "&")) + //int
            (string.IsNullOrEmpty(SenderNotes) ? "" : "SenderNotes=" + SenderNotes + "&") + //string
            (!SenderProcessedDate.HasValue ? "" : "SenderProcessedDate=" + SenderProcessedDate + "&") + //datetime?
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + //int?
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + //datetime?
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + //int?
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + //datetime?
            "IsDeleted=" + IsDeleted + "&" + //bool
            //[SysRowVersion] TimeStamp/RowVersion
            "SysRowVersion=" + SysRowVersion + "&" + //long
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + //string
            //[END]
            "END";
        }

        public string ToStringUrl()
        {
            // Strips ?, END and & from the form without parents, so the example above becomes
            // "EntryID=5ScheduledDeliveryDate=<date>IsDeleted=FalseSysRowVersion=9". Unlike
            // ToString, it leaves the Constants markers as they are.
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("END", "")
                .Replace("&", "");
        }

    }

    #endregion Table Model
}
