using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BillDeliveryAttachment.cs
    [Table("tbBillDeliveryAttachment", Schema = "dbo")]
    #endif
    public partial class BillDeliveryAttachment
	{

		public BillDeliveryAttachment()
		{

		}

		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get ; set; }

		[ForeignKey("BillDeliveryBillDeliveryFK")]
		[Display(Name = "Bill Delivery")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int BillDeliveryFK { get ; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string Filename { get ; set; }

		[Display(Name = "File Size")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get ; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get ; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes { get ; set; }

		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get ; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get ; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get ; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get ; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get ; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get ; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get ; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get ; set; }

		// =========== NON FIELDS ==============
		public string Base64Data { get; set; }

		#if REPEAT // built in BillDeliveryAttachment.cs
		public string _ModelName { get { return "ErpWeb.Services.Models.BillDeliveryAttachment"; } }
		public string _TableName { get { return "tbBillDeliveryAttachment"; } }
		public string _SelectSQL { get { return " select * from  tbBillDeliveryAttachment where IsDeleted = 0 "; } }
		#endif
		// =====================================

		#if REPEAT // built in BillDeliveryAttachment.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(AppS.QRem4, AppS.QNL).Replace(AppS.QRem6, AppS.QSt).Replace(AppS.AmpChar2, "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(AppS.QRem4, AppS.QNL).Replace(AppS.QRem6, AppS.QSt).Replace(AppS.AmpChar3, AppS.AmpChar).Replace(AppS.QRem, AppS.QRem1).Replace(AppS.QRem2, AppS.QRem3);
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return AppS.QSt + 
				(EntryID < 1 ? "&EntryID=[]&" : "&EntryID=" + EntryID.ToString() + AppS.AmpChar2) + 
				(BillDeliveryFK < 1 ? "" : withParents?"&BillDelivery=" + BillDeliveryBillDeliveryFK.ToStringUrlParameters(withParents) + AppS.AmpChar3:"&BillDelivery=" + BillDeliveryFK.ToString() + AppS.AmpChar2) + 
				(!string.IsNullOrEmpty(Filename) ? "&Filename=" + Filename + AppS.AmpChar2 : "&Filename=[]&") + 
				(!FileSize.HasValue ? "&FileSize=[]&" : "&FileSize=" + FileSize.ToString() + AppS.AmpChar2) + 
				(!string.IsNullOrEmpty(MimeType) ? "&MimeType=" + MimeType + AppS.AmpChar2 : "&MimeType=[]&") + 
				(!string.IsNullOrEmpty(Notes) ? "&Notes=" + Notes + AppS.AmpChar2 : "&Notes=[]&") + 
				(!AttachmentType.HasValue? "" : withParents?"&AttachmentType=" + BillDeliveryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + AppS.AmpChar3:"&AttachmentType=" + AttachmentType.ToString() + AppS.AmpChar2) + 
				(!CreatedBy.HasValue ? "&CreatedBy=[]&" : "&CreatedBy=" + CreatedBy.ToString() + AppS.AmpChar2) + 
				(!CreatedOn.HasValue ? "&CreatedOn=[]&" : "&CreatedOn=" + CreatedOn.ToString() + AppS.AmpChar2) + 
				(!UpdatedBy.HasValue ? "&UpdatedBy=[]&" : "&UpdatedBy=" + UpdatedBy.ToString() + AppS.AmpChar2) + 
				(!UpdatedOn.HasValue ? "&UpdatedOn=[]&" : "&UpdatedOn=" + UpdatedOn.ToString() + AppS.AmpChar2) + 
				"&IsDeleted=" + IsDeleted + 
				"&SysRowVersion=" + (""+SysRowVersion) + AppS.AmpChar2 + 
				(!string.IsNullOrEmpty(SysRef) ? "&SysRef=" + SysRef + AppS.AmpChar2 : "&SysRef=[]&") + 
				AppS.QMRk0;
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(AppS.QSt, "").Replace(AppS.QMRk0, "").Replace(AppS.AmpChar2, "");
		}
		#endif

		[ForeignKey("BillDeliveryFK")]
		[InverseProperty("BillDeliveryAttachmentBillDeliveryFKs")]
		public virtual BillDelivery BillDeliveryBillDeliveryFK
		{
			get
			{
				if (BillDeliveryFK >= 1) { return _BillDeliveryBillDeliveryFK ?? (_BillDeliveryBillDeliveryFK = DTO.BillDelivery_X("SELECT * FROM tbBillDelivery WHERE EntryID = " + BillDeliveryFK.ToString() + "").FirstOrDefault()); } else { return null; }
			}
		}
		private BillDelivery _BillDeliveryBillDeliveryFK;

		[ForeignKey("AttachmentType")]
		[InverseProperty("BillDeliveryAttachmentAttachmentTypes")]
		public virtual BillDeliveryAttachmentType BillDeliveryAttachmentTypeAttachmentType
		{
			get
			{
				if (AttachmentType.HasValue) { return _BillDeliveryAttachmentTypeAttachmentType ?? (_BillDeliveryAttachmentTypeAttachmentType = DTO.BillDeliveryAttachmentType_X("SELECT * FROM tbBillDeliveryAttachmentType WHERE EntryID = " + AttachmentType.ToString() + "").FirstOrDefault()); } else { return null; }
			}
		}
		private BillDeliveryAttachmentType _BillDeliveryAttachmentTypeAttachmentType;

		#if REPEAT // built in BillDeliveryAttachment.cs
		private static string _SysDataSP = "spSelectLinkedData";
		#endif
			public static string SysDataSP
			{
				private get { return _SysDataSP; }
				set { _SysDataSP = value; }
			}

		#if REPEAT // built in BillDeliveryAttachment.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'ErpWeb.Services.Models.BillDeliveryAttachment', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'ErpWeb.Services.Models.BillDeliveryAttachment', " + Utils.valNull(search) + ", 'first', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'ErpWeb.Services.Models.BillDeliveryAttachment', " + Utils.valNull(search) + ", 'last', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'ErpWeb.Services.Models.BillDeliveryAttachment', " + Utils.valNull(search) + ", 'previous', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', 'ErpWeb.Services.Models.BillDeliveryAttachment', " + Utils.valNull(search) + ", 'next', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		
	}
	

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillDeliveryAttachment_Search
	{
		// Fields
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDeliveryFK")]
		public int? BillDeliveryFK_1 { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		public string Filename_1 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize_1 { get; set; }

		[Display(Name = "MimeType")]
		[MaxLength(150)]
		public string MimeType_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_1 { get; set; }

		[Display(Name = "AttachmentType")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "BillDeliveryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillDeliveryFK")]
		public int? BillDeliveryFK_2 { get; set; }

		[MaxLength(250)]
		[Display(Name = "Filename")]
		public string Filename_2 { get; set; }

		[Display(Name = "FileSize")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FileSize_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "MimeType")]
		public string MimeType_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; }

		[Display(Name = "AttachmentType")]
		[GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType_2 { get; set; }
		
        private string _SysDataSP = "spSelectLinkedData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

	    #if REPEAT // built in BillDeliveryAttachment_Search.cs
	    public string Search()
	    {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
			(EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + 
			(EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + 
			(BillDeliveryFK_1.HasValue ? ",  @BillDeliveryFK_1 = " + Utils.valNull(BillDeliveryFK_1.ToString(), true) : "") + 
			(BillDeliveryFK_2.HasValue ? ",  @BillDeliveryFK_2 = " + Utils.valNull(BillDeliveryFK_2.ToString(), true) : "") + 
			(Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1) + "" : "") + 
			(FileSize_1.HasValue ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) : "") + 
			(FileSize_2.HasValue ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) : "") + 
			(MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1) + "" : "") + 
			(Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1) + "" : "") + 
			(AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) : "") + 
			(AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) : "") + 
			"";

        }
	    #endif
	}
}
