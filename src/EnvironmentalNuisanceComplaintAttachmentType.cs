using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbEnvironmentalNuisanceComplaintAttachmentType", Schema = "dbo")]
    public partial class EnvironmentalNuisanceComplaintAttachmentType
    {
        #region Field/Column Declarations


        /// <summary>
        /// (Primary key)<br />
        /// Size: 4
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } // int (Primary key)
        /// <summary>
        /// Size: 150
        /// </summary>
        [Required]
        [MaxLength(150)]
        [Display(Name = "Environmental Nuisance Complaint Attachment Type Name")]
        public string EnvironmentalNuisanceComplaintAttachmentTypeName { get; set; } // nvarchar(150)
        /// <summary>
        /// Size: 1
        /// </summary>
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; } // bit
        /// <summary>
        /// Foreign key (UserTB)
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } // int
        /// <summary>
        /// Size: 3
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; } // datetime
        /// <summary>
        /// Foreign key (UserTB)
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } // int
        /// <summary>
        /// Size: 3
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } // datetime
        /// <summary>
        /// Size: 1
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } // bit
        /// <summary>
        /// Size: 8
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } // bigint

        #endregion
        #region Model and Table Metadata

        public string _ModelName { get { return "EnvironmentalNuisanceComplaintAttachmentType"; } }
        public string _TableName { get { return "tbEnvironmentalNuisanceComplaintAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbEnvironmentalNuisanceComplaintAttachmentType"; } }

        #endregion
        #region ToString Functions

        #if REPEAT // built in Environmental_NuisanceComplaint_Attachment_Type.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                    .Replace("?", "")
                    .Replace("environmentalNuisanceComplaintAttachmentType", "?")
                    .Replace("&", "");
        }
        #endif

        /// <summary>
        /// Gets a string of the model for ajax calls
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("?", "")
                    .Replace("environmentalNuisanceComplaintAttachmentType", "?")
                    .Replace("=", ":")
                    .Replace(":DateTime:", ":new Date")
            .Replace(":null,", ":null");
        }

        /// <summary>
        /// Parameters for the URL
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
            + (String.IsNullOrEmpty(EnvironmentalNuisanceComplaintAttachmentTypeName) ? "EnvironmentalNuisanceComplaintAttachmentTypeName=null&" : "EnvironmentalNuisanceComplaintAttachmentTypeName=" + EnvironmentalNuisanceComplaintAttachmentTypeName + "&")
            + "IsRequired=" + IsRequired + "&"
            + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted
            + "&SysRowVersion=" + SysRowVersion + ""
            + "";
        }

        /// <summary>
        /// Returns URL QueryString Key EntryID with value
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in Environmental_NuisanceComplaint_Attachment_Type.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("EntryID=", "").Replace("&", "");
        }
        #endif

        #endregion
        #region Associations

        /// <summary>
        /// Belongs To: tbEnvironmentalNuisanceComplaintAttachmentType.EnvironmentalNuisanceComplaintAttachmentType -> tbEnvironmentalNuisanceComplaintAttachment.EnvironmentalNuisanceComplaintAttachmentType
        /// </summary>
        #if REPEAT // built in Environmental_NuisanceComplaint_Attachment_Type.cs
        public virtual async Task<ICollection<EnvironmentalNuisanceComplaintAttachment>> EnvironmentalNuisanceComplaintAttachmentAttachmentTypes(string sqlFilter = "")
        {
            List<EnvironmentalNuisanceComplaintAttachment> list = await Task.Run(() => ErpWeb.Services.Models.EnvironmentalNuisanceComplaintAttachment.SelectList("SELECT TOP (1000) * FROM tbEnvironmentalNuisanceComplaintAttachment WHERE AttachmentType = " + this.EntryID + ""));
            return list;
        }
        #endif
        #endregion
        #region Stored Procedure Functions

        private static string _SysDataSP { get; set; } = "EnvironmentalNuisanceComplaintAttachmentType";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the stored procedure call for one page of records matching the search filter
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',"

                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                + "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + "@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',"

                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                + "@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',"

                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                + "@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',"

                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                + "@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
                + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',"

                + "@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                + "@RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        #endregion
        public static string ColumnTypeName { get; set; }
        public static string SetTypeName { get; set; }
        public static string TableName { get; set; }
        public static string WhereTypeName { get; set; }
    }
}
