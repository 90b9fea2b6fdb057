using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

// EnvironmentalNuisanceComplaintAttachment_Search

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EnvironmentalNuisanceComplaintAttachment_Search
    {
        #region Field/Column Declarations



        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; } // int
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EnvironmentalNuisanceComplaintFK")]
        public int? EnvironmentalNuisanceComplaintFK_1 { get; set; } // int
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; } // nvarchar(250)
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; } // int
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; } // nvarchar(150)
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } // nvarchar(150)
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; } // int

        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; } // int
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EnvironmentalNuisanceComplaintFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EnvironmentalNuisanceComplaintFK")]
        public int? EnvironmentalNuisanceComplaintFK_2 { get; set; } // int
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; } // nvarchar(250)
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; } // int
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; } // nvarchar(150)
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } // nvarchar(150)
        /// <summary>
        /// From Field (edit line 1) / To Field (edit line 2)
        /// </summary>
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; } // int

        #endregion
        #region Search + CreateModelList Functions

        private string _SysDataSP { get; set; } = "EnvironmentalNuisanceComplaintAttachmentSearch";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the stored procedure call to search for EnvironmentalNuisanceComplaintAttachment records
        /// </summary>
        /// <returns>
        /// The SQL statement with the user, the session and the search criteria
        /// </returns>
        #if REPEAT // built in Environmental_NuisanceComplaint_Attachment.cs
        public string Search()
        {
            string sql = "";
            sql = "EXEC " + SysDataSP + " "
                + "@UserEntryID = '"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "',@SessionID = '"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
                + "', @Search = '"
                + ((EntryID_1.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.EntryID >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")

                   + (EntryID_2.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.EntryID <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                 + (EnvironmentalNuisanceComplaintFK_1.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.EnvironmentalNuisanceComplaintFK >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(EnvironmentalNuisanceComplaintFK_1.ToString(), true) : "")

                   + (EnvironmentalNuisanceComplaintFK_2.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.EnvironmentalNuisanceComplaintFK <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(EnvironmentalNuisanceComplaintFK_2.ToString(), true) : "")
                 + (Filename_1 != null ? " AND EnvironmentalNuisanceComplaintAttachment.Filename >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "")
                 + (Filename_2 != null ? " AND EnvironmentalNuisanceComplaintAttachment.Filename <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(Filename_2, false) : "")
                 + (FileSize_1.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.FileSize >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")

                   + (FileSize_2.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.FileSize <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
                 + (MimeType_1 != null ? " AND EnvironmentalNuisanceComplaintAttachment.MimeType >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "")
                 + (MimeType_2 != null ? " AND EnvironmentalNuisanceComplaintAttachment.MimeType <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(MimeType_2, false) : "")
                 + (Notes_1 != null ? " AND EnvironmentalNuisanceComplaintAttachment.Notes >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
                 + (Notes_2 != null ? " AND EnvironmentalNuisanceComplaintAttachment.Notes <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(Notes_2, false) : "")
                 + (AttachmentType_1.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.AttachmentType >= "
                    + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")

                   + (AttachmentType_2.HasValue ? " AND EnvironmentalNuisanceComplaintAttachment.AttachmentType <= "
                    + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "")).Replace("'", "''")
                + "'";

            return sql;
        }
        #endif

        #endregion
    };
}
