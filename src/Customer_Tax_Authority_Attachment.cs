using System.Linq;
#pragma warning disable 1591

namespace ErpWeb.Services.Models {
	/// <summary>
	/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment in the schema.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.Table("tbCustomerTaxAuthorityAttachment", Schema = "dbo")]
	public class CustomerTaxAuthorityAttachment 
	{
		private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
		private CustomerTaxAuthorityAttachmentType _CustomerTaxAuthorityAttachmentTypeAttachmentType;

		public CustomerTaxAuthorityAttachment()
		{
		}

		private static string _SysDataSP = "getdataCustomerTaxAuthorityAttachment";
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.EntryID in the schema.
		/// </summary>
		public int EntryID {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Customer Tax Authority")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.CustomerTaxAuthorityFK in the schema.
		/// </summary>
		public int CustomerTaxAuthorityFK {get; set; }

		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.Filename in the schema.
		/// </summary>
		public string Filename {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.FileSize in the schema.
		/// </summary>
		public int? FileSize {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.MimeType in the schema.
		/// </summary>
		public string MimeType {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.Notes in the schema.
		/// </summary>
		public string Notes {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.AttachmentType in the schema.
		/// </summary>
		public int? AttachmentType {get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.CreatedBy in the schema.
		/// </summary>
		public int? CreatedBy {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.CreatedOn in the schema.
		/// </summary>
		public System.DateTime? CreatedOn {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.UpdatedBy in the schema.
		/// </summary>
		public int? UpdatedBy {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.UpdatedOn in the schema.
		/// </summary>
		public System.DateTime? UpdatedOn {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		[System.ComponentModel.DataAnnotations.Required]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.IsDeleted in the schema.
		/// </summary>
		public bool IsDeleted {get; set; }

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance","CA1819:PropertiesShouldNotReturnArrays")]
		[System.Web.Mvc.HiddenInput]
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.SysRowVersion in the schema.
		/// </summary>
		public long SysRowVersion {get; set; } 

		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.SysRef in the schema.
		/// </summary>
		public string SysRef {get; set; }

		public string Base64Data { get; set; }

		public string _ModelName { get { return "CustomerTaxAuthorityAttachment"; } }
		public string _TableName { get { return "tbCustomerTaxAuthorityAttachment"; } }
		public string _SelectSQL { get { return "select * from tbCustomerTaxAuthorityAttachment"; } }

		public override string ToString() 
		{
			return ToStringUrlParameters().Replace("Select=", "").Replace("&amp;", "&").Replace("+", "");
		}
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("Select=", "").Replace("&amp;", "&").Replace("&", ",").Replace("=", ":").Replace("EntryID", "\"EntryID\"");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			return "Select="+
				(EntryID<1? "" : "EntryID="+EntryID.ToString()+"&amp;")+
				(CustomerTaxAuthorityFK<1? "" :
					(withParents
						? "CustomerTaxAuthorityFK={"+CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents)+"}&amp;"
						: "CustomerTaxAuthorityFK="+CustomerTaxAuthorityFK.ToString()+"&amp;"))+
				(string.IsNullOrEmpty(Filename)? "" : "Filename="+Filename+"&amp;")+
				(!FileSize.HasValue? "" : "FileSize="+FileSize.ToString()+"&amp;")+
				(string.IsNullOrEmpty(MimeType)? "" : "MimeType="+MimeType+"&amp;")+
				(string.IsNullOrEmpty(Notes)? "" : "Notes="+Notes+"&amp;")+
				(!AttachmentType.HasValue? "" :
					(withParents
						? "AttachmentType={"+CustomerTaxAuthorityAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"}&amp;"
						: "AttachmentType="+AttachmentType.ToString()+"&amp;"))+
				(!CreatedBy.HasValue? "" : "CreatedBy="+CreatedBy.ToString()+"&amp;")+
				(!CreatedOn.HasValue? "" : "CreatedOn="+CreatedOn.ToString()+"&amp;")+
				(!UpdatedBy.HasValue? "" : "UpdatedBy="+UpdatedBy.ToString()+"&amp;")+
				(!UpdatedOn.HasValue? "" : "UpdatedOn="+UpdatedOn.ToString()+"&amp;")+
				"IsDeleted="+IsDeleted.ToString()+"&amp;"+
				"SysRowVersion="+SysRowVersion.ToString()+"&amp;"+
				(string.IsNullOrEmpty(SysRef)? "" : "SysRef="+SysRef+"&amp;")+
				"";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("Select=", "").Replace("&amp;", "");
		}

		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("CustomerTaxAuthorityAttachmentCustomerTaxAuthorityFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerTaxAuthorityFK")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthority (Customer Tax Authority) CustomerTaxAuthorityCustomerTaxAuthorityFK in the schema.
		/// </summary>
		public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK { 
			get {
				return (CustomerTaxAuthorityFK < 1) ? null : _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("Select=EntryID=" + CustomerTaxAuthorityFK.ToString()).FirstOrDefault());
			}
		}
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("CustomerTaxAuthorityAttachmentAttachmentTypes")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachmentType (Attachment Type) CustomerTaxAuthorityAttachmentTypeAttachmentType in the schema.
		/// </summary>
		public virtual CustomerTaxAuthorityAttachmentType CustomerTaxAuthorityAttachmentTypeAttachmentType { 
			get {
				return !AttachmentType.HasValue ? null : _CustomerTaxAuthorityAttachmentTypeAttachmentType ?? (_CustomerTaxAuthorityAttachmentTypeAttachmentType = DTO.CustomerTaxAuthorityAttachmentType_X("Select=EntryID=" + AttachmentType.ToString()).FirstOrDefault());
			}
		}

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search="",int pageNo=1,int pageSize=25)
		{
			return "exec "+SysDataSP+" '<Select UserFK=\""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+"\" SID=\""+MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")+"\" "+MyCode.Utils.valNull(search)+" _Page="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+" _PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

		public static string RowFirst(int id, string search="")
		{
			return "exec "+SysDataSP+" '<Select UserFK=\""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+"\" SID=\""+MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")+"\" "+MyCode.Utils.valNull(search)+" _Move=\"F\" _RowId="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

		public static string RowLast(int id, string search="")
		{
			return "exec "+SysDataSP+" '<Select UserFK=\""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+"\" SID=\""+MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")+"\" "+MyCode.Utils.valNull(search)+" _Move=\"L\" _RowId="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

		public static string RowPrevious(int id, string search="")
		{
			return "exec "+SysDataSP+" '<Select UserFK=\""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+"\" SID=\""+MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")+"\" "+MyCode.Utils.valNull(search)+" _Move=\"P\" _RowId="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

		public static string RowNext(int id, string search="")
		{
			return "exec "+SysDataSP+" '<Select UserFK=\""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+"\" SID=\""+MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")+"\" "+MyCode.Utils.valNull(search)+" _Move=\"N\" _RowId="+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
		}
	}
}
namespace ErpWeb.Services.Models {
	/// <summary>
	/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search in the schema.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CustomerTaxAuthorityAttachment_Search
	{
		private string _SysDataSP="getdataCustomerTaxAuthorityAttachment";
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.EntryID_1 in the schema.
		/// </summary>
		public int? EntryID_1 {get; set; }

		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerTaxAuthorityFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.CustomerTaxAuthorityFK_1 in the schema.
		/// </summary>
		public int? CustomerTaxAuthorityFK_1 {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.Filename_1 in the schema.
		/// </summary>
		public string Filename_1 {get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.FileSize_1 in the schema.
		/// </summary>
		public int? FileSize_1 {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.MimeType_1 in the schema.
		/// </summary>
		public string MimeType_1 {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.Notes_1 in the schema.
		/// </summary>
		public string Notes_1 {get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.AttachmentType_1 in the schema.
		/// </summary>
		public int? AttachmentType_1 {get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.EntryID_2 in the schema.
		/// </summary>
		public int? EntryID_2 {get; set; }

		[GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerTaxAuthorityFK")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.CustomerTaxAuthorityFK_2 in the schema.
		/// </summary>
		public int? CustomerTaxAuthorityFK_2 {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.Filename_2 in the schema.
		/// </summary>
		public string Filename_2 {get; set; }

		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.FileSize_2 in the schema.
		/// </summary>
		public int? FileSize_2 {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.MimeType_2 in the schema.
		/// </summary>
		public string MimeType_2 {get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.Notes_2 in the schema.
		/// </summary>
		public string Notes_2 {get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
		/// <summary>
		/// There are no comments for ErpWeb.Services.Models.CustomerTaxAuthorityAttachment_Search.AttachmentType_2 in the schema.
		/// </summary>
		public int? AttachmentType_2 {get; set; }

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			return "exec "+SysDataSP+" '<Select UserFK=\""+MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+"\" SID=\""+MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")
				+(EntryID_1.HasValue ? "\" EntryID_1=\""+MyCode.Utils.valNull(EntryID_1.ToString(),true) : "")
				+(EntryID_2.HasValue ? "\" EntryID_2=\""+MyCode.Utils.valNull(EntryID_2.ToString(),true) : "")
				+(CustomerTaxAuthorityFK_1.HasValue ? "\" CustomerTaxAuthorityFK_1=\""+MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(),true) : "")
				+(CustomerTaxAuthorityFK_2.HasValue ? "\" CustomerTaxAuthorityFK_2=\""+MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(),true) : "")
				+(Filename_1 != null ? "\" Filename_1=\""+MyCode.Utils.valNull(Filename_1, false) : "")
				+(FileSize_1.HasValue ? "\" FileSize_1=\""+MyCode.Utils.valNull(FileSize_1.ToString(),true) : "")
				+(FileSize_2.HasValue ? "\" FileSize_2=\""+MyCode.Utils.valNull(FileSize_2.ToString(),true) : "")
				+(MimeType_1 != null ? "\" MimeType_1=\""+MyCode.Utils.valNull(MimeType_1, false) : "")
				+(Notes_1 != null ? "\" Notes_1=\""+MyCode.Utils.valNull(Notes_1, false) : "")
				+(AttachmentType_1.HasValue ? "\" AttachmentType_1=\""+MyCode.Utils.valNull(AttachmentType_1.ToString(),true) : "")
				+(AttachmentType_2.HasValue ? "\" AttachmentType_2=\""+MyCode.Utils.valNull(AttachmentType_2.ToString(),true) : "");
		}
	}
}
#pragma warning restore 1591
