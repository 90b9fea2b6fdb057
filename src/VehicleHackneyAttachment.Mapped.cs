using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/* VehicleHackneyAttachment.cs */
	[Table("tbVehicleHackneyAttachment", Schema = "dbo")]
	public partial class VehicleHackneyAttachment
	{
		#region entity-properties
		/// <summary>
		/// the name of the stored procedure that 
		///  returns VehicleHackneyAttachment data
		/// </summary>
		static string B_SysDataSP = "SysDataSP_1";
		/// <summary>
		/// the name of the stored procedure that
		///  returns VehicleHackneyAttachment data
		/// </summary>
		public static string SysDataSP
		{
			private get { return B_SysDataSP; }
			set { B_SysDataSP = value; }
		}

		[Display(Name = "Id")]
		[Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[ForeignKey("VehicleHackneyVehicleHackneyFK"), Display(Name = "Vehicle Hackney"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int VehicleHackneyFK { get; set; }

		[Display(Name = "Filename"), Required, MaxLength(250), DataType(DataType.MultilineText)]
		public string Filename { get; set; }

		[Display(Name = "File Size"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }

		[Display(Name = "Mime Type"), MaxLength(150)]
		public string MimeType { get; set; }

		[Display(Name = "Notes"), MaxLength(150)]
		public string Notes { get; set; }

		[Display(Name = "Attachment Type"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }

		[Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?"), Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version"), HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref"), MaxLength(150)]
		public string SysRef { get; set; }

		public string Base64Data { get; set;  }

		public string _ModelName { get { return "VehicleHackneyAttachment"; } }
		public string _TableName { get { return "tbVehicleHackneyAttachment"; } }

		public string _SelectSQL { get { return "SELECT * FROM tbVehicleHackneyAttachment WHERE EntryID=@0"; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&SearchSkip=0", "").Replace("&SearchTake=0", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&EntryID=", "").Replace("&SearchSkip=0", "").Replace("&amp;", "&").Replace("null", "").Replace("\"\"", "");
		}


		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
				"&EntryID=" + (this.EntryID < 1 ? "" : this.EntryID + "") +
				((this.VehicleHackneyFK >= 1) ? (!withParents ? "&VehicleHackneyFK=" + this.VehicleHackneyFK + "" : "&VehicleHackneyVehicleHackneyFK=" + VehicleHackneyVehicleHackneyFK.ToStringUrlParameters(withParents) + "") : "") +
				(string.IsNullOrEmpty(this.Filename) ? "" : "&Filename=" + this.Filename + "") +
				(!this.FileSize.HasValue ? "" : "&FileSize=" + this.FileSize + "") +
				(string.IsNullOrEmpty(this.MimeType) ? "" : "&MimeType=" + this.MimeType + "") +
				(string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes + "") +
				(this.AttachmentType == null ? "" : (withParents ? "&VehicleHackneyAttachmentTypeAttachmentType=" + VehicleHackneyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + this.AttachmentType + "")) +
				(!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy + "") +
				(!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn + "") +
				(!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy + "") +
				(!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn + "") +
				"&IsDeleted=" + this.IsDeleted +
				"&SysRowVersion=" + this.SysRowVersion + "" +
				(string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "") +
				"";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&SysRowVersion=", "").Replace("&", "");
		}
		#endregion entity-properties

		#region relationship-properties

		/// <summary>
		///   will return the "related" <see cref="VehicleHackney"/> object
		///   defined by the foreign 'VehicleHackneyFK' and related 'EntryID'
		///   by getting the object from context.
		/// </summary>
		#if REPEAT // built in VehicleHackneyAttachment.cs
		[ForeignKey("VehicleHackneyFK")]
		[InverseProperty("VehicleHackneyAttachmentVehicleHackneyFKs")]
		public virtual VehicleHackney VehicleHackneyVehicleHackneyFK
		{
			get { return this.VehicleHackneyFK<1 ? null : _VehicleHackneyVehicleHackneyFK==null ? (_VehicleHackneyVehicleHackneyFK= DTO.VehicleHackney_X("SELECT * FROM tbVehicleHackney WHERE EntryID=" + this.VehicleHackneyFK).FirstOrDefault()) :_VehicleHackneyVehicleHackneyFK; }
		}
		#endif
		VehicleHackney _VehicleHackneyVehicleHackneyFK;
		/// <summary>
		///   will return the "related" <see cref="VehicleHackneyAttachmentType"/> object
		///   defined by the foreign 'AttachmentType' and related 'EntryID'
		///   by getting the object from context.
		/// </summary>
		#if REPEAT // built in VehicleHackneyAttachment.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("VehicleHackneyAttachmentAttachmentTypes")]
		public virtual VehicleHackneyAttachmentType VehicleHackneyAttachmentTypeAttachmentType
		{
			get { return this.AttachmentType==null ? null : _VehicleHackneyAttachmentTypeAttachmentType==null ? (_VehicleHackneyAttachmentTypeAttachmentType= DTO.VehicleHackneyAttachmentType_X("SELECT * FROM tbVehicleHackneyAttachmentType WHERE EntryID=" + this.AttachmentType).FirstOrDefault()) :_VehicleHackneyAttachmentTypeAttachmentType; }
		}
		#endif
		VehicleHackneyAttachmentType _VehicleHackneyAttachmentTypeAttachmentType;

		#endregion relationship-properties

		public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + VehicleHackneyAttachment.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @SearchPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @Searchpagesize= " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static String RowFirst(int id, string search = "")
		{
			return "EXEC " + VehicleHackneyAttachment.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @SwitchToFirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static String RowLast(int id, string search = "")
		{
			return "EXEC " + VehicleHackneyAttachment.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @SwitchToLastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static String RowPrevious(int id, string search = "")
		{
			return "EXEC " + VehicleHackneyAttachment.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @SwitchToPreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static String RowNext(int id, string search = "")
		{
			return "EXEC " + VehicleHackneyAttachment.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @SwitchToNextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleHackneyAttachment_Search
	{

		#region entity-search-properties
		/// <summary>
		/// the name of the stored procedure that 
		///  returns VehicleHackneyAttachment search data
		/// </summary>
		string B_SysDataSP = "SysDataSP_1";
		/// <summary>
		/// the name of the stored procedure that
		///  returns VehicleHackneyAttachment search data
		/// </summary>
		public string SysDataSP
		{
			private get { return B_SysDataSP; }
			set { B_SysDataSP = value; }
		}

		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "VehicleHackneyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleHackneyFK_1 { get; set; }

		[Display(Name = "Filename"), MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[Display(Name = "MimeType"), MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "Notes"), MaxLength(150)]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1",ErrorMessage="End value must be greater than or equal to start value" ,OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "VehicleHackneyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "VehicleHackneyFK_1",ErrorMessage="End value must be greater than or equal to start value" ,OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleHackneyFK_2 { get; set; }

		[Display(Name = "Filename"), MaxLength(250)]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1",ErrorMessage="End value must be greater than or equal to start value" ,OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }

		[Display(Name = "MimeType"), MaxLength(150)]
		public string MimeType_2 { get; set; }

		[Display(Name = "Notes"), MaxLength(150)]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1",ErrorMessage="End value must be greater than or equal to start value" ,OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttachmentType_2 { get; set; }

		#endregion entity-search-properties

		#region search-method
		#if REPEAT // built in VehicleHackneyAttachment.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (this.EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1 + "", true)) + (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2 + "", true)) + (this.VehicleHackneyFK_1 == null ? "" : ", @VehicleHackneyFK_1=" + Utils.valNull(this.VehicleHackneyFK_1 + "", true)) + (this.VehicleHackneyFK_2 == null ? "" : ", @VehicleHackneyFK_2=" + Utils.valNull(this.VehicleHackneyFK_2 + "", true)) + (this.Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(this.Filename_1, false)) + (this.FileSize_1 == null ? "" : ", @FileSize_1=" + Utils.valNull(this.FileSize_1 + "", true)) + (this.FileSize_2 == null ? "" : ", @FileSize_2=" + Utils.valNull(this.FileSize_2 + "", true)) + (this.MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(this.MimeType_1, false)) + (this.Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(this.Notes_1, false)) + (this.AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + Utils.valNull(this.AttachmentType_1 + "", true)) + (this.AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + Utils.valNull(this.AttachmentType_2 + "", true)) + "";
		}
		#endif
		#endregion search-method
	}
}
