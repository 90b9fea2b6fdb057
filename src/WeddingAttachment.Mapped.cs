using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Web.Mvc;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;

namespace ErpWeb.Services.Models
{
	[Table("tbWeddingAttachment", Schema = "dbo")]
    public partial class WeddingAttachment
	{
        public WeddingAttachment()
		{
		}
		
		// Primary Key
        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
 		[Display(Name = "Id")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; }
		// Foreign Keys
		[ForeignKey("WeddingWeddingFK")]
 		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
        [Required]
		[Display(Name = "Wedding")]
		public int WeddingFK { get; set; }

		[Required]
		[MaxLength(250)]
        [DataType(DataType.MultilineText)]
		[Display(Name = "Filename")]
		public string Filename { get; set; }

		[Display(Name = "File Size")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? FileSize { get; set; }

		[MaxLength(150)]
		[Display(Name = "Mime Type")]
		public string MimeType { get; set; }

		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }
 		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name = "Attachment Type")]
		public int? AttachmentType { get; set; }
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
        [HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		// Additional Properties
		public string Base64Data { get; set; }

		public string _ModelName { get { return "WeddingAttachment"; } }
		public string _TableName { get { return "tbWeddingAttachment"; } }
		public string _SelectSQL { get { return "SELECT EntryID, WeddingFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbWeddingAttachment"; } }

        public override string ToString()
        {
            return (this.ToStringUrlParameters(false).Replace("~?", "").Replace("~/?", "").Replace("&", ""));
        }

        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents).Replace("~?", "~/?").Replace("&", ",\n").Replace("=", ":'").Replace("]", "']").Replace("[", "['"));
        }

		public string ToStringUrlParameters(bool withParents = false)
        {
            return ("~/?" +
				  (this.EntryID < 1 ? ("") : ("EntryID=" + this.EntryID.ToString() + "&"))
                + (this.WeddingFK < 1 ? ("") : (withParents ? ("&Wedding=" + this.WeddingWeddingFK.ToStringUrlParameters(withParents) + "") : ("WeddingFK=" + this.WeddingFK.ToString() + "&")))
                + (string.IsNullOrEmpty(this.Filename) ? ("") : ("Filename=" + this.Filename + "&"))
                + (!this.FileSize.HasValue ? ("") : ("FileSize=" + this.FileSize.ToString() + "&"))
                + (string.IsNullOrEmpty(this.MimeType) ? ("") : ("MimeType=" + this.MimeType + "&"))
                + (string.IsNullOrEmpty(this.Notes) ? ("") : ("Notes=" + this.Notes + "&"))
                + (!this.AttachmentType.HasValue ? ("") : (withParents ? ("&AttachmentType=" + this.WeddingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "") : ("AttachmentType=" + this.AttachmentType.ToString() + "&")))
                + (!this.CreatedBy.HasValue ? ("") : ("CreatedBy=" + this.CreatedBy.ToString() + "&"))
                + (!this.CreatedOn.HasValue ? ("") : ("CreatedOn=" + this.CreatedOn.ToString() + "&"))
                + (!this.UpdatedBy.HasValue ? ("") : ("UpdatedBy=" + this.UpdatedBy.ToString() + "&"))
                + (!this.UpdatedOn.HasValue ? ("") : ("UpdatedOn=" + this.UpdatedOn.ToString() + "&"))
                + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(this.SysRef) ? ("") : ("SysRef=" + this.SysRef + "&"))
				);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("~?", "").Replace("~/?", "").Replace("&", "");
        }

        [ForeignKey("WeddingFK")]
        [InverseProperty("WeddingAttachmentWeddingFKs")]
        public virtual Wedding WeddingWeddingFK
        {
            get
            {
                return (this.WeddingFK < 1 ? null : (this._WeddingWeddingFK ?? (this._WeddingWeddingFK = DTO.Wedding_X("SELECT * FROM tbWedding WHERE EntryID=" + this.WeddingFK.ToString()).FirstOrDefault())));
            }
        }
        private Wedding _WeddingWeddingFK { get; set; }
                
        [InverseProperty("WeddingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual WeddingAttachmentType WeddingAttachmentTypeAttachmentType
        {
            get
            {
                return (!this.AttachmentType.HasValue ? null : (this._WeddingAttachmentTypeAttachmentType ?? (this._WeddingAttachmentTypeAttachmentType = DTO.WeddingAttachmentType_X("SELECT * FROM tbWeddingAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault())));
            }
        }
        private WeddingAttachmentType _WeddingAttachmentTypeAttachmentType { get; set; }
        

		/**************************************************************************************************
			* functions and stored procedures
		**************************************************************************************************/
		internal static string _SysDataSP;
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		#if REPEAT // built in WeddingAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " '{\"DataType\":\"WeddingAttachment\",\"Action\":\"ALL\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":'" + Utils.valNull(search) + "', \"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in WeddingAttachment.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '{\"DataType\":\"WeddingAttachment\",\"Action\":\"FIRST\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":'" + Utils.valNull(search) + "', \"Key1\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in WeddingAttachment.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '{\"DataType\":\"WeddingAttachment\",\"Action\":\"LAST\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":'" + Utils.valNull(search) + "', \"Key1\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in WeddingAttachment.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '{\"DataType\":\"WeddingAttachment\",\"Action\":\"PREVIOUS\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":'" + Utils.valNull(search) + "', \"Key1\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
		#if REPEAT // built in WeddingAttachment.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '{\"DataType\":\"WeddingAttachment\",\"Action\":\"NEXT\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\",\"Search\":'" + Utils.valNull(search) + "', \"Key1\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WeddingAttachment_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name = "WeddingFK")]
		public int? WeddingFK_1 { get; set; }
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? FileSize_1 { get; set; }
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_1 { get; set; }
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[Display(Name = "WeddingFK")]
		[GenericCompare(CompareToPropertyName="WeddingFK_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WeddingFK_2 { get; set; }
		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="FileSize_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }
		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AttachmentType_1",ErrorMessage="End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }


		/**************************************************************************************************
			* functions and stored procedures
		**************************************************************************************************/
		string _SysDataSP = WeddingAttachment._SysDataSP;
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		

		public string Search()
		{
			return "EXEC " + SysDataSP + " '{\"DataType\":\"WeddingAttachment\",\"Action\":\"SEARCH\",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID) + ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\"" +
        (!this.EntryID_1.HasValue ? "" : ",\"EntryID_1\":" + Utils.valNull(this.EntryID_1.ToString(), true))
        + (!this.EntryID_2.HasValue ? "" : ",\"EntryID_2\":" + Utils.valNull(this.EntryID_2.ToString(), true))
        + (!this.WeddingFK_1.HasValue ? "" : ",\"WeddingFK_1\":" + Utils.valNull(this.WeddingFK_1.ToString(), true))
        + (!this.WeddingFK_2.HasValue ? "" : ",\"WeddingFK_2\":" + Utils.valNull(this.WeddingFK_2.ToString(), true))
        + (this.Filename_1 == null ? "" : ",\"Filename_1\":\"" + Utils.ReplaceQuote(this.Filename_1) + "\"")
        + (!this.FileSize_1.HasValue ? "" : ",\"FileSize_1\":" + Utils.valNull(this.FileSize_1.ToString(), true))
        + (!this.FileSize_2.HasValue ? "" : ",\"FileSize_2\":" + Utils.valNull(this.FileSize_2.ToString(), true))
        + (this.MimeType_1 == null ? "" : ",\"MimeType_1\":\"" + Utils.ReplaceQuote(this.MimeType_1) + "\"")
        + (this.Notes_1 == null ? "" : ",\"Notes_1\":\"" + Utils.ReplaceQuote(this.Notes_1) + "\"")
        + (!this.AttachmentType_1.HasValue ? "" : ",\"AttachmentType_1\":" + Utils.valNull(this.AttachmentType_1.ToString(), true))
        + (!this.AttachmentType_2.HasValue ? "" : ",\"AttachmentType_2\":" + Utils.valNull(this.AttachmentType_2.ToString(), true)) + "}'";
		}
	}
}
