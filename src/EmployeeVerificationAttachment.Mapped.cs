using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web;
using System.Data.Entity.Validation;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbEmployeeVerificationAttachment", Schema = "dbo")]
    public partial class EmployeeVerificationAttachment 
    {
 
		/// <summary>
		/// Constructor for the class EmployeeVerificationAttachment
		/// </summary>
		public EmployeeVerificationAttachment() 
		{
            
		}
 
		private static string SP = "_RowGetPage __";


        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; } 


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Employee Verification")]
        [Required]
        [ForeignKey("EmployeeVerificationEmployeeVerificationFK")]
        public int EmployeeVerificationFK { get; set; } 


        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        [Display(Name = "Filename")]
        public string Filename { get; set; } 


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; } 


        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; } 


        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; } 


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; } 


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } 


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } 


        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } 


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } 


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } 


        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get; set; } 


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } 

        public string Base64Data { get; set; }



		public String _ModelName { get { return "EmployeeVerificationAttachment"; } }
		public String _TableName { get { return "tbEmployeeVerificationAttachment"; } }
		public String _SelectSQL { get { return @"
SELECT EmployeeVerificationAttachment.EntryID as [EntryID]
, EmployeeVerificationAttachment.EmployeeVerificationFK as [EmployeeVerificationFK]
, EmployeeVerificationAttachment.Filename as [Filename]
, EmployeeVerificationAttachment.FileSize as [FileSize]
, EmployeeVerificationAttachment.MimeType as [MimeType]
, EmployeeVerificationAttachment.Notes as [Notes]
, EmployeeVerificationAttachment.AttachmentType as [AttachmentType]
, EmployeeVerificationAttachment.CreatedBy as [CreatedBy]
, EmployeeVerificationAttachment.CreatedOn as [CreatedOn]
, EmployeeVerificationAttachment.UpdatedBy as [UpdatedBy]
, EmployeeVerificationAttachment.UpdatedOn as [UpdatedOn]
, EmployeeVerificationAttachment.IsDeleted as [IsDeleted]
, EmployeeVerificationAttachment.SysRowVersion as [SysRowVersion]
, EmployeeVerificationAttachment.SysRef as [SysRef]

FROM [tbEmployeeVerificationAttachment] EmployeeVerificationAttachment
"; } }

		#region ToString

		/// <summary>
		/// Returns URL string for this object
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			return ToStringUrlParameters(withParents : false)
					.Replace("?", "")
					.Replace("EmployeeVerificationAttachment", "")
					.Replace("&", "");
		}

		/// <summary>
		/// Returns Json string for this object
		/// </summary>
		/// <returns>String</returns>
		#if REPEAT // built in EmployeeVerificationAttachment.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
					.Replace("?", "{")
					.Replace("EmployeeVerificationAttachment", "")
					.Replace("&", "}");
		}
		#endif

		/// <summary>
		/// Returns URL Parameter string for this object
		/// </summary>
		/// <returns>String</returns>
		#if REPEAT // built in EmployeeVerificationAttachment.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return  "?" +
					(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString()+"&") + 
					(EmployeeVerificationFK < 1 ? "" : withParents == true ? "EmployeeVerificationFK="+ EmployeeVerificationEmployeeVerificationFK.ToStringUrlParameters(withParents) + "&" : "&EmployeeVerificationFK=" + EmployeeVerificationFK.ToString()+"&") + 
					(String.IsNullOrEmpty(Filename)?"": "Filename="+ Filename+"&") + 
					(!FileSize.HasValue ? "" : "FileSize="+ FileSize.ToString()+"&") + 
					(String.IsNullOrEmpty(MimeType)?"": "MimeType="+ MimeType+"&") + 
					(String.IsNullOrEmpty(Notes)?"": "Notes="+ Notes+"&") + 
					(!AttachmentType.HasValue ? "" : withParents == true ? "AttachmentType="+ EmployeeVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "&AttachmentType=" + AttachmentType.ToString()+"&") + 
					(!CreatedBy.HasValue ? "" : "CreatedBy="+ CreatedBy.ToString()+"&") + 
					(!CreatedOn.HasValue ? "" : "CreatedOn="+ CreatedOn.ToString()+"&") + 
					(!UpdatedBy.HasValue ? "" : "UpdatedBy="+ UpdatedBy.ToString()+"&") + 
					(!UpdatedOn.HasValue ? "" : "UpdatedOn="+ UpdatedOn.ToString()+"&") + 
					"IsDeleted="+ IsDeleted.ToString()+"&" + 
					"SysRowVersion="+ SysRowVersion.ToString()+"&" + 
					(String.IsNullOrEmpty(SysRef)?"": "SysRef="+ SysRef+"&") + 
					"";
		}
		#endif

		/// <summary>
		/// Returns URL Parameter string for this object
		/// </summary>
		/// <returns>String</returns>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(withParents: false)
					.Replace("?", "")
					.Replace("&", "");
		}

		#endregion


		#region Onetoolkit_Parents

		///<summary>
		/// NavigationProperty used to select 
		/// related record from dbo.EmployeeVerification_X
		/// </summary>
		[InverseProperty("EmployeeVerificationAttachmentEmployeeVerificationFKs")]
		[ForeignKey("EmployeeVerificationFK")]
		public virtual EmployeeVerification EmployeeVerificationEmployeeVerificationFK 
		{ 
			get  
			{
				if(EmployeeVerificationFK < 1 ) return null;
				else return employeeVerificationEmployeeVerificationFK ?? (employeeVerificationEmployeeVerificationFK = DTO.EmployeeVerification_X("SELECT * FROM tbEmployeeVerification WHERE EntryID="+ EmployeeVerificationFK.ToString()).FirstOrDefault());
			}	
		}
		private EmployeeVerification employeeVerificationEmployeeVerificationFK;

		///<summary>
		/// NavigationProperty used to select 
		/// related record from dbo.EmployeeVerificationAttachmentType_X
		/// </summary>
		[InverseProperty("EmployeeVerificationAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual EmployeeVerificationAttachmentType EmployeeVerificationAttachmentTypeAttachmentType 
		{ 
			get  
			{
				if(AttachmentType == null) return null;
				else return employeeVerificationAttachmentTypeAttachmentType ?? (employeeVerificationAttachmentTypeAttachmentType = DTO.EmployeeVerificationAttachmentType_X("SELECT * FROM tbEmployeeVerificationAttachmentType WHERE EntryID="+ AttachmentType.ToString()).FirstOrDefault());
			}	
		}
		private EmployeeVerificationAttachmentType employeeVerificationAttachmentTypeAttachmentType;


		#endregion

		public static string SysDataSP
		{
			private get { return SP; }
			set { SP = value; }
		}
    
		/// <summary>
		/// Select records from a stored procedure <br />
		/// <ul>
		/// <li>parameter: search = ""</li>
		/// <li>parameter: pageNo = 1</li>
		/// <li>parameter: pageSize = 25</li>
		/// </ul>
		/// <code>
		/// Returns the string: EXEC [SysDataSP] @UserId = 'X', @SessionID = 'Y', @search = ..., @pageNo = 1, @pageSize = 25
		/// </code>
		/// </summary>
		/// <returns>Query string</returns>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return	"EXEC " + SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                    "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + 
					"', @search = "+ Utils.valNull(search) + ""+
					", @pageNo = "+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+""+
					", @pageSize = "+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Select the first record using a stored procedure <br />
		/// <ul>
		/// <li>parameter: Id</li>
		/// <li>parameter: search = ""</li>
		/// </ul>
		/// <code>
		/// Returns the string: EXEC [SysDataSP] @UserId = 'X', @SessionID = 'Y', @search = ..., @rowFirst = id
		/// </code>
		/// </summary>
		/// <returns>Query string</returns>
		public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
                    "', @search = " + Utils.valNull(search) + ""+
					", @rowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Select the last record using a stored procedure <br />
		/// <ul>
		/// <li>parameter: Id</li>
		/// <li>parameter: search = ""</li>
		/// </ul>
		/// <code>
		/// Returns the string: EXEC [SysDataSP] @UserId = 'X', @SessionID = 'Y', @search = ..., @rowLast = id
		/// </code>
		/// </summary>
		/// <returns>Query string</returns>
		public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
                    "', @search = " + Utils.valNull(search) + ""+
					", @rowLast = "+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Select the previous record using a stored procedure <br />
		/// <ul>
		/// <li>parameter: Id</li>
		/// <li>parameter: search = ""</li>
		/// </ul>
		/// <code>
		/// Returns the string: EXEC [SysDataSP] @UserId = 'X', @SessionID = 'Y', @search = ..., @rowPrevious = id
		/// </code>
		/// </summary>
		/// <returns>Query string</returns>
		public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
                    "', @search = " + Utils.valNull(search) + ""+
					", @rowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Select the next record using a stored procedure <br />
		/// <ul>
		/// <li>parameter: Id</li>
		/// <li>parameter: search = ""</li>
		/// </ul>
		/// <code>
		/// Returns the string: EXEC [SysDataSP] @UserId = 'X', @SessionID = 'Y', @search = ..., @rowNext = id
		/// </code>
		/// </summary>
		/// <returns>Query string</returns>
		public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
                    "', @search = " + Utils.valNull(search) + ""+
					", @rowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeVerificationAttachment_Search
    {
	

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeVerificationFK")]
        public int? EmployeeVerificationFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare ( CompareToPropertyName = "EntryID_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual  , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeVerificationFK")]
        [GenericCompare ( CompareToPropertyName = "EmployeeVerificationFK_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual  , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeVerificationFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare ( CompareToPropertyName = "FileSize_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual  , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare ( CompareToPropertyName = "AttachmentType_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual  , ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

		public string SysDataSP { private get; set; } = "_RowGetPage __";
		
		public string Search()
		{
			string search = "EXEC " + SysDataSP + 
					" @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    " @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
					(EntryID_1 == null ? "" : ", @EntryID_1 = " +  Utils.valNull(EntryID_1.ToString(), true)) +
					(EntryID_2 == null ? "" : ", @EntryID_2 = " +  Utils.valNull(EntryID_2.ToString(), true)) +
					(EmployeeVerificationFK_1 == null ? "" : ", @EmployeeVerificationFK_1 = " +  Utils.valNull(EmployeeVerificationFK_1.ToString(), true)) +
					(EmployeeVerificationFK_2 == null ? "" : ", @EmployeeVerificationFK_2 = " +  Utils.valNull(EmployeeVerificationFK_2.ToString(), true)) +
					(Filename_1 == null ? "" : ", @Filename_1 = " +  Utils.valNull(Filename_1, false)) +
					(FileSize_1 == null ? "" : ", @FileSize_1 = " +  Utils.valNull(FileSize_1.ToString(), true)) +
					(FileSize_2 == null ? "" : ", @FileSize_2 = " +  Utils.valNull(FileSize_2.ToString(), true)) +
					(MimeType_1 == null ? "" : ", @MimeType_1 = " +  Utils.valNull(MimeType_1, false)) +
					(Notes_1 == null ? "" : ", @Notes_1 = " +  Utils.valNull(Notes_1, false)) +
					(AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " +  Utils.valNull(AttachmentType_1.ToString(), true)) +
					(AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " +  Utils.valNull(AttachmentType_2.ToString(), true)) +
					"";
			
		    return search;
		}    
	}
}
