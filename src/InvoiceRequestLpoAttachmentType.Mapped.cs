#region using
 
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#endregion
 
namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequestLpoAttachmentType", Schema = "dbo")]
    public partial class InvoiceRequestLpoAttachmentType
    {
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]		public int EntryID { get; set; }
		[Required]
		[MaxLength(150)]
		[Display(Name = "Invoice Request Lpo Attachment Type Name")]		public string InvoiceRequestLpoAttachmentTypeName { get; set; }
		[Required]
		[Display(Name = "Required?")]		public bool IsRequired { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]		public DateTime? CreatedOn { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]		public long SysRowVersion { get; set; }

        public string _ModelName { get { return @"InvoiceRequestLpoAttachmentType"; } }
        public string _TableName { get { return @"tbInvoiceRequestLpoAttachmentType"; } }
        #if REPEAT // built in InvoiceRequestLpoAttachmentType.cs
        public string _SelectSQL { get { return @"SELECT * FROM tbInvoiceRequestLpoAttachmentType WHERE COALESCE(IsDeleted,0) = 0"; } }
        #endif
        private static string _sysDataSP = "dbo.SYSDataSP";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #if REPEAT // built in InvoiceRequestLpoAttachmentType.cs
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("&InvoiceRequestLpoAttachmentType_1.", "&").Replace("InvoiceRequestLpoAttachmentType.", "?").Replace("?", "");
        }
        #endif

        #if REPEAT // built in InvoiceRequestLpoAttachmentType.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&InvoiceRequestLpoAttachmentType_1.", "&").Replace("InvoiceRequestLpoAttachmentType.", "?").Replace("&", ",\"").Replace("EntryID=", "EntryID\":").Replace("=", ":");
        }
        #endif
        
        public string ToStringUrlParameters(bool withParents = false)
        {
			return "?" +
				"&EntryID=" + (EntryID < 1 ? "0" : EntryID.ToString() + "") +
				"&InvoiceRequestLpoAttachmentTypeName=" + (string.IsNullOrEmpty(InvoiceRequestLpoAttachmentTypeName) ? "null" : InvoiceRequestLpoAttachmentTypeName + "") +
				"&IsRequired=" + IsRequired +
				"&CreatedBy=" + (CreatedBy.HasValue ? CreatedBy.ToString() + "" : "null") +
				"&CreatedOn=" + (CreatedOn.HasValue ? CreatedOn.ToString() + "" : "null") +
				"&UpdatedBy=" + (UpdatedBy.HasValue ? UpdatedBy.ToString() + "" : "null") +
				"&UpdatedOn=" + (UpdatedOn.HasValue ? UpdatedOn.ToString() + "" : "null") +
				"&IsDeleted=" + IsDeleted +
				"&SysRowVersion=" + SysRowVersion.ToString() + "" +
			"";
        }

        #if REPEAT // built in InvoiceRequestLpoAttachmentType.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("InvoiceRequestLpoAttachmentType.", "").Replace("&", "");
        }
        #endif

        public async virtual Task<ICollection<InvoiceRequestLpoAttachment>> InvoiceRequestLpoAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = " and " + sqlFilter; };
			return await DTO.InvoiceRequestLpoAttachment(@"SELECT * FROM tbInvoiceRequestLpoAttachment Where COALESCE(AttachmentType, 0) = " + this.EntryID.ToString() + sqlFilter + " AND COALESCE(IsDeleted, 0) = 0");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return @"SELECT * FROM " + SysDataSP + " WHERE " +
				"dbo.fnDate2Int(GetDate()) = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				" AND dbo.fnDatePart('SECOND', GetDate()) = " + Utils.GetSessionValue(Sessions.SessionID) +
				" AND Search = " + Utils.valNull(search) +
				" AND PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
				" AND PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
			return @"SELECT * FROM " + SysDataSP + " WHERE " +
				"dbo.fnDate2Int(GetDate()) = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				" AND dbo.fnDatePart('SECOND', GetDate()) = " + Utils.GetSessionValue(Sessions.SessionID) +
				" AND Search = " + Utils.valNull(search) +
				" AND RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
			return @"SELECT * FROM " + SysDataSP + " WHERE " +
				"dbo.fnDate2Int(GetDate()) = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				" AND dbo.fnDatePart('SECOND', GetDate()) = " + Utils.GetSessionValue(Sessions.SessionID) +
				" AND Search = " + Utils.valNull(search) +
				" AND RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
			return @"SELECT * FROM " + SysDataSP + " WHERE " +
				"dbo.fnDate2Int(GetDate()) = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				" AND dbo.fnDatePart('SECOND', GetDate()) = " + Utils.GetSessionValue(Sessions.SessionID) +
				" AND Search = " + Utils.valNull(search) +
				" AND RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
			return @"SELECT * FROM " + SysDataSP + " WHERE " +
				"dbo.fnDate2Int(GetDate()) = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				" AND dbo.fnDatePart('SECOND', GetDate()) = " + Utils.GetSessionValue(Sessions.SessionID) +
				" AND Search = " + Utils.valNull(search) +
				" AND RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
