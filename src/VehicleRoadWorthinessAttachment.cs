/*
 * Describes one attachment row of a vehicle road-worthiness record and the search form over such
 * rows. The entity turns its columns into text in three ways, and ToStringUrlParameters is the
 * base for all of them. Its two parent properties load the parent row on first read by running a
 * select through DTO, then keep the result in a private field. The static helpers and the search
 * class only build exec command text for a stored procedure and never run it. The entity's helpers
 * share one static procedure name, while each search object carries its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	// Model class
	[Table(name: "tbVehicleRoadWorthinessAttachment", Schema = "dbo")]
    public class VehicleRoadWorthinessAttachment
    {
		
		#region Properties
		
		// Columns in database
		[Display(Name="Id")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(databaseGeneratedOption: DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get; set; }
		
		/// <summary>
		/// Required, but any value below 1 is treated as having no parent: the parent property
		/// returns null and the key is left out of the URL parameters.
		/// </summary>
		[Display(Name="Vehicle Road Worthiness")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey(name:"VehicleRoadWorthinessVehicleRoadWorthinessFK")]
		public int VehicleRoadWorthinessFK { get; set; }
		
		/// <summary>
		/// Required and at most 250 characters; it goes into the URL parameters as it is, with no
		/// escaping.
		/// </summary>
		[Display(Name="Filename")]
		[Required]
		[DataType(dataType: DataType.MultilineText)]
		[MaxLength(250)]
		public string Filename { get; set; }
		
		/// <summary>
		/// When null it is still written to the URL parameters, as an empty "FileSize=&amp;".
		/// </summary>
		[Display(Name="File Size")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }
		
		[Display(Name="Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }
		
		/// <summary>
		/// Unlike the other nullable columns, a null value drops this key from the URL parameters
		/// entirely, and the type property returns null without a query.
		/// </summary>
		[Display(Name="Attachment Type")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }
		
		[Display(Name="Created By")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		
		/// <summary>
		/// The dd-MMM-yyyy format applies only to display and editing; ToStringUrlParameters writes
		/// the value with the default DateTime.ToString of the current culture.
		/// </summary>
		[Display(Name="Created On")]
		[DataType(dataType: DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		
		[Display(Name="Updated By")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		
		[Display(Name="Updated On")]
		[DataType(dataType: DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		
		/// <summary>
		/// Always written to the URL parameters, as "True" or "False".
		/// </summary>
		[Display(Name="Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		
		/// <summary>
		/// Always written to the URL parameters, even when it is 0.
		/// </summary>
		[Display(Name="Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		
		/// <summary>
		/// Has no validation attributes and is not written by any of the string methods.
		/// </summary>
		public string Base64Data { get; set; }
		
		#endregion Properties
		
		// Model name
        public string _ModelName { get { return "VehicleRoadWorthinessAttachment"; } }
		// Table name represented by model
        public string _TableName { get { return "tbVehicleRoadWorthinessAttachment"; } }
		// Sql select statement for querying the data to be generated
        public string _SelectSQL { get { return @"select * from tbVehicleRoadWorthinessAttachment"; } }
		
		/// <summary>
		/// Takes the URL parameters without parents and drops every "&amp;", so pairs run together.
		/// It first turns "/_" into "\_", then every other "/" into "\/"; "\_" holds no "/", so the
		/// second pass leaves it alone. For example, "a/b" becomes "a\/b".
		/// </summary>
		public override string ToString()
        {
            return this.ToStringUrlParameters()
				.Replace(oldValue:@"/_",newValue:@"\_")
				.Replace(oldValue:@"/",newValue:@"\/")
				.Replace(oldValue:@"&",newValue:@"");
        }
		
		/// <summary>
		/// Builds JSON-like text from the URL parameters, which include parents by default. The
		/// leading "?EntryID=" becomes {"EntryID":", each "&amp;" becomes "," and each "=" becomes
		/// ":". For example, "?EntryID=5&amp;Filename=x&amp;" becomes
		/// {"EntryID":"5","Filename":"x",". A nested parent string that also begins with
		/// "?EntryID=" turns into a nested object opening in the same way.
		/// </summary>
		public string ToStringJson(bool withParents = true)
        {
            // Fix escape characters to build valid json
            return this.ToStringUrlParameters(withParents)
				.Replace(oldValue:@"/_",newValue:@"\_")
				.Replace(oldValue:@"/",newValue:@"\/")
				.Replace(oldValue:@"?EntryID=",newValue:@"{""EntryID"":""")
				.Replace(oldValue:@"&",newValue: @""",""")
				.Replace(oldValue:@"=",newValue:@""":""");
        }
		
        /// <summary>
        /// Writes each column as name=value&amp;, giving "name=&amp;" for null or empty values and
        /// "EntryID=&amp;" when EntryID is below 1. With withParents set, each parent key's value
        /// is replaced by that parent's own ToStringUrlParameters(withParents), which recurses up
        /// the chain. The final "&amp;" after SysRef makes the text end in "&amp;&amp;". Example,
        /// without parents, for EntryID 7, FK 3, Filename "x.pdf" and all else null, false or 0:
        /// "?EntryID=7&amp;VehicleRoadWorthinessFK=3&amp;Filename=x.pdf&amp;FileSize=&amp;MimeType=&amp;Notes=&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=&amp;&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
				    + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") 
				    + (VehicleRoadWorthinessFK < 1 ? "" : !withParents ? "VehicleRoadWorthinessFK=" + VehicleRoadWorthinessFK.ToString() + "&" : "VehicleRoadWorthinessFK=" + VehicleRoadWorthinessVehicleRoadWorthinessFK.ToStringUrlParameters(withParents) + "&") 
				    + (string.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename=" + Filename + "&") 
				    + (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&") 
				    + (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&") 
				    + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") 
				    + (AttachmentType == null  ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() + "&" : "AttachmentType=" + VehicleRoadWorthinessAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&") 
				    + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") 
				    + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") 
				    + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
				    + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
				    + "IsDeleted=" + IsDeleted.ToString()
				    + "&SysRowVersion=" + SysRowVersion.ToString()
				    + "&"
				    + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
				    + "&";
        }

        /// <summary>
        /// Strips "?EntryID=" and every "&amp;", so the EntryID value runs straight into the next
        /// pair, e.g. "7VehicleRoadWorthinessFK=3Filename=x.pdf...". When EntryID is below 1, the
        /// text begins directly with the next key.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("?EntryID=", "")
                .Replace("&", "")
                .Replace(oldValue: @"&", newValue: @"");
        }

		// Foreign key property
		[ForeignKey(name:"VehicleRoadWorthinessFK")]
		[InverseProperty(property:@"VehicleRoadWorthinessAttachmentVehicleRoadWorthinessFKs")]
		public virtual VehicleRoadWorthiness VehicleRoadWorthinessVehicleRoadWorthinessFK
		{
			// A key below 1 returns null before any query is made. Otherwise the first read loads
			// the first row with that EntryID and caches it. If no row is found, the cache stays
			// null and the next read queries again. Changing VehicleRoadWorthinessFK after a row
			// has been cached does not reload it.
			get {
				
				if (VehicleRoadWorthinessFK < 1) {
					return null;
				}
				
				if (_VehicleRoadWorthinessVehicleRoadWorthinessFK == null)
				{
					_VehicleRoadWorthinessVehicleRoadWorthinessFK = DTO.VehicleRoadWorthiness_X("select * from tbVehicleRoadWorthiness where EntryID=" + 	VehicleRoadWorthinessFK.ToString()).FirstOrDefault();
				}
				return _VehicleRoadWorthinessVehicleRoadWorthinessFK;
			}
		}
		/// <summary>
		/// Cache for the parent road-worthiness row; it is set only by the getter above.
		/// </summary>
		private VehicleRoadWorthiness _VehicleRoadWorthinessVehicleRoadWorthinessFK;
		
		// Foreign key property
		[ForeignKey(name:"AttachmentType")]
		[InverseProperty(property:@"VehicleRoadWorthinessAttachmentAttachmentTypes")]
		public virtual VehicleRoadWorthinessAttachmentType VehicleRoadWorthinessAttachmentTypeAttachmentType
		{
			// Only null short-circuits here, so a value of 0 still runs a query for EntryID=0. A
			// loaded row is cached and, as with the other parent, is not reloaded when
			// AttachmentType changes.
			get {
				
				if (AttachmentType == null) {
					return null;
				}
				
				if (_VehicleRoadWorthinessAttachmentTypeAttachmentType == null)
				{
					_VehicleRoadWorthinessAttachmentTypeAttachmentType = DTO.VehicleRoadWorthinessAttachmentType_X("select * from tbVehicleRoadWorthinessAttachmentType where EntryID=" + AttachmentType.ToString()).FirstOrDefault();
				}
				return _VehicleRoadWorthinessAttachmentTypeAttachmentType;
			}
		}
		/// <summary>
		/// Cache for the attachment type row; it is set only by the getter above.
		/// </summary>
		private VehicleRoadWorthinessAttachmentType _VehicleRoadWorthinessAttachmentTypeAttachmentType;
		
		// Stored procedure used to query the data for this model.
		public static string SysDataSP { private get; set; } = "AplGetRecords";
		#region DataFunctions
		
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
            {
                return "exec " + SysDataSP + " @AplModel='VehicleRoadWorthinessAttachment'" 
				 + ", @UserID ='" + Utils.GetSessionValue(Sessions.UserEntryID, ""   ) + "'"
                + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, ""   ) + "'"
				 + ", @Search =" + Utils.valNull(search)
			     + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)+ ", @RowsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture)+"";
                
            }

            public static string RowFirst(int id, string search = "")
            {
                return "exec " + SysDataSP + " @AplModel='VehicleRoadWorthinessAttachment'" 
				 + ", @UserID ='" + Utils.GetSessionValue(Sessions.UserEntryID, ""   ) + "'"
                + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, ""   ) + "'"
				 + ", @Search =" + Utils.valNull(search)
			     + ", @FirstID=" + id.ToString(CultureInfo.InvariantCulture) +"";
                
            }

            public static string RowLast(int id, string search = "")
            {
                return "exec " + SysDataSP + " @AplModel='VehicleRoadWorthinessAttachment'" 
				 + ", @UserID ='" + Utils.GetSessionValue(Sessions.UserEntryID, ""   ) + "'"
                + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, ""   ) + "'"
				 + ", @Search =" + Utils.valNull(search)
			     + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture) +"";
                
            }

            public static string RowPrevious(int id, string search = "")
            {
                return "exec " + SysDataSP + " @AplModel='VehicleRoadWorthinessAttachment'" 
				 + ", @UserID ='" + Utils.GetSessionValue(Sessions.UserEntryID, ""   ) + "'"
                + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, ""   ) + "'"
				 + ", @Search =" + Utils.valNull(search)
			     + ", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture) +"";
                
            }

            public static string RowNext(int id, string search = "")
            {
                return "exec " + SysDataSP + " @AplModel='VehicleRoadWorthinessAttachment'" 
				 + ", @UserID ='" + Utils.GetSessionValue(Sessions.UserEntryID, ""   ) + "'"
                + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, ""   ) + "'"
				 + ", @Search =" + Utils.valNull(search)
			     + ", @NextID=" + id.ToString(CultureInfo.InvariantCulture) +"";
                
            }
        
        #endregion DataFunctions
    }
	
	
	/// <summary>
    /// This class is used for search criteria
    /// link via inheritance or use as a copy/paste template.  
    /// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class VehicleRoadWorthinessAttachment_Search
	{
		
		#region SearchProperties
		
		// Columns in database
		[Display(Name="EntryID")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		/// <summary>
		/// The _1 fields are lower bounds, and their _2 partners below are upper bounds checked to
		/// be greater than or equal.
		/// </summary>
		[Display(Name="VehicleRoadWorthinessFK")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleRoadWorthinessFK_1 { get; set; }
		
		/// <summary>
		/// Text criteria are sent whenever they are not null, so an empty string is still passed to
		/// the procedure.
		/// </summary>
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }
		
		[Display(Name="FileSize")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }
		
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_1 { get; set; }
		
		[Display(Name="AttachmentType")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }
		
		/// <summary>
		/// GenericCompare rejects an upper bound that is below EntryID_1, so 5 to 3 fails
		/// validation while 3 to 3 passes.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		
		/// <summary>
		/// Same range rule against VehicleRoadWorthinessFK_1.
		/// </summary>
		[Display(Name="VehicleRoadWorthinessFK")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =nameof(VehicleRoadWorthinessFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VehicleRoadWorthinessFK_2 { get; set; }
		
		[Display(Name="Filename")]
		[MaxLength(250)]
		public string Filename_2 { get; set; }
		
		/// <summary>
		/// Same range rule against FileSize_1.
		/// </summary>
		[Display(Name="FileSize")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =nameof(FileSize_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? FileSize_2 { get; set; }
		
		[Display(Name="MimeType")]
		[MaxLength(150)]
		public string MimeType_2 { get; set; }
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_2 { get; set; }
		
		/// <summary>
		/// Same range rule against AttachmentType_1.
		/// </summary>
		[Display(Name="AttachmentType")]
		[RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName =nameof(AttachmentType_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AttachmentType_2 { get; set; }
		
		#endregion SearchProperties
		
		// Stored procedure used to run the search.
		public string SysDataSP { private get; set; } = "AplGetRecords";

        public string Search()
        {
            
                return "exec " + SysDataSP + " @AplModel='VehicleRoadWorthinessAttachment'" 
				 + ", @UserID ='" + Utils.GetSessionValue(Sessions.UserEntryID, ""   ) + "'"
                + ", @SessionID ='" + Utils.GetSessionValue(Sessions.SessionID, ""   ) + "'"
				 + (EntryID_1.HasValue? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
				 + (EntryID_2.HasValue? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
				 + (VehicleRoadWorthinessFK_1.HasValue? ", @VehicleRoadWorthinessFK_1=" + Utils.valNull(VehicleRoadWorthinessFK_1.ToString(), true) : "")
				 + (VehicleRoadWorthinessFK_2.HasValue? ", @VehicleRoadWorthinessFK_2=" + Utils.valNull(VehicleRoadWorthinessFK_2.ToString(), true) : "")
				 + (Filename_1 != null? ", @Filename_1=" + Utils.valNull(Filename_1, false) : "")
				 + (FileSize_1.HasValue? ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : "")
				 + (FileSize_2.HasValue? ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "")
				 + (MimeType_1 != null? ", @MimeType_1=" + Utils.valNull(MimeType_1, false) : "")
				 + (Notes_1 != null? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "")
				 + (AttachmentType_1.HasValue? ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : "")
				 + (AttachmentType_2.HasValue? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "")
				 ;
                
        }
    }
}
