using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTodoChatAttachment", Schema = "dbo")]
    public partial class TodoChatAttachment
    {
        public TodoChatAttachment()
        {
        }

        static string _SysDataSP = "TodoChatAttachment_X";



        /// <summary>
        /// Id
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key()]
		public int EntryID		{ get; set; } 
						

        /// <summary>
        /// Todo Chat
        /// </summary>
        [ForeignKey("TodoChatTodoChatFK")]
        [Display(Name = "Todo Chat")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int TodoChatFK		{ get; set; } 
						

        /// <summary>
        /// Filename
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
		[Required()]
		public string Filename		{ get; set; } 
						

        /// <summary>
        /// File Size
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize		{ get; set; } 
						

        /// <summary>
        /// Mime Type
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType		{ get; set; } 
						

        /// <summary>
        /// Notes
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes		{ get; set; } 
						

        /// <summary>
        /// Attachment Type
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType		{ get; set; } 
						

        /// <summary>
        /// Created By
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy		{ get; set; } 
						

        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> CreatedOn		{ get; set; } 
						

        /// <summary>
        /// Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy		{ get; set; } 
						

        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> UpdatedOn		{ get; set; } 
						

        /// <summary>
        /// Deleted?
        /// </summary>
        [Display(Name = "Deleted?")]
		[Required()]
		public bool IsDeleted		{ get; set; } 
						

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
		public long SysRowVersion		{ get; set; } 
						

        /// <summary>
        /// Sys Ref
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef		{ get; set; } 

        public string Base64Data { get; set; }

        public string _ModelName => "TodoChatAttachment";
        public string _TableName => "tbTodoChatAttachment";
        #if REPEAT // built in TodoChatAttachment.cs
        public string _SelectSQL => "SELECT * FROM [dbo].[tbTodoChatAttachment]";
        #endif




        /// <summary>
        /// returns the record in the form of a url
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", "^").Replace("=", ">").Replace("&", "");
        }


        /// <summary>
        /// returns the record in the form of a url
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "^")
                .Replace("=", ">")
                .Replace("\"", @"\""")
                .Replace("((", "{")
                .Replace("))", "}");
        }

        /// <summary>
        /// returns the record in the form of a url URL Parameters style
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : $"EntryID={EntryID.ToString()}")
				+ (TodoChatFK < 1 ? "" : (withParents ? "&TodoChatFK((" + TodoChatTodoChatFK.ToStringUrlParameters(withParents) + "))" : $"&TodoChatFK={TodoChatFK.ToString()}"))
				+ (string.IsNullOrEmpty(Filename) ? "" : $"&Filename={Filename}")
				+ (!FileSize.HasValue ? "" : $"&FileSize={FileSize.ToString()}")
				+ (string.IsNullOrEmpty(MimeType) ? "" : $"&MimeType={MimeType}")
				+ (string.IsNullOrEmpty(Notes) ? "" : $"&Notes={Notes}")
				+ (!AttachmentType.HasValue ? "" : (withParents ? "&AttachmentType((" + TodoChatAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "))" : $"&AttachmentType={AttachmentType.ToString()}"))
				+ (!CreatedBy.HasValue ? "" : $"&CreatedBy={CreatedBy.ToString()}")
				+ (!CreatedOn.HasValue ? "" : $"&CreatedOn={CreatedOn.ToString()}")
				+ (!UpdatedBy.HasValue ? "" : $"&UpdatedBy={UpdatedBy.ToString()}")
				+ (!UpdatedOn.HasValue ? "" : $"&UpdatedOn={UpdatedOn.ToString()}")
				+ $"&IsDeleted={IsDeleted.ToString()}"
				+ $"&SysRowVersion={SysRowVersion.ToString()}"
				+ (string.IsNullOrEmpty(SysRef) ? "" : $"&SysRef={SysRef}")
				;
        }

        /// <summary>
        /// returns the record in the form of a url URL Parameters style
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Todo Chat
        /// </summary>
        [ForeignKey("TodoChatFK")]
        [InverseProperty("TodoChatAttachmentTodoChatFKs")]
        public virtual TodoChat TodoChatTodoChatFK
        {
            get
            {
                if (TodoChatFK >= 1)
                {
                    return _TodoChatTodoChatFK == null ? _TodoChatTodoChatFK = DTO.TodoChat_X("SELECT * FROM tbTodoChat WHERE EntryID = " + TodoChatFK.ToString()).FirstOrDefault() : _TodoChatTodoChatFK;
                } 
                else
                {
                    return null;
                }
            }
            
        }

        /// <summary>
        /// Attachment Type
        /// </summary>
        [InverseProperty("TodoChatAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual TodoChatAttachmentType TodoChatAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                {
                    return _TodoChatAttachmentTypeAttachmentType == null ? _TodoChatAttachmentTypeAttachmentType = DTO.TodoChatAttachmentType_X("SELECT * FROM tbTodoChatAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault() : _TodoChatAttachmentTypeAttachmentType;
                } 
                else
                {
                    return null;
                }
            }
            
        }

        public static string SysDataSP 
        { 
            private get 
            { 
                return _SysDataSP; 
            } 
            set 
            { 
                _SysDataSP = value; 
            } 
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [dbo].[" + SysDataSP +
                              "] @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                             ",@SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                             ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                             ",@pageNo=" + pageNo +
                             ",@pageSize=" + pageSize;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP +
                                     "] @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                                    ",@SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                                    ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                                    ",@id=" + id;
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP +
                                   "] @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                                  ",@SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                                  ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                                  ",@id=" + id;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP +
                                 "] @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                                ",@SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                                ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                                ",@id=" + id;
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP +
                                "] @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                               ",@SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                               ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                               ",@id=" + id;
        }

		TodoChat _TodoChatTodoChatFK;

		TodoChatAttachmentType _TodoChatAttachmentTypeAttachmentType;

	}
}
