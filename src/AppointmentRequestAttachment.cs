/*
 * Represents one appointment-request attachment row for an MVC app and builds the text that reads
 * it back: attributes drive validation, display and table mapping, the ToString variants flatten
 * the field values into query-string or semicolon form, and the two navigation getters load parent
 * rows on first use by passing a SELECT string to DTO methods and caching the result. The static
 * methods build "exec" calls to a stored procedure whose name is held in one static field, so
 * changing that field redirects every list and row-navigation call for all instances.
 * AppointmentRequestAttachment_Search holds paired lower and upper bounds and turns the non-null
 * ones into a 'List' call to the same procedure.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbAppointmentRequestAttachment", Schema = "dbo")]
    public  partial class AppointmentRequestAttachment
    {
        /// <summary>
        /// Caches for the two navigation getters, filled on first successful lookup and never
        /// cleared, so changing AppointmentRequestFK or AttachmentType after a load still returns
        /// the earlier parent.
        /// </summary>
        private AppointmentRequest _AppointmentRequestAppointmentRequestFK;
        private AppointmentRequestAttachmentType _AppointmentRequestAttachmentTypeAttachmentType;

      public AppointmentRequestAttachment()
        {
        }


        /// <summary>
        /// Static, so one procedure name is shared by every instance and every caller of ALL and
        /// the Row methods; SysDataSP is its only accessor.
        /// </summary>
        static string _SysDataSP = "sysDataRetrieve_tbAppointmentRequestAttachment";   
        /// <summary>
        /// Identity key assigned by the database; values below 1 are treated as unsaved by
        /// ToStringUrlParameters, which then writes an empty EntryID.
        /// </summary>
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID {get;set;} 
        
        /// <summary>
        /// The name points at the navigation property below, tying this column to the lazily loaded
        /// parent request.
        /// </summary>
        [ForeignKey("AppointmentRequestAppointmentRequestFK")]  
        [Display(Name="Appointment Request")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AppointmentRequestFK {get;set;} 
        
        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename {get;set;} 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="File Size")]
        public int? FileSize {get;set;} 
        [MaxLength(150)]
        [Display(Name="Mime Type")]
        public string MimeType {get;set;} 
        
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Attachment Type")]
        public int? AttachmentType {get;set;} 
        
        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        [AllowHtml]
        [MaxLength(4000)]
        [Display(Name="Notes")]
        public string Notes {get;set;} 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy {get;set;} 
        
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so edit fields show the same text that
        /// display views do.
        /// </summary>
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Created On")]
        public DateTime? CreatedOn {get;set;} 
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy {get;set;} 
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [Display(Name="Updated On")]
        public DateTime? UpdatedOn {get;set;} 
        
        /// <summary>
        /// Non-nullable, so it is always written by ToStringUrlParameters, as True or False, with
        /// no empty-value case.
        /// </summary>
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted {get;set;} 
        
        /// <summary>
        /// Rendered as a hidden form field so the row version goes out with the form and comes back
        /// on post.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion {get;set;} 
        
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef {get;set;} 

		 public string Base64Data { get; set; } 


        public string _ModelName  { get { return "AppointmentRequestAttachment"; } }
        public string _TableName  { get { return "tbAppointmentRequestAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbAppointmentRequestAttachment"; } }
        

        /// <summary>
        /// Starts from the url form and strips it to readable text:
        /// "?searchBy=all&amp;ignore=&amp;EntryID=5" becomes "; ignore=; EntryID=5" after "&amp;"
        /// turns into "; ", "?" is removed and "searchBy=all" is deleted.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&","; ")
                .Replace("?", "")
                .Replace("searchBy=all", "")
                ;
        }


        /// <summary>
        /// Chains replacements on the url form to get quoted pairs: "&amp;" becomes "; ", "?" is
        /// dropped, then each ";" becomes "\", \"", so "?searchBy=all&amp;ignore=" yields
        /// searchBy=all", " ignore=. withParents defaults to true here, so both parent getters run
        /// and their own parameter strings are nested in.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", "; ")
                .Replace("?", "")
                .Replace("==", @""": """)
                .Replace(";", @""", """)
                .Replace("^", @" ")
                ;
        }


        /// <summary>
        /// Every column gets a key even when empty, except the two foreign keys, which are omitted
        /// entirely when AppointmentRequestFK is below 1 or AttachmentType is null. With
        /// withParents true the parent's full parameter string replaces the id, so the parent row
        /// is fetched; if the lookup finds no row the call on the null parent throws
        /// NullReferenceException.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?searchBy=all" + "&ignore=" 
                + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID + "")  
                + (AppointmentRequestFK < 1 ? "" : withParents ? "&AppointmentRequestFK=" + AppointmentRequestAppointmentRequestFK.ToStringUrlParameters(withParents) + "" : "&AppointmentRequestFK=" + AppointmentRequestFK + "") 
                + (string.IsNullOrEmpty(Filename) ? "&Filename=" : "&Filename=" + Filename + "") 
                + (FileSize == null ? "&FileSize=" : "&FileSize=" + FileSize + "") 
                + (string.IsNullOrEmpty(MimeType) ? "&MimeType=" : "&MimeType=" + MimeType + "") 
                + (AttachmentType == null ? "" : withParents ? "&AttachmentType=" + AppointmentRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + "") 
                + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "") 
                + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy + "") 
                + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn + "")  
                + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy + "") 
                + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn + "" ) 
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "") 
                + "";
        }

        /// <summary>
        /// Produces a fragment to append to an existing query:
        /// "?searchBy=all&amp;ignore=&amp;EntryID=5" loses "searchBy=all", then "ignore=", leaving
        /// "?&amp;&amp;EntryID=5", and removing "?&amp;" gives "&amp;EntryID=5".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("searchBy=all", "")
                .Replace("ignore=", "")
                .Replace("?&", "")
                ;
        }


    
        /// <summary>
        /// Read-only navigation property paired with AppointmentRequestFK; the attribute names must
        /// match the FK property and the collection on AppointmentRequest.
        /// </summary>
        [ForeignKey("AppointmentRequestFK")]
        [InverseProperty("AppointmentRequestAttachmentAppointmentRequestFKs")]
        public virtual AppointmentRequest AppointmentRequestAppointmentRequestFK  
        { 
            get 
            { 
                // Ids of 0 or less mean no parent, so no query is run and null is returned.
                if ( AppointmentRequestFK > 0 ) 
                {
                    // Only a non-null result is cached; when the query returns nothing the field
                    // stays null and the next read queries again.
                    if (_AppointmentRequestAppointmentRequestFK == null) 
                    { 
                        // Builds the SELECT with the id as text and keeps the first row returned
                        // by DTO.AppointmentRequest_X, or null if none.
                        _AppointmentRequestAppointmentRequestFK = DTO.AppointmentRequest_X("SELECT * FROM tbAppointmentRequest WHERE EntryID=" + AppointmentRequestFK).FirstOrDefault(); 
                    } 
                    return _AppointmentRequestAppointmentRequestFK;
                }
                else 
                    return null; 
                          
            } 
        }
    
        [ForeignKey("AttachmentType")]
        [InverseProperty("AppointmentRequestAttachmentAttachmentTypes")]
        public virtual AppointmentRequestAttachmentType AppointmentRequestAttachmentTypeAttachmentType  
        { 
            get 
            { 
                // Tests only for null, unlike the request getter, so an AttachmentType of 0 or a
                // negative value still runs a query.
                if ( AttachmentType != null ) 
                {
                    if (_AppointmentRequestAttachmentTypeAttachmentType == null) 
                    { 
                        _AppointmentRequestAttachmentTypeAttachmentType = DTO.AppointmentRequestAttachmentType_X("SELECT * FROM tbAppointmentRequestAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault(); 
                    } 
                    return _AppointmentRequestAttachmentTypeAttachmentType;
                }
                else 
                    return null; 
                          
            } 
        }

		/// <summary>
		/// The getter is private, so only this class can read the name while any caller can replace
		/// it; the change is process-wide because the backing field is static.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP + " @Action='ListAll', " +
                "@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                "@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                "@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }		

		public static string RowFirst(int id, string search = "") {
            return "exec " + SysDataSP + " @Action='ListFirst', " +
                "@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",  " +
                "@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return "exec " + SysDataSP + " @Action='ListLast', " +
                "@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",  " +
                "@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return "exec " + SysDataSP + " @Action='ListPrevious', " +
                "@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",  " +
                "@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return "exec " + SysDataSP + " @Action='ListNext', " +
                "@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",  " +
                "@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AppointmentRequestAttachment_Search 
    {
        /// <summary>
        /// An instance field, unlike the static one on the entity, so each search object can target
        /// its own procedure without touching other requests.
        /// </summary>
        string _SysDataSP = "sysDataRetrieve_tbAppointmentRequestAttachment";   
   
        /// <summary>
        /// The _1 properties are lower bounds (or the single value for text fields) and the _2
        /// properties upper bounds of a range filter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } 
        
        [Display(Name = "AppointmentRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppointmentRequestFK_1 { get; set; } 
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; } 
        
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; } 
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; } 
        
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; } 
        
        [Display(Name = "Notes")]
        [MaxLength(4000)]
        public string Notes_1 { get; set; } 

        /// <summary>
        /// GenericCompare is declared with GreaterThanOrEqual against EntryID_1, so an end value
        /// below the start value fails validation with the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } 
        
        [Display(Name = "AppointmentRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AppointmentRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AppointmentRequestFK_2 { get; set; } 
        
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; } 
        
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; } 
        
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; } 
        
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; } 
        
        [Display(Name = "Notes")]
        [MaxLength(4000)]
        public string Notes_2 { get; set; } 

        /// <summary>
        /// Bind(Exclude = "SysDataSP") on the class stops MVC model binding from setting this from
        /// posted form or query values; only code can change it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search() {
            return "exec " + SysDataSP + " @Action='List', " +
                "@User_EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (AppointmentRequestFK_1 == null ? "" : ", @AppointmentRequestFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AppointmentRequestFK_1.ToString(), true)) +
                (AppointmentRequestFK_2 == null ? "" : ", @AppointmentRequestFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AppointmentRequestFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", @Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : ", @FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : ", @FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", @MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) +
                (AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) +
                (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false));
        }
    }    
}
