using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for ChatNotes in the schema.
    /// </summary>
    [Table("tbChatNotes", Schema = "dbo")]
    public partial class ChatNotes
    {

        /// <summary> Cached associated Chat object.</summary>
        private Chat _ChatChatFK;

        /// <summary> Cached associated ChatUser object.</summary>
        private ChatUser _ChatUserNotedBy;

        /// <summary>
        /// Gets and sets the 'Id' column's value in the database.
        /// </summary>
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// Gets and sets the 'ChatFK' column's value in the database.
        /// </summary>
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Chat")]
        [ForeignKey(nameof(ChatChatFK))]
        public int ChatFK { get; set; } = 0;

        /// <summary>
        /// Gets and sets the 'DateNoted' column's value in the database.
        /// </summary>
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Noted")]
        [DataType(DataType.Date)]
        public DateTime DateNoted { get; set; }

        /// <summary>
        /// Gets and sets the 'NotedBy' column's value in the database.
        /// </summary>
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Noted By")]
        public int NotedBy { get; set; } = 0;

        /// <summary>
        /// Gets and sets the 'Notes' column's value in the database.
        /// </summary>
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        [AllowHtml]
        public string Notes { get; set; }

        /// <summary>
        /// Gets and sets the 'CreatedBy' column's value in the database.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } = null;

        /// <summary>
        /// Gets and sets the 'CreatedOn' column's value in the database.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } = null;

        /// <summary>
        /// Gets and sets the 'UpdatedBy' column's value in the database.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } = null;

        /// <summary>
        /// Gets and sets the 'UpdatedOn' column's value in the database.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } = null;

        /// <summary>
        /// Gets and sets the 'IsDeleted' column's value in the database.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// Gets and sets the 'SysRowVersion' column's value in the database.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        /// <summary>
        /// Gets and sets the 'SysRef' column's value in the database.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Gets the model name of this database object type.
        /// </summary>
        #if REPEAT // built in ChatNotes.cs
        public string _ModelName { get { return @"ChatNotes"; } }
        #endif

        /// <summary>
        /// Gets the table name of this database object type.
        /// </summary>
        #if REPEAT // built in ChatNotes.cs
        public string _TableName { get { return @"tbChatNotes"; } }
        #endif

        /// <summary>
        /// Gets the select SQL of this database object type.
        /// </summary>
        #if REPEAT // built in ChatNotes.cs
        public string _SelectSQL { get { return @"select * from [dbo].[tbChatNotes]"; } }
        #endif

        /// <summary>
        /// Returns the url parameters of the current ChatNotes as a string.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("=null", "=NULL").Replace("?&amp;", "?").Replace("&", "");
        }

        /// <summary>
        /// Returns a json string in the webapi standard return format containing the url parameters (use of virtual reference objects flag).
        /// </summary>
        /// <param name=@"withParents">Whether to include virtual reference objects in the url parameters or not.</param>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=null", "=NULL").Replace("?&amp;", "?")
.Replace("{", "{\"").Replace("=", "\":\"").Replace("}", "\"}");
        }

        /// <summary>
        /// Returns the url parameters of the current ChatNotes object as a string (use of virtual reference objects flag).
        /// </summary>
        /// <param name=@"withParents">Whether to include virtual reference objects in the url parameters or not.</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?"
