using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbEmailSent", Schema="dbo")]
	public partial class EmailSent
	{
		public EmailSent()
		{
		}
	
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		public int EntryID { get; set; }
	
		[ForeignKey("NoncorporateNoncorporateFK")]
		[Display(Name = "Noncorporate")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int NoncorporateFK { get; set; }
	
		[Display(Name = "Email ID")]
		[MaxLength(50)]
		[Required]
		public string EmailID { get; set; }
	
		[Display(Name = "Email To")]
		[MaxLength(800)]
		[EmailAddress(ErrorMessage="Invalid Email Address")]
		[DataType(DataType.EmailAddress)]
		public string EmailTo { get; set; }
	
		[Display(Name = "Email From")]
		[MaxLength(800)]
		[EmailAddress(ErrorMessage="Invalid Email Address")]
		[DataType(DataType.EmailAddress)]
		public string EmailFrom { get; set; }
	
		[Display(Name = "Email Cc")]
		[MaxLength(800)]
		[EmailAddress(ErrorMessage="Invalid Email Address")]
		[DataType(DataType.EmailAddress)]
		public string EmailCc { get; set; }
	
		[Display(Name = "Email Bcc")]
		[MaxLength(800)]
		[EmailAddress(ErrorMessage="Invalid Email Address")]
		[DataType(DataType.EmailAddress)]
		public string EmailBcc { get; set; }
	
		[Display(Name = "Sent On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? SentOn { get; set; }
	
		[Display(Name = "Subject")]
		[DataType(DataType.MultilineText)]
		[MaxLength(500)]
		[Required]
		public string Subject { get; set; }
	
		[MaxLength(4000)]
		[AllowHtml]
		[Display(Name = "Body")]
		[DataType(DataType.MultilineText)]
		public string Body { get; set; }
	
		[Display(Name = "Plaintext?")]
		[Required]
		public bool IsPlaintext { get; set; }
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Email Folder")]
		public int? EmailFolderFK { get; set; }
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
	
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn { get; set; }
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
	
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn { get; set; }
	
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
	
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
	
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
			
		//CRUD
		public string _ModelName { get { return "EmailSent"; } }
		public string _TableName { get { return "tbEmailSent"; } }
		/// <summary>The select of all the columns of tbEmailSent, before its WHERE (CRUD.EmailSentAttachment-EmailSent.cs).</summary>
		public const string Select = "SELECT * FROM tbEmailSent";
	
		public string _SelectSQL { get { return "EXEC spEmailSent @Action='SELECT', @DBUserEntryID="; } }
	
		#if REPEAT // built in EmailSentModel.cs
		public override string ToString() {
	        return ToStringUrlParameters().Replace("±", "¦").Replace("ª", "Ä").Replace("±", "");
	    }
	    public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("±", "¦").Replace("ª", "Ä").Replace("X±", "ª").Replace("±X", "±^").Replace("Xª", "Xº");
		}
	    public string ToStringUrlParameters(bool withParents = false){
			return
				string.Concat(
							"±"
							, (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "±")
							, (NoncorporateFK < 1 ? "" : withParents ? "&NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "±" : "&NoncorporateFK=" + NoncorporateFK.ToString() + "±")
							, (string.IsNullOrEmpty(EmailID) ? "" : "&EmailID=" + EmailID + "±")
							, (string.IsNullOrEmpty(EmailTo) ? "" : "&EmailTo=" + EmailTo + "±")
							, (string.IsNullOrEmpty(EmailFrom) ? "" : "&EmailFrom=" + EmailFrom + "±")
							, (string.IsNullOrEmpty(EmailCc) ? "" : "&EmailCc=" + EmailCc + "±")
							, (string.IsNullOrEmpty(EmailBcc) ? "" : "&EmailBcc=" + EmailBcc + "±")
							, (!SentOn.HasValue ? "" : "&SentOn=" + SentOn.ToString() + "±")
							, (string.IsNullOrEmpty(Subject) ? "" : "&Subject=" + Subject + "±")
							, (string.IsNullOrEmpty(Body) ? "" : "&Body=" + Body + "±")
							, "&IsPlaintext="
							, IsPlaintext.ToString()
							, "±"
							, (!EmailFolderFK.HasValue ? "" : withParents ? "&EmailFolderFK=" + EmailFolderEmailFolderFK.ToStringUrlParameters(withParents) + "±" : "&EmailFolderFK=" + EmailFolderFK.ToString() + "±")
							, (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "±")
							, (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "±")
							, (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "±")
							, (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "±")
							, "&IsDeleted="
							, IsDeleted.ToString()
							, "±"
							, "&SysRowVersion="
							, SysRowVersion.ToString()
							, "±"
							, (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "±")
							, "±"
						)
					;
	    }		
		public string ToStringUrl() {
	        return ToStringUrlParameters().Replace("±", "").Replace("±", "").Replace("±", "");
	    }
		#endif
	
	
		//ONE TO MANY
	
		public virtual async Task<ICollection<EmailSentAttachment>> EmailSentAttachmentEmailSentFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
				sqlFilter = "AND " + sqlFilter;
			}

			return await DTO.EmailSentAttachment("SELECT * FROM tbEmailSentAttachment WHERE EmailSentFK = " + this.EntryID + sqlFilter + " ORDER BY EntryID");
		}
		//MANY TO ONE	
			
		[ForeignKey("NoncorporateFK")]
        [InverseProperty("EmailSentNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK {
			get {
				
				if (NoncorporateFK >= 1) {
					return _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE tbNoncorporate.EntryID=" + NoncorporateFK.ToString()).FirstOrDefault()); }
						else {
					return null;
				}
		
			}
		}
		private Noncorporate _NoncorporateNoncorporateFK;
		
			
		[ForeignKey("EmailFolderFK")]
        [InverseProperty("EmailSentEmailFolderFKs")]
		public virtual EmailFolder EmailFolderEmailFolderFK {
			get {
				
				if (EmailFolderFK != null) {
					return _EmailFolderEmailFolderFK ?? (_EmailFolderEmailFolderFK = DTO.EmailFolder_X("SELECT * FROM tbEmailFolder WHERE tbEmailFolder.EntryID=" + EmailFolderFK.ToString()).FirstOrDefault()); }
						else {
					return null;
				}
		
			}
		}
		private EmailFolder _EmailFolderEmailFolderFK;
		
		// SystemData(SP) only used to select data, not insert/update/delete
		private static string _SysDataSP = "spEmailSent";
		public static string SysDataSP { 
			private get { return _SysDataSP; } 
			set { _SysDataSP = value;}
		}

		#if REPEAT // built in EmailSentModel.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return 
				"EXEC " + SysDataSP + " @Action='ALL', @DBUserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) + ", @DBUserSessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search)
				+ ", @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		public static string RowFirst(int id, string search = "") {
			return 
				"EXEC " + SysDataSP + " @Action='ROWNO', @DBUserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) + ", @DBUserSessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search)
				+ ", @Value=-2147483648, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return 
				"EXEC " + SysDataSP + " @Action='ROWNO', @DBUserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) + ", @DBUserSessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search)
				+ ", @Value=2147483647, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return 
				"EXEC " + SysDataSP + " @Action='ROWNO', @DBUserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) + ", @DBUserSessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search)
				+ ", @Value=-1, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return 
				"EXEC " + SysDataSP + " @Action='ROWNO', @DBUserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) + ", @DBUserSessionID="+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search)
				+ ", @Value=1, @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		public int? CorporateFK { get; set; }
		public bool IsOpened { get; set; }
		public DateTime? SendDate { get; set; }
		public string ToEmail { get; set; }
		public string RequestJsonString { get; set; }
		public string SendGridResult { get; set; }
	}
}
