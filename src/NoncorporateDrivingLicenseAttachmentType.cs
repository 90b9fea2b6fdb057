using System;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table("tbNoncorporateDrivingLicenseAttachmentType", Schema = "dbo")]
    public partial class NoncorporateDrivingLicenseAttachmentType
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get; set; } 
        [Required]
        [MaxLength(150)]
        [Display(Name = "Noncorporate Driving License Attachment Type Name")]
        public string NoncorporateDrivingLicenseAttachmentTypeName { get; set; } 
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; } 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } 
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } 
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } 
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; } 
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } 
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } 
        public string _ModelName
        {
            get
            {
                return "NoncorporateDrivingLicenseAttachmentType";
            }
        } 

        public string _TableName
        {
            get
            {
                return "tbNoncorporateDrivingLicenseAttachmentType";
            }
        } 

        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID, LTRIM(RTRIM(NoncorporateDrivingLicenseAttachmentTypeName)) NoncorporateDrivingLicenseAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbNoncorporateDrivingLicenseAttachmentType";
            }
        } 



        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", " ").Replace("=", "");
        }

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType-vm.cs
        public string ToStringJson(bool withParents= true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", " ").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "<br/>");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (string.IsNullOrEmpty(NoncorporateDrivingLicenseAttachmentTypeName) ? "" : "&NoncorporateDrivingLicenseAttachmentTypeName=" + NoncorporateDrivingLicenseAttachmentTypeName + "")
                + "&IsRequired=" + IsRequired.ToString() + ""
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            ;
        }

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType-vm.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("#", "").Replace("&", "");
        }
        #endif

        #region Collections Properties.

        #if REPEAT // built in NoncorporateDrivingLicenseAttachmentType-vm.cs
        private static string _SysDataSP = "DataSP`25EntryFormA,25AddressFormSmall,Lookup`25,NoncorporateDrivingLicenseAttachmentType`25ABC`4AND IN`4AND STARTS WITH`4AND ENDS WITH`4AND CONTAINS`25XYZ`25 AND Try=3`25XYZ`25 OFFSET X ROWS FETCH NEXT Y ROWS ONLY";
        #endif
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public async virtual Task<ICollection<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) { sqlFilter = " WHERE " + sqlFilter; }
            List<NoncorporateDrivingLicenseAttachment> noncorporateDrivingLicenseAttachmentAttachmentTypes = await DTO.NoncorporateDrivingLicenseAttachment("DataSP`25DataSP,NoncorporateDrivingLicenseAttachment,AttachmentTypeFK,EntryID,"+ this.EntryID.ToString() + sqlFilter + "`25");
            return noncorporateDrivingLicenseAttachmentAttachmentTypes;
        } 

        #endregion Collections Properties.
        #region Web Methods.

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + " WHERE Try!=0 AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + " AND Search=" + MyCode.Utils.valNull(search) + " OFFSET " + ((pageNo - 1) * pageSize).ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " WHERE Try!=0 AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + " AND Search=" + MyCode.Utils.valNull(search) + " AND EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " WHERE Try!=0 AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + " AND Search=" + MyCode.Utils.valNull(search) + " AND EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " WHERE Try!=0 AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + " AND Search=" + MyCode.Utils.valNull(search) + " AND EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " WHERE Try!=0 AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AND Try!=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + " AND Search=" + MyCode.Utils.valNull(search) + " AND EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion Web Methods.
    }
}
