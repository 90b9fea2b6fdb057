using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbCourierCustomerAttachment", Schema = "dbo")]
	public partial class CourierCustomerAttachment
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } // EntryID (Primary key)

        [Display(Name = "Courier Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CourierCustomerCourierCustomerFK")]
        [Required]
        public int CourierCustomerFK { get; set; } // CourierCustomerFK

		[Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; } // Filename

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; } // FileSize

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; } // MimeType

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; } // Notes

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; } // AttachmentType

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } // CreatedBy

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; } // CreatedOn

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } // UpdatedBy

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; } // UpdatedOn

        [Display(Name = "Deleted?")]
		[Required]
        public bool IsDeleted { get; set; } // IsDeleted

		[Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } // SysRowVersion

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } // SysRef

		// ############################################################################################################################################## 
		
        private static string _sysDataSP = "CourierCustomerAttachment_Sys_1";
		public static string SysDataSP { 
			private get	{
				return _sysDataSP;
			}
			set {
				_sysDataSP = value;
			}
		}
		
		public string Base64Data { get; set; }
		
		public string _ModelName {
			get {
				return "CourierCustomerAttachment";
			}
		}
		
		public string _TableName {
			get {
				return "dbo.tbCourierCustomerAttachment";
			}
		}
		
		public string _SelectSQL {
			get {
				return "SELECT * FROM dbo.tbCourierCustomerAttachment";
			}
		}
		
		#if REPEAT // built in CourierCustomerAttachments.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&",""); 
		}
		#endif
		
		#if REPEAT // built in CourierCustomerAttachments.cs
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace(@"""", "%22").Replace("\\", "%5C").Replace("%7B%7B%22","%7B%22");
		}
		#endif
		
		#if REPEAT // built in CourierCustomerAttachments.cs
		public string ToStringUrlParameters(bool withParents = false) {
			return "?"
				+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
				+ (CourierCustomerFK >= 1 ? (!withParents ? "CourierCustomerFK=" + CourierCustomerFK.ToString() + "&" : "CourierCustomerCourierCustomerFK=" + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "~") : "")
				+ "Filename=" + (String.IsNullOrEmpty(Filename) ? "": Filename) + "&"
				+ "FileSize=" + (FileSize == null ? "" : FileSize.ToString()) + "&"
				+ "MimeType=" + (String.IsNullOrEmpty(MimeType) ? "": MimeType) + "&"
				+ "Notes=" + (String.IsNullOrEmpty(Notes) ? "": Notes) + "&"
				+ (AttachmentType == null ? "" : (withParents ? "CourierCustomerAttachmentTypeAttachmentType=" + CourierCustomerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "~&" : "AttachmentType=" + AttachmentType.ToString() + "&"))
				+ "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
				+ "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
				+ "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
				+ "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" 
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ "SysRef=" + (String.IsNullOrEmpty(SysRef) ? "": SysRef + "&")
				+ "";
		}
		#endif
		
		public string ToStringUrl() {
			return ToStringUrlParameters()
				.Replace("?", "")
				.Replace("&", "");
		}

		// ############################################################################################################################################## 
		// Parent: CourierCustomerCourierCustomerFK - tbCourierCustomer

		#if REPEAT // built in CourierCustomerAttachments.cs
		[InverseProperty("CourierCustomerAttachmentCourierCustomerFKs")]
		[ForeignKey("CourierCustomerFK")]
		public virtual CourierCustomer CourierCustomerCourierCustomerFK {
			get {
				return (CourierCustomerFK < 1 ? null : _CourierCustomerCourierCustomerFK != null ? _CourierCustomerCourierCustomerFK : _CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE EntryID = " + CourierCustomerFK.ToString()).FirstOrDefault());
			}
		}
		#endif
		private CourierCustomer _CourierCustomerCourierCustomerFK;
		
		// ############################################################################################################################################## 
		// Parent: CourierCustomerAttachmentTypeAttachmentType - tbCourierCustomerAttachmentType

		#if REPEAT // built in CourierCustomerAttachments.cs
		[InverseProperty("CourierCustomerAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual CourierCustomerAttachmentType CourierCustomerAttachmentTypeAttachmentType {
			get {
				return (AttachmentType == null ? null : _CourierCustomerAttachmentTypeAttachmentType != null ? _CourierCustomerAttachmentTypeAttachmentType : _CourierCustomerAttachmentTypeAttachmentType = DTO.CourierCustomerAttachmentType_X("SELECT * FROM tbCourierCustomerAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
			}
		}
		#endif
		private CourierCustomerAttachmentType _CourierCustomerAttachmentTypeAttachmentType;
		
		// ############################################################################################################################################## 
        // _System functions 

        #if REPEAT // built in CourierCustomerAttachments.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ""
                + "EXEC " + SysDataSP + " "
                + " @AuthUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@search = " + MyCode.Utils.valNull(search) + ""
                + ",@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ""
                + ",@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }
        #endif
		
        public static string RowFirst(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " "
                + " @AuthUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@search = " + MyCode.Utils.valNull(search) + ""
                + ",@id = " + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }
		
        public static string RowLast(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " "
                + " @AuthUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@search = " + MyCode.Utils.valNull(search) + ""
                + ",@id = " + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }
		
        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " "
                + " @AuthUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@search = " + MyCode.Utils.valNull(search) + ""
                + ",@id = " + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }
		
        public static string RowNext(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + " "
                + " @AuthUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + ",@search = " + MyCode.Utils.valNull(search) + ""
                + ",@id = " + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }
    }
}
