/*
 * Holds the search criteria posted from a form for the attachment type list, as start (_1) and end
 * (_2) pairs, and turns them into an EXEC call on a stored procedure. Bind(Exclude) stops the
 * model binder from filling SysDataSP from posted values. Unlike the entity class, the procedure
 * name is held per instance. Search adds the session's user and session id and appends a named
 * parameter only for criteria that are present.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
	using System.Web.Mvc;
    /// <summary>
    /// There are no comments for dbo.FilingServiceAttachmentType in the schema.
    /// </summary>
	[Bind(Exclude = "SysDataSP")]
	public class FilingServiceAttachmentType_Search
	{
		public FilingServiceAttachmentType_Search()
		{
		}
		/// <summary>
		/// A per-instance default, so setting it affects only this search object.
		/// </summary>
		private string _SysDataSP  = "Sys.spFilingServiceAttachmentTypeRWSS";
		/// <summary>
		/// There are no comments for EntryID in the schema.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 { get; set; } // EntryID
		/// <summary>
		/// There are no comments for FilingServiceAttachmentTypeName in the schema.
		/// </summary>
		[Display(Name="FilingServiceAttachmentTypeName")]
		[MaxLength(150)]
		public string FilingServiceAttachmentTypeName_1 { get; set; } // FilingServiceAttachmentTypeName (length: 150)
		/// <summary>
		/// There are no comments for IsRequired in the schema.
		/// </summary>
		[Display(Name="IsRequired")]
		public bool? IsRequired_1 { get; set; } // IsRequired
		/// <summary>
		/// There are no comments for EntryID in the schema.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
	   	[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]	
		public int? EntryID_2 { get; set; } // EntryID
		/// <summary>
		/// There are no comments for FilingServiceAttachmentTypeName in the schema.
		/// </summary>
		[MaxLength(150)]
		[Display(Name="FilingServiceAttachmentTypeName")]
		public string FilingServiceAttachmentTypeName_2 { get; set; } // FilingServiceAttachmentTypeName (length: 150)
		/// <summary>
		/// There are no comments for IsRequired in the schema.
		/// </summary>
		[Display(Name="IsRequired")]
		public bool? IsRequired_2 { get; set; } // IsRequired
		/// <summary>
		/// This can only be set from code. Posted form fields cannot reach it because of the
		/// class's Bind exclusion, and only Search reads it.
		/// </summary>
		public string SysDataSP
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
		public string Search()
        {
            // Parameters are added in a fixed order: @EntryID_1, @EntryID_2,
            // @FilingServiceAttachmentTypeName_1 and @IsRequired_1, each only when set. The name
            // is checked only against null, so an empty string is still sent. The GenericCompare
            // rule on EntryID_2 (end not below start) is applied during model validation, not
            // here.
            return "EXEC "+SysDataSP+" @requestEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " ,@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
			+ ((EntryID_1.HasValue) ? " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
			+ ((!EntryID_2.HasValue) ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") 
				+ ((FilingServiceAttachmentTypeName_1 == null) ? "" : " , @FilingServiceAttachmentTypeName_1=" + Utils.valNull(FilingServiceAttachmentTypeName_1, false) + "") 
				+ ((!IsRequired_1.HasValue) ? "" : " , @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) + "")
			 ;
        }
	}
}
