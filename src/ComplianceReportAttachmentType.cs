/*
 * Maps one compliance report attachment type row for Entity Framework and MVC forms, and turns it
 * into text. ToStringUrlParameters builds a pipe-led, ampersand-joined key=value string, and
 * ToString, ToStringJson and ToStringUrl each reshape that one string. The static builders and the
 * search class return text "Exec" commands for the stored procedure named in SysDataSP. Each
 * command leads with the session's user entry ID and session ID, both defaulting to "0". The
 * caller must run the returned text; nothing here touches the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using static ErpWeb.Services.Models.Common;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbComplianceReportAttachmentType", Schema = "dbo")]
    public class ComplianceReportAttachmentType
    {
        public ComplianceReportAttachmentType()
        {
        }

        /// <summary>
        /// Identity key set by the database, so a new, unsaved instance keeps 0 until it is
        /// inserted.
        /// </summary>
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Display(Name = "Compliance Report Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string ComplianceReportAttachmentTypeName { get; set; }
        
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show dd-MMM-yyyy as well as display views.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// HiddenInput makes MVC render this as a hidden field, so the value goes back to the
        /// server with an edited form.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } 

        #region Database

        public string _ModelName { get { return "ComplianceReportAttachmentType"; } }
        public string _TableName { get { return "tbComplianceReportAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbComplianceReportAttachmentType"; } }

        #endregion

        #region Public Functions

        /// <summary>
        /// Drops the leading character by Substring(1), which after the pipe-to-ampersand swap is
        /// the "&amp;" that replaced the leading "|".
        /// </summary>
        public override string ToString()
        {
            var s = ToStringUrlParameters();
            return s.Replace("ti_" + ErpWeb.Services.Models.Common.Config.Menu_ComplianceReportAttachmentType + "_", "").Replace("|", "&").Substring(1);
        }

        /// <summary>
        /// Turns "=" into ":" and "&amp;" into ", ". The leading "|" is not stripped, so it becomes
        /// "&amp;" and then ", ".
        /// </summary>
        public String ToStringJson(bool withParents = true)
        {
            var s = ToStringUrlParameters(withParents);
            return s.Replace("ti_" + ErpWeb.Services.Models.Common.Config.Menu_ComplianceReportAttachmentType + "_", "").Replace("|", "&")
                .Replace("=", ":")
                .Replace("&", ", ")
                .Replace("null,", "null");
        }

        /// <summary>
        /// Every field is always written, with "null" for an absent value. EntryID below 1 also
        /// counts as null, so an unsaved row gives "EntryID=null". Booleans print as "True" or
        /// "False", and dates use the current culture's ToString. Example: EntryID 0, name "Scan",
        /// IsRequired true gives
        /// "|EntryID=null&amp;ComplianceReportAttachmentTypeName=Scan&amp;IsRequired=True&amp;CreatedBy=null...".
        /// </summary>
        public String ToStringUrlParameters(bool withParents = false)
        {
            var s =
                "|" + (EntryID < 1 ? "EntryID=null" : "EntryID=" + EntryID.ToString() + "") +
                (!String.IsNullOrEmpty(ComplianceReportAttachmentTypeName) ? "&ComplianceReportAttachmentTypeName=" + ComplianceReportAttachmentTypeName + "" : "&ComplianceReportAttachmentTypeName=null") +
                "&IsRequired=" + IsRequired.ToString() + "" +
                (CreatedBy == null ? "&CreatedBy=null" :  "&CreatedBy=" + CreatedBy.ToString() + "") +
                (CreatedOn == null ? "&CreatedOn=null" :  "&CreatedOn=" + CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "&UpdatedBy=null" :  "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "&UpdatedOn=null" :  "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted.ToString() + 
                "&SysRowVersion=" + SysRowVersion.ToString() + 
                "";

            return s;
        } 
        /// <summary>
        /// Same shape as ToString: any "ti_&lt;menu&gt;_" prefix is removed, pipes become
        /// ampersands, and the first character is dropped.
        /// </summary>
        public String ToStringUrl()
        {
            var s = ToStringUrlParameters()
                .Replace("ti_" + ErpWeb.Services.Models.Common.Config.Menu_ComplianceReportAttachmentType + "_", "")
                .Replace("|Id=new", "")
                .Replace("|", "&")
                .Substring(1)
                ;

            return s;
        }
        #endregion

        #region Static
        /// <summary>
        /// The static property is shared by every caller in the process, and its getter is private,
        /// so only this class reads it. Setting it sends every later ALL and Row* command to
        /// another procedure.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_RT_ComplianceReportAttachmentType_SysData";

        public static String ALL(string search = "",  int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                "'[]'," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                "'@EntryID_ASC'," +
                "" + pageNo.ToString(CultureInfo.InvariantCulture) + "," + 
                "" + pageSize.ToString(CultureInfo.InvariantCulture) + ""
                ;
        }

        public static String RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                "'[]'," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                "'@first'," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static String RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                "'[]'," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                "'@last'," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static String RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                "'[]'," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                "'@previous'," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static String RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," +
                "'[]'," +
                ErpWeb.Services.MyCode.Utils.valNull(search) + "," +
                "'@next'," + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endregion
        public string Name { get; set; }
        public int Uid { get; set; }
    }

    /// <summary>
    /// Excluding SysDataSP from binding stops posted form values from setting which procedure
    /// Search runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceReportAttachmentType_Search
    {
        /// <summary>
        /// Fields ending in _1 and _2 form the start and end of a filter range.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ComplianceReportAttachmentTypeName")]
        [MaxLength(150)]
        public string ComplianceReportAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Fails validation when the end ID is less than the start ID; a null on either side is
        /// left to GenericCompare.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "ComplianceReportAttachmentTypeName")]
        public string ComplianceReportAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }


        /// <summary>
        /// Instance property here, unlike the static one on ComplianceReportAttachmentType, so each
        /// search object can target its own procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_RT_ComplianceReportAttachmentType_SysData";

        public String Search()
        {
            return "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "" +
                ((EntryID_1 == null) ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                ((EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                ((ComplianceReportAttachmentTypeName_1 == null) ? "" : ",@ComplianceReportAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(ComplianceReportAttachmentTypeName_1.ToString(), false) + "") +
                ((IsRequired_1 == null) ? "" : ",@IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)) +
                ""
                ;
        }
    }
    
}
