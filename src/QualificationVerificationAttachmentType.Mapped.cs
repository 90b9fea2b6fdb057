using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Web.Mvc;
using System.Globalization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in QualificationVerificationAttachmentType.cs
    [Table("tbQualificationVerificationAttachmentType", Schema = "dbo")]
    #endif
    public partial class QualificationVerificationAttachmentType
    {
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		[Required][MaxLength(150)]
		[Display(Name="Qualification Verification Attachment Type Name")]
		public string QualificationVerificationAttachmentTypeName { get; set; }
		[Display(Name="Required?")]
		[Required]
		public bool IsRequired { get; set; }
		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[HiddenInput]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; }
		//Methods
		public string _ModelName { get { return "QualificationVerificationAttachmentType"; } }
        public string _TableName { get { return "tbQualificationVerificationAttachmentType"; } }
		public string _SelectSQL { get { return "qualificationattachmenttype"; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ",").Replace("?", "{").Replace("=", "");
        }
        #if REPEAT // built in QualificationVerificationAttachmentType.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "{").Replace("=", ":") + "}";
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                "EntryID=" + (this.EntryID < 1 ? "0" : "" + this.EntryID.ToString() + "") + "&" +
                "QualificationVerificationAttachmentTypeName=" + (string.IsNullOrEmpty(this.QualificationVerificationAttachmentTypeName) ? "" : "" + this.QualificationVerificationAttachmentTypeName + "") + "&" +
                "IsRequired=" + this.IsRequired.ToString() + "&" +
                "CreatedBy=" + (this.CreatedBy == null ? "" : "" + this.CreatedBy.ToString() + "") + "&" +
                "CreatedOn=" + (this.CreatedOn == null ? "" : "" + this.CreatedOn.ToString() + "") + "&" +
                "UpdatedBy=" + (this.UpdatedBy == null ? "" : "" + this.UpdatedBy.ToString() + "") + "&" +
                "UpdatedOn=" + (this.UpdatedOn == null ? "" : "" + this.UpdatedOn.ToString() + "") + "&" +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString();
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("http://ErpWeb.Api/api/undefined/", "").Replace("&", "");
        }
        //For One-To-Many Children
        public async virtual Task<ICollection<QualificationVerificationAttachment>> QualificationVerificationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            List<QualificationVerificationAttachment> rows = new List<QualificationVerificationAttachment>();
            rows = await DTO.QualificationVerificationAttachment("SELECT * FROM tbQualificationVerificationAttachment WHERE AttachmentType=" + this.EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
            return rows;
        }
        static string sysDataSP = "pErp0001k2340000_Search";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #if REPEAT // built in QualificationVerificationAttachmentType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UsersSess = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " + "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + "@Search = " + Utils.valNull(search) + ", " + "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsersSess = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " + "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + "@Search = " + Utils.valNull(search) + ", @PageNo = -999999, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsersSess = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " + "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + "@Search = " + Utils.valNull(search) + ", @PageNo = -1000000, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsersSess = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " + "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + "@Search = " + Utils.valNull(search) + ", @PageNo = -2000000, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UsersSess = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', " + "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', " + "@Search = " + Utils.valNull(search) + ", @PageNo = -3000000, @PageSize = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

    }
}
