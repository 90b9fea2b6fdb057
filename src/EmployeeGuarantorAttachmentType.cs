using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Group: EmployeeGuarantor
    /// Table: EmployeeGuarantorAttachmentType
    /// </summary>

    [Table("tbEmployeeGuarantorAttachmentType", Schema = "dbo")]
    public partial class EmployeeGuarantorAttachmentType
    {
        public EmployeeGuarantorAttachmentType() { }

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        [Display(Name = "Employee Guarantor Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public string EmployeeGuarantorAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }




        public string _ModelName { get { return "EmployeeGuarantorAttachmentType"; } }
        public string _TableName { get { return "tbEmployeeGuarantorAttachmentType"; } }
        #if REPEAT // built in PayrollDTO.cs
        public string _SelectSQL { get { return "EXEC EmployeeGuarantorAttachmentType_SelectRowById @RowId=-11111"; } }
        #endif

        /// <summary>
        /// Convert the EmployeeGuarantorAttachmentType object to URL string.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&&&").Replace("=", "");
        }

        /// <summary>
        /// Convert the EmployeeGuarantorAttachmentType object to URL string.
        /// </summary>
        /// <returns>
        /// &&&EntryID===23&&&ColumnName===Value&&&...
        /// </returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&&&").Replace("=", "===")
                .Replace("null===", "null======").Replace("true===", "true======");
        }

        /// <summary>
        /// Convert the EmployeeGuarantorAttachmentType object to URL string.
        /// </summary>
        /// <returns>
        /// ?EntryID=23&ColumnName=Value&...&...&...
        /// </returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=NULL&") +
                (string.IsNullOrEmpty(EmployeeGuarantorAttachmentTypeName) ? "EmployeeGuarantorAttachmentTypeName=NULL&" : "EmployeeGuarantorAttachmentTypeName=" + EmployeeGuarantorAttachmentTypeName + "&") +
                
                "IsRequired=" + IsRequired.ToString() + "&" +
                
                (CreatedBy == null ? "CreatedBy=NULL&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "CreatedOn=NULL&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "UpdatedBy=NULL&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "UpdatedOn=NULL&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                "";
        }

        /// <summary>
        /// Convert the EmployeeGuarantorAttachmentType object to URL string.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("null", "").Replace("&", "");
        }





        /// <summary>
        /// A list of all EmployeeGuarantorAttachment under EmployeeGuarantorAttachmentType
        /// </summary>
        /// <param name="sqlFilter">Additional SQL filter. It must start with \"AND ...\"</param>
        #if REPEAT // built in PayrollDTO.cs
        public async virtual Task<ICollection<EmployeeGuarantorAttachment>> EmployeeGuarantorAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if ((sqlFilter.Trim() != "") && (!sqlFilter.Trim().ToLower().StartsWith("and")))
                sqlFilter = "AND " + sqlFilter;
            return await DTO.EmployeeGuarantorAttachment("EXEC EmployeeGuarantorAttachment_SelectRowsByAttachmentType @AttachmentType=" + this.EntryID + sqlFilter + "");
        }
        #endif




        private static string _SysDataSP = "Common_SearchRecord";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "'sys.EmployeeGuarantorAttachmentType'" +
                ",@UserEntryID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "").ToString()) +
                ",@UserSessionID=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).ToString()) +
                ",@SearchParameters=N" + ErpWeb.Services.MyCode.Utils.valNull(search) +     // N is for Unicode
                ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'sys.EmployeeGuarantorAttachmentType'" +
                ",@UserEntryID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "").ToString()) +
                ",@UserSessionID=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).ToString()) +
                ",@SearchParameters=N" + ErpWeb.Services.MyCode.Utils.valNull(search) +     // N is for Unicode
                ",@RowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'sys.EmployeeGuarantorAttachmentType'" +
                ",@UserEntryID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "").ToString()) +
                ",@UserSessionID=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).ToString()) +
                ",@SearchParameters=N" + ErpWeb.Services.MyCode.Utils.valNull(search) +     // N is for Unicode
                ",@RowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'sys.EmployeeGuarantorAttachmentType'" +
                ",@UserEntryID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "").ToString()) +
                ",@UserSessionID=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).ToString()) +
                ",@SearchParameters=N" + ErpWeb.Services.MyCode.Utils.valNull(search) +     // N is for Unicode
                ",@RowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "'sys.EmployeeGuarantorAttachmentType'" +
                ",@UserEntryID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "").ToString()) +
                ",@UserSessionID=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).ToString()) +
                ",@SearchParameters=N" + ErpWeb.Services.MyCode.Utils.valNull(search) +     // N is for Unicode
                ",@RowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }


    }
}
