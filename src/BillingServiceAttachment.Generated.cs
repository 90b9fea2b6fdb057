using System.Linq;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Linq.Dynamic;
using System.Web.Mvc;
using Newtonsoft.Json;
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Web;
using System.IO;
using System.Net.Mime;
namespace ErpWeb.Services.Models
{
[Table("tbBillingServiceAttachment", Schema="dbo")]

public partial class BillingServiceAttachment
{ 
    
 public BillingServiceAttachment()
	{

}


        static string _SysDataSP = "SK_ALL";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		
       		
		[Key]
	    [Display(Name = "Id")] 
       
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID {get;set;}
		
       		
        
        [ForeignKey("BillingServiceBillingServiceFK")]
	    [Display(Name = "Billing Service")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BillingServiceFK {get;set;}
		
       		
        [DataType(DataType.MultilineText)]
	    [Display(Name = "Filename")] 
        [MaxLength(250)]
        [Required]
        public string Filename {get;set;}
		
       		
	    [Display(Name = "File Size")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? FileSize {get;set;}
		
       		
	    [Display(Name = "Mime Type")] 
        [MaxLength(150)]
        public string MimeType {get;set;}
		
       		
        [MaxLength(50)]
	    [Display(Name = "Notes")] 
        public string Notes {get;set;}
		
       		
        
	    [Display(Name = "Attachment Type")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? AttachmentType {get;set;}
		
       		
	    [Display(Name = "Created By")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? CreatedBy {get;set;}
		
       		
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [Display(Name = "Created On")] 
        public  DateTime? CreatedOn {
				get;set;
		}
		
       		
	    [Display(Name = "Updated By")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? UpdatedBy {get;set;}
		
       		
        [DataType(DataType.Date)]
	    [Display(Name = "Updated On")] 
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime? UpdatedOn {
				get;set;
		}
		
       		
        [Required]
	    [Display(Name = "Deleted?")] 
        public Boolean IsDeleted {get;set;}
		
       		
        [HiddenInput]
	    [Display(Name = "Sys Row Version")] 
        public long SysRowVersion {get;set;}
		
       		
        [MaxLength(150)]
	    [Display(Name = "Sys Ref")] 
        public string SysRef {get;set;}
		
       
		
        public string _ModelName { get { return "BillingServiceAttachment"; } }
		
        public string _TableName { get { return "tbBillingServiceAttachment"; } }
		
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwBillingServiceAttachment]"; } }

        private BillingService _BillingServiceBillingServiceFK;
       [InverseProperty("BillingServiceAttachmentBillingServiceFKs")]
       [ForeignKey("BillingServiceFK")]
       public virtual BillingService  BillingServiceBillingServiceFK
        {
            get
            {
                if (BillingServiceFK>=1 && _BillingServiceBillingServiceFK == null) 
                {
                    _BillingServiceBillingServiceFK = DTO.BillingService_X("SELECT TOP 1 * FROM tbBillingService WHERE EntryID=" + BillingServiceFK.ToString()).FirstOrDefault();
                }

                return BillingServiceFK<1? null : _BillingServiceBillingServiceFK;
            }
        }

        private BillingServiceAttachmentType _BillingServiceAttachmentTypeAttachmentType;
       [ForeignKey("AttachmentType")]
       [InverseProperty("BillingServiceAttachmentAttachmentTypes")]
       public virtual BillingServiceAttachmentType  BillingServiceAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue && _BillingServiceAttachmentTypeAttachmentType == null) 
                {
                    _BillingServiceAttachmentTypeAttachmentType = DTO.BillingServiceAttachmentType_X("SELECT TOP 1 * FROM tbBillingServiceAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
                }

                return !AttachmentType.HasValue ? null : _BillingServiceAttachmentTypeAttachmentType;
            }
        }

  public override string ToString()
        {
            return ToStringUrlParameters().Replace("\'", "''").Replace("&nbsp;", " ").Replace("NULL,", "")+"";
        }


		public string ToStringJson(bool withParents = true)
		{

            return ToStringUrlParameters(withParents).Replace("\'", "''").Replace("&nbsp;", " ").Replace("&gt;",">").Replace("&lt;","<").Replace("NULL,", "null,")+"";
		}



		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"+
			                      (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                                  (BillingServiceFK < 1 ? "" : (withParents? "BillingServiceBillingServiceFK=" + BillingServiceBillingServiceFK.ToStringUrlParameters(withParents)+"&" : "BillingServiceFK=" + BillingServiceFK.ToString() + "&") )+
                                  (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                                  (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") +
                                  (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                                  (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                                  (!AttachmentType.HasValue ? "" : (withParents? "BillingServiceAttachmentTypeAttachmentType=" + BillingServiceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&" : "AttachmentType=" + AttachmentType.ToString() + "&") )+
                                  (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                                  (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                                  (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                                  (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
								  "IsDeleted=" + IsDeleted.ToString() + "&" +
								  "SysRowVersion=" + SysRowVersion.ToString() + "&"
                                  +(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                                  +""
			;
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","")+"";
		}



		
    public string Base64Data { get; set; }


public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
 return "EXEC "+SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +", "+ErpWeb.Services.MyCode.Utils.valNull(search) +", "+pageNo.ToString(CultureInfo.InvariantCulture)+", "+pageSize.ToString(CultureInfo.InvariantCulture);
}

public static string RowFirst(int id, string search = "") {
 return "EXEC "+SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +", "+ErpWeb.Services.MyCode.Utils.valNull(search) +", @First, "+id.ToString(CultureInfo.InvariantCulture)+"";
}

public static string RowLast(int id, string search = "") {
 return "EXEC "+SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +", "+ErpWeb.Services.MyCode.Utils.valNull(search) +", @Last, "+id.ToString(CultureInfo.InvariantCulture)+"";
}

public static string RowPrevious(int id, string search = "") {
 return "EXEC "+SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +", "+ErpWeb.Services.MyCode.Utils.valNull(search) +", @Previous, "+id.ToString(CultureInfo.InvariantCulture)+"";
}

public static string RowNext(int id, string search = "") {
 return "EXEC "+SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +", "+ErpWeb.Services.MyCode.Utils.valNull(search) +", @Next, "+id.ToString(CultureInfo.InvariantCulture)+"";
}

}
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class BillingServiceAttachment_Search
{ 
    
 public BillingServiceAttachment_Search()
	{

}


        string _SysDataSP = "SK_ALL";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		
       		
		[Display(Name = "EntryID")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?  EntryID_1 {get;set;}
		
       		
		[Display(Name = "BillingServiceFK")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?  BillingServiceFK_1 {get;set;}
		
       		
        [MaxLength(250)]
	    [Display(Name = "Filename")] 
        public string  Filename_1 {get;set;}
		
       		
		[Display(Name = "FileSize")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?  FileSize_1 {get;set;}
		
       		
	    [Display(Name = "MimeType")] 
        [MaxLength(150)]
        public string  MimeType_1 {get;set;}
		
       		
        [MaxLength(50)]
	    [Display(Name = "Notes")] 
        public string  Notes_1 {get;set;}
		
       		
		[Display(Name = "AttachmentType")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?  AttachmentType_1 {get;set;}
		
       		
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int?  EntryID_2 {get;set;}
		
       		
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillingServiceFK")] 
        [GenericCompare(CompareToPropertyName = "BillingServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int?  BillingServiceFK_2 {get;set;}
		
       		
        [MaxLength(250)]
	    [Display(Name = "Filename")] 
        public string  Filename_2 {get;set;}
		
       		
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")] 
        public int?  FileSize_2 {get;set;}
		
       		
	    [Display(Name = "MimeType")] 
        [MaxLength(150)]
        public string  MimeType_2 {get;set;}
		
       		
        [MaxLength(50)]
	    [Display(Name = "Notes")] 
        public string  Notes_2 {get;set;}
		
       		
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")] 
        public int?  AttachmentType_2 {get;set;}
		
       		
		
        #if REPEAT // built in tbBillingServiceAttachment.cs
        public string Search()
        {
            return "EXEC "+SysDataSP+" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + (!EntryID_1.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))+(!EntryID_2.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))+(!BillingServiceFK_1.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_1.ToString(), true))+(!BillingServiceFK_2.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_2.ToString(), true))+(Filename_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +(!FileSize_1.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))+(!FileSize_2.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))+(MimeType_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +(Notes_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +(!AttachmentType_1.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))+(!AttachmentType_2.HasValue ? "" :", " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
}
}