+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : @"EntryID=-1&")
+ (ChatFK < 1 ? "" : withParents ? @"&ChatChatFK=" + ChatChatFK.ToStringUrlParameters(withParents) + "&" : @"ChatFK=" + ChatFK.ToString() + "&")
+ @"DateNoted=" + DateNoted + "&"
+ (NotedBy < 1 ? "" : withParents ? @"&ChatUserNotedBy=" + ChatUserNotedBy.ToStringUrlParameters(withParents) + "&" : @"NotedBy=" + NotedBy.ToString() + "&")
+ (string.IsNullOrEmpty(Notes) ? @"Notes=&" : @"Notes=" + Notes + "&")
+ (CreatedBy == null ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + "&")
+ (CreatedOn == null ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn + "&")
+ (UpdatedBy == null ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&")
+ (UpdatedOn == null ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn + "&")

+ @"IsDeleted=" + IsDeleted + "&"
+ @"SysRowVersion=" + SysRowVersion.ToString() + "&"
+ (string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + "&")
+ "";
        }

        /// <summary>
        /// Returns the url parameters of the current ChatNotes object as a string.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }

        /// <summary>
        /// Gets the associated Chat object, referenced by property 'ChatFK' containing the 'EntryID' value.
        /// </summary>
        [ForeignKey(nameof(ChatFK))]
        [InverseProperty(nameof(Chat.ChatNotesChatFKs))]
        public virtual Chat ChatChatFK
        {
            get
            {
                if (ChatFK >= 1)
                {
                    return _ChatChatFK == null ? _ChatChatFK = global::ErpWeb.Services.Models.DTO.Chat_X(@"select top 1 * from dbo.tbChat where EntryID = " + ChatFK.ToString()).FirstOrDefault() : _ChatChatFK;
                }
                else
                {
                    return null;
                }
            }

        }
        /// <summary>
        /// Gets the associated ChatUser object, referenced by property 'NotedBy' containing the 'EntryID' value.
        /// </summary>
        [ForeignKey(nameof(NotedBy))]
        [InverseProperty(nameof(ChatUser.ChatNotesNotedBys))]
        public virtual ChatUser ChatUserNotedBy
        {
            get
            {
                if (NotedBy >= 1)
                {
                    return _ChatUserNotedBy == null ? _ChatUserNotedBy = global::ErpWeb.Services.Models.DTO.ChatUser_X(@"select top 1 * from dbo.tbChatUser where EntryID = " + NotedBy.ToString()).FirstOrDefault() : _ChatUserNotedBy;
                }
                else
                {
                    return null;
                }
            }

        }
        /// <summary>
        /// Gets or sets the name of the stored procedure used for the search.
        /// </summary>
        #if REPEAT // built in ChatNotes.cs
        public static string SysDataSP { private get; set; } = "[dbo].[spSearch_ChatNotes]";
        #endif

        /// <summary>
        /// Builds the SQL statement that calls the search stored procedure for a page of ChatNotes records matching the search string.
        /// </summary>
        /// <param name=@"search">Part of a search where uri. Ie: 'SomeDBColumn=SomeSearchString'. Defaults to an empty search returning unfiltered results.</param>
        /// <param name=@"pageNo">The page number of the results. Defaults to the first page (1).</param>
        /// <param name=@"pageSize">The number of results per page. Defaults to return 25 records per page.</param>
        public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
        {
            return @"
 exec " + SysDataSP + @" "
+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
+ ", "
+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
+ ", "
+ Utils.valNull(search)
+ ", "
+ pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
+ ", "
+ pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
;
        }

        /// <summary>
        /// Builds the SQL statement that calls the search stored procedure to move to the first ChatNotes record.
        /// </summary>
        /// <param name=@"id">The id to be used as a starting point in the search.</param>
        /// <param name=@"search">Part of a search where uri. Ie: 'SomeDBColumn=SomeSearchString'. Defaults to a filter on the id only with no additional filter conditions.</param>
        public static string RowFirst(int id, string search = @"")
        {
            return @"
 exec " + SysDataSP + @" "
+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
+ ", "
+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
+ ", "
+ Utils.valNull(search)
+ ", "
+ id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
;
        }

        /// <summary>
        /// Builds the SQL statement that calls the search stored procedure to move to the last ChatNotes record.
        /// </summary>
        /// <param name=@"id">The id to be used as a starting point in the search.</param>
        /// <param name=@"search">Part of a search where uri. Ie: 'SomeDBColumn=SomeSearchString'. Defaults to a filter on the id only with no additional filter conditions.</param>
        public static string RowLast(int id, string search = @"")
        {
            return @"
 exec " + SysDataSP + @" "
+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
+ ", "
+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
+ ", "
+ Utils.valNull(search)
+ ", "
+ id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
;
        }

        /// <summary>
        /// Builds the SQL statement that calls the search stored procedure to move to the previous ChatNotes record.
        /// </summary>
        /// <param name=@"id">The id to be used as a starting point in the search.</param>
        /// <param name=@"search">Part of a search where uri. Ie: 'SomeDBColumn=SomeSearchString'. Defaults to a filter on the id only with no additional filter conditions.</param>
        public static string RowPrevious(int id, string search = @"")
        {
            return @"
 exec " + SysDataSP + @" "
+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
+ ", "
+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
+ ", "
+ Utils.valNull(search)
+ ", "
+ id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
;
        }

        /// <summary>
        /// Builds the SQL statement that calls the search stored procedure to move to the next ChatNotes record.
        /// </summary>
        /// <param name=@"id">The id to be used as a starting point in the search.</param>
        /// <param name=@"search">Part of a search where uri. Ie: 'SomeDBColumn=SomeSearchString'. Defaults to a filter on the id only with no additional filter conditions.</param>
        public static string RowNext(int id, string search = @"")
        {
            return @"
 exec " + SysDataSP + @" "
+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
+ ", "
+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
+ ", "
+ Utils.valNull(search)
+ ", "
+ id.ToString(global::System.Globalization.CultureInfo.InvariantCulture)
;
        }

    }

}
