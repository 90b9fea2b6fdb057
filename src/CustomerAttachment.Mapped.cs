#region

using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services;

#endregion

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerAttachment", Schema = "dbo")]
    public partial class CustomerAttachment
    {
        #region Constructors

        public CustomerAttachment()
        {
        }

        #endregion

        #region Private Members

        private static string _sysProcDataSP = "prSecFetchSysData_v101";

        private Customer CustomerCustomerFK_;

        private CustomerAttachmentType CustomerAttachmentTypeAttachmentType_;

        #endregion

        #region Properties

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int CustomerFK { get; set; }

        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #endregion

        #region Class Properties

        public string _ModelName
        {
            get { return "CustomerAttachment"; }
        }

        public string _TableName
        {
            get { return "tbCustomerAttachment"; }
        }

        public string _SelectSQL
        {
            get
            {
                return
                    "Select CustomerAttachment.*,Customer.Name as [CustomerCustomerFK_Name],CustomerAttachmentType.Name as [CustomerAttachmentTypeAttachmentType_Name] From tbCustomerAttachment as CustomerAttachment left outer join tbCustomer as Customer on Customer.EntryID = CustomerAttachment.CustomerFK left outer join tbCustomerAttachmentType as CustomerAttachmentType on CustomerAttachmentType.EntryID = CustomerAttachment.AttachmentType";
            }
        }

        #endregion

        #region Special/Virtuals Methods

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("EntryID=", "_=")
                .Replace("&CustomerFK=", "&____=")
                .Replace("amp;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("EntryID=", "_=")
                .Replace("&CustomerFK=", "&____=")
                .Replace("&", ",\"")
                .Replace("=", "\":\"")
                .Replace("{,\"", "{\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                   "&EntryID=" + ((EntryID < 1) ? "" : (EntryID.ToString())) + "&" +
                   ((CustomerFK < 1)
                       ? ""
                       : (withParents)
                           ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&"
                           : "CustomerFK=" + CustomerFK.ToString() + "&") +
                   ((String.IsNullOrEmpty(Filename))
                       ? "Filename=&"
                       : "Filename=" + Filename + "&") +
                   ((!FileSize.HasValue)
                       ? "FileSize=&"
                       : "FileSize=" + FileSize.ToString() + "&") +
                   ((String.IsNullOrEmpty(MimeType))
                       ? "MimeType=&"
                       : "MimeType=" + MimeType + "&") +
                   ((String.IsNullOrEmpty(Notes))
                       ? "Notes=&"
                       : "Notes=" + Notes + "&") +
                   ((!AttachmentType.HasValue)
                       ? ""
                       : (withParents)
                           ? "CustomerAttachmentTypeAttachmentType=" +
                             CustomerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&"
                           : "AttachmentType=" + AttachmentType.ToString() + "&") +
                   ((!CreatedBy.HasValue)
                       ? "CreatedBy=&"
                       : "CreatedBy=" + CreatedBy.ToString() + "&") +
                   ((!CreatedOn.HasValue)
                       ? "CreatedOn=&"
                       : "CreatedOn=" + CreatedOn.ToString() + "&") +
                   ((!UpdatedBy.HasValue)
                       ? "UpdatedBy=&"
                       : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                   ((!UpdatedOn.HasValue)
                       ? "UpdatedOn=&"
                       : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                   "IsDeleted=" + IsDeleted.ToString() + "&" +
                   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                   ((String.IsNullOrEmpty(SysRef))
                       ? "SysRef="
                       : "SysRef=" + SysRef + "&") +
                   "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("EntryID=", "").Replace("&", "");
        }

        #endregion

        #region Parent properties

        #if REPEAT // built in CustomerAttachment.cs
        [ForeignKey("CustomerFK")]
        [InverseProperty("CustomerAttachmentCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get { return (CustomerFK < 1) ? null : CustomerCustomerFK_ ?? (CustomerCustomerFK_ = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault()); }
        }
        #endif

        #if REPEAT // built in CustomerAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("CustomerAttachmentAttachmentTypes")]
        public virtual CustomerAttachmentType CustomerAttachmentTypeAttachmentType
        {
            get { return AttachmentType == null ? null : CustomerAttachmentTypeAttachmentType_ ?? (CustomerAttachmentTypeAttachmentType_ = DTO.CustomerAttachmentType_X("SELECT * FROM tbCustomerAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()); }
        }
        #endif

        public static String SysDataSP
        {
            private get { return _sysProcDataSP; }
            set { _sysProcDataSP = value; }
        }

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXECUTE	[dbo].[" + SysDataSP + "] " +
                "@QueryID = 'CustomerAttachment_All', " +
                "@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchValue = " + Utils.valNull(search) + ", " +
                "@CurrentPage = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@NoOfRows = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowFirst(int id, String search = "")
        {
            return
                "EXECUTE	[dbo].[" + SysDataSP + "] " +
                "@QueryID = 'CustomerAttachment_RowFirst', " +
                "@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchValue = " + Utils.valNull(search) + ", " +
                "@RowID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, String search = "")
        {
            return
                "EXECUTE	[dbo].[" + SysDataSP + "] " +
                "@QueryID = 'CustomerAttachment_RowLast', " +
                "@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchValue = " + Utils.valNull(search) + ", " +
                "@RowID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, String search = "")
        {
            return
                "EXECUTE	[dbo].[" + SysDataSP + "] " +
                "@QueryID = 'CustomerAttachment_RowPrevious', " +
                "@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchValue = " + Utils.valNull(search) + ", " +
                "@RowID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowNext(int id, String search = "")
        {
            return
                "EXECUTE	[dbo].[" + SysDataSP + "] " +
                "@QueryID = 'CustomerAttachment_RowNext', " +
                "@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@SearchValue = " + Utils.valNull(search) + ", " +
                "@RowID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
