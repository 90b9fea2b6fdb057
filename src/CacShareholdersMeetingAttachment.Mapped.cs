using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbCacShareholdersMeetingAttachment", Schema = "dbo")]
    public partial class CacShareholdersMeetingAttachment
    {
        #if REPEAT // built in CacShareholdersMeetingAttachment.cs
        public CacShareholdersMeetingAttachment() { }
        #endif

        #region Properties
		
			private static string _SysDataSP = "spu_Data";
			
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]          
        [Display(Name = "Id")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int EntryID { get; set; }
		
			[Required]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
			[Display(Name = "Cac Shareholders Meeting")]
 			[ForeignKey("CacShareholdersMeetingCacShareholdersMeetingFK")]
        public int CacShareholdersMeetingFK { get; set; }
			
			[DataType(DataType.MultilineText)]
			  
			[Display(Name = "Filename")]
			[MaxLength(250)]  
			[Required]
        public string Filename { get; set; }
       		
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
			[Display(Name = "File Size")]
      
        public int? FileSize { get; set; }
       		
			[Display(Name = "Mime Type")]
			[MaxLength(150)]  

        public string MimeType { get; set; }
       		
			[Display(Name = "Notes")]
			[MaxLength(150)]  

        public string Notes { get; set; }
       		
			[Display(Name = "Attachment Type")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public int? AttachmentType { get; set; }
       		
			[Display(Name = "Created By")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
      
        public int? CreatedBy { get; set; }
       		
			[DataType(DataType.Date)]
			[Display(Name = "Created On")]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
       		
			[Display(Name = "Updated By")]
			[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
      
        public int? UpdatedBy { get; set; }
       		
			[Display(Name = "Updated On")]
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
       		
			[Required]
			[Display(Name = "Deleted?")]
      
        public bool IsDeleted { get; set; }
       		
			[Display(Name = "Sys Row Version")]
			[HiddenInput]      
        public long SysRowVersion { get; set; }
       		
			[Display(Name = "Sys Ref")]
			[MaxLength(150)]  

        public string SysRef { get; set; }
       		
		public string Base64Data { get; set; }
		
        public string _ModelName
        {
            get { return "CacShareholdersMeetingAttachment"; }
        }
		
        public string _TableName
        {
            get { return "tbCacShareholdersMeetingAttachment"; }
        }
		
        public string _SelectSQL
        {
            get { return "select EntryID,CacShareholdersMeetingFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef from " + this._TableName + " a "; }
        }
		
        public override string ToString()
        {
            string Result = ToStringUrlParameters();
			Result = Result.Replace("?", "").Replace("&", "<br>").Replace("&", "");
            return Result;
        }
        public string ToStringJson(bool withParents = true)
        {
            string Result = ToStringUrlParameters(withParents);
			Result = Result.Replace("?", "").Replace("&", "<br>").Replace("{", "&#123;").Replace("}", "&#125;").Replace("\\", "\\\\");
            return Result;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string Result = "?";
			Result += EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&";
			Result += CacShareholdersMeetingFK < 1 ? "" : withParents ? "CacShareholdersMeetingFK=" + CacShareholdersMeetingCacShareholdersMeetingFK.ToStringUrlParameters(withParents) + "&" : "CacShareholdersMeetingFK=" + CacShareholdersMeetingFK.ToString() + "&";
			Result += string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&";
			Result += !FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&";
			Result += string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&";
			Result += string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&";
			Result += !AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + CacShareholdersMeetingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&";
			Result += !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&";
			Result += !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&";
			Result += !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
			Result += !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
			Result += "IsDeleted=";
			Result += IsDeleted.ToString();
			Result += "&";
			Result += "SysRowVersion=";
			Result += SysRowVersion.ToString();
			Result += "&";
			Result += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
			Result += "&";
            return Result;
        }
        public string ToStringUrl()
        {
            string Result = ToStringUrlParameters();
			Result = Result.Replace("?", "").Replace("&", "").Replace("&", "");
            return Result;
        }

        #endregion Properties

        #region Navigation Properties

			[ForeignKey("CacShareholdersMeetingFK"), InverseProperty("CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs")]
			public virtual CacShareholdersMeeting CacShareholdersMeetingCacShareholdersMeetingFK 
			{ 
				get
				{ 
					if (CacShareholdersMeetingFK < 1)
					{
						return null;
					}
    
					if (_CacShareholdersMeetingCacShareholdersMeetingFK == null){ 
    
						string SQL = "select * from tbCacShareholdersMeeting where EntryID=" + CacShareholdersMeetingFK.ToString();
						_CacShareholdersMeetingCacShareholdersMeetingFK = DTO.CacShareholdersMeeting_X(SQL).FirstOrDefault();
					}
    
					return _CacShareholdersMeetingCacShareholdersMeetingFK; 
				} 
			}
    
			private CacShareholdersMeeting _CacShareholdersMeetingCacShareholdersMeetingFK;
    
        
			[ForeignKey("AttachmentType"), InverseProperty("CacShareholdersMeetingAttachmentAttachmentTypes")]
			public virtual CacShareholdersMeetingAttachmentType CacShareholdersMeetingAttachmentTypeAttachmentType 
			{ 
				get
				{ 
					if (!AttachmentType.HasValue)
					{
						return null;
					}
    
					if (_CacShareholdersMeetingAttachmentTypeAttachmentType == null){ 
    
						string SQL = "select * from tbCacShareholdersMeetingAttachmentType where EntryID=" + AttachmentType.ToString();
						_CacShareholdersMeetingAttachmentTypeAttachmentType = DTO.CacShareholdersMeetingAttachmentType_X(SQL).FirstOrDefault();
					}
    
					return _CacShareholdersMeetingAttachmentTypeAttachmentType; 
				} 
			}
    
			private CacShareholdersMeetingAttachmentType _CacShareholdersMeetingAttachmentTypeAttachmentType;
    

        #endregion Navigation Properties

	#region Tools
	
		#region Common Properties
		
			#if REPEAT // built in CacShareholdersMeetingAttachment.cs
			public static string SysDataSP
			{ 
				private get { return _SysDataSP; }
                set { _SysDataSP = value; }
			}
			#endif
		
		#endregion Common Properties
		
		#region Read Only
		
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return "Exec "+SysDataSP+" 'CacShareholdersMeetingAttachment','GGaaGBA', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);     
        }

        public static string RowFirst(int id, string search = "")
        {
			return "Exec "+SysDataSP+" 'CacShareholdersMeetingAttachment','GGaaGBA', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + MyCode.Utils.valNull(search) + ", 1, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
			return "Exec "+SysDataSP+" 'CacShareholdersMeetingAttachment','GGaaGBA', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + MyCode.Utils.valNull(search) + ", 9999999, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
			return "Exec "+SysDataSP+" 'CacShareholdersMeetingAttachment','GGaaGBA', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + MyCode.Utils.valNull(search) + ", 9999998, 2, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
			return "Exec "+SysDataSP+" 'CacShareholdersMeetingAttachment','GGaaGBA', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + MyCode.Utils.valNull(search) + ", 9999998, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
		
		#endregion Read Only	
	
	#endregion Tools
    }

}
