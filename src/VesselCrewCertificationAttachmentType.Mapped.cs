using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.WebPages;
using Newtonsoft.Json;
using System.Linq;

namespace ErpWeb.Services.Models
{

    [Table("tbVesselCrewCertificationAttachmentType", Schema = "dbo")]
    public partial class VesselCrewCertificationAttachmentType
    {
        public VesselCrewCertificationAttachmentType()
        {
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Vessel Crew Certification Attachment Type Name")]
        [Required()]
        [MaxLength(150)]
        public string VesselCrewCertificationAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required()]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        public string _ModelName
        {
            get
            {
                return "VesselCrewCertificationAttachmentType";
            }
        }

        public string _TableName
        {
            get { return "tbVesselCrewCertificationAttachmentType"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT *,CONVERT(bigint, SysRowVersion) SysRowVersionLong from tbVesselCrewCertificationAttachmentType with (nolock) "; }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("False", "false").Replace("True", "true").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("False", "false").Replace("True", "true").Replace("\"null\"", "null").Replace("'", "\"").Replace("?", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                "EntryID=" + (this.EntryID >= 1 ? this.EntryID.ToString() + "&" : "null&") +
                "VesselCrewCertificationAttachmentTypeName=" + (string.IsNullOrEmpty(this.VesselCrewCertificationAttachmentTypeName) ? "null&" : "'" + this.VesselCrewCertificationAttachmentTypeName + "'&") +
                "IsRequired=" + this.IsRequired + "&" +
                "CreatedBy=" + (this.CreatedBy != null ? this.CreatedBy.ToString() + "&" : "null&") +
                "CreatedOn=" + (this.CreatedOn != null ? "'" + this.CreatedOn + "'&" : "null&") +
                "UpdatedBy=" + (this.UpdatedBy != null ? this.UpdatedBy.ToString() + "&" : "null&") +
                "UpdatedOn=" + (this.UpdatedOn != null ? "'" + this.UpdatedOn + "'&" : "null&") +
                "IsDeleted=" + this.IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                "";
        }


        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&&", "").Replace("&", "");
        }


        #region RelatedNavigationProperties


        #if REPEAT // built in VesselCrewCertificationAttachmentType.cs
        public virtual async Task<ICollection<VesselCrewCertificationAttachment>> VesselCrewCertificationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")

                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            List<VesselCrewCertificationAttachment> data = await DTO.VesselCrewCertificationAttachment("SELECT * from tbVesselCrewCertificationAttachment with (nolock) where AttachmentType=" + this.EntryID + sqlFilter);

            return data;
        }
        #endif



        #endregion RelatedNavigationProperties


        #region SP calls

        public static string SysDataSP { private get; set; } = "crud_ERP";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [" + SysDataSP + "]" +
                "@_Action='VesselCrewCertificationAttachmentType_ALL'" +
                ",@_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@_Search=" + Utils.valNull(search) +
                ",@_PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@_Orderby= ' EntryID ' " +
                ",@_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec [" + SysDataSP + "]" +
                "@_Action='VesselCrewCertificationAttachmentType_ALL'" +
                ",@_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@_Search=" + Utils.valNull(search) +
                ",@_Rows=1" +
                ",@_Orderby= ' EntryID ' " +
                ",@_OrderType=0" +
                ",@_whereClause= 'EntryID<=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec [" + SysDataSP + "]" +
                "@_Action='VesselCrewCertificationAttachmentType_ALL'" +
                ",@_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@_Search=" + Utils.valNull(search) +
                ",@_Rows=1" +
                ",@_Orderby= ' EntryID ' " +
                ",@_OrderType=1" +
                ",@_whereClause= 'EntryID>=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec [" + SysDataSP + "]" +
                "@_Action='VesselCrewCertificationAttachmentType_ALL'" +
                ",@_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@_Search=" + Utils.valNull(search) +
                ",@_Rows=1" +
                ",@_Orderby= ' EntryID ' " +
                ",@_OrderType=1" +
                ",@_whereClause= 'EntryID<" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec [" + SysDataSP + "]" +
                "@_Action='VesselCrewCertificationAttachmentType_ALL'" +
                ",@_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@_Search=" + Utils.valNull(search) +
                ",@_Rows=1" +
                ",@_Orderby= ' EntryID ' " +
                ",@_OrderType=0" +
                ",@_whereClause= 'EntryID>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        #endregion
    }
}
