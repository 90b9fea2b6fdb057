using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
    [Table("tbIcePaymentEscrowAttachment", Schema = "dbo")]
    #endif
    public partial class IcePaymentEscrowAttachment
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        [ForeignKey("IcePaymentEscrowIcePaymentEscrowFK")]
        [Display(Name="Ice Payment Escrow")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int IcePaymentEscrowFK { get; set; }
        
       

        [Display(Name="Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }
        
       

        [Display(Name="File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        
       

        [Display(Name="Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        
       

        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        
       

        [Display(Name="Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        
       

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
       

        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }
        
       

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
       

        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        

        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string Base64Data { get; set; }


        #region HelperFunctions
        #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID >= 1 ? "entryid="+ EntryID.ToString() +"&" :"" )
                + (IcePaymentEscrowFK < 1 ? "" : withParents ? $"{nameof(IcePaymentEscrowIcePaymentEscrowFK)}.{IcePaymentEscrowIcePaymentEscrowFK.ToStringUrlParameters(withParents)}&": $"{nameof(IcePaymentEscrowFK)}={IcePaymentEscrowFK.ToString()}&")
                + (string.IsNullOrEmpty(Filename) ? "": $"{nameof(Filename)}={Filename}&")
                + (!FileSize.HasValue ? "": $"{nameof(FileSize)}={FileSize.ToString()}&")
                + (string.IsNullOrEmpty(MimeType) ? "": $"{nameof(MimeType)}={MimeType}&")
                + (string.IsNullOrEmpty(Notes) ? "": $"{nameof(Notes)}={Notes}&")
                + (!AttachmentType.HasValue ? "" : withParents ? $"{nameof(IcePaymentEscrowAttachmentTypeAttachmentType)}.{IcePaymentEscrowAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}&": $"{nameof(AttachmentType)}={AttachmentType.ToString()}&")
                + (!CreatedBy.HasValue ? "": $"{nameof(CreatedBy)}={CreatedBy.ToString()}&")
                + (!CreatedOn.HasValue ? "": $"{nameof(CreatedOn)}={CreatedOn.ToString()}&")
                + (!UpdatedBy.HasValue ? "": $"{nameof(UpdatedBy)}={UpdatedBy.ToString()}&")
                + (!UpdatedOn.HasValue ? "": $"{nameof(UpdatedOn)}={UpdatedOn.ToString()}&")
                + nameof(IsDeleted)+"="+IsDeleted.ToString()+"&"
                + nameof(SysRowVersion)+"="+SysRowVersion.ToString()+"&"
                + (string.IsNullOrEmpty(SysRef) ? "": $"{nameof(SysRef)}={SysRef}&")
                + "culture="+ CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("culture="+ CultureInfo.CurrentCulture.TwoLetterISOLanguageName, "").Replace("&","");
        }
        #endif
        #endregion


        #region ParentFK
        private IcePaymentEscrow _icePaymentEscrowIcePaymentEscrowFK;
        private IcePaymentEscrowAttachmentType _icePaymentEscrowAttachmentTypeAttachmentType;

        [ForeignKey("IcePaymentEscrowFK")]
        [InverseProperty("IcePaymentEscrowAttachmentIcePaymentEscrowFKs")]
        public virtual IcePaymentEscrow IcePaymentEscrowIcePaymentEscrowFK { get
            {
                if (IcePaymentEscrowFK >= 1)
                {
                    return _icePaymentEscrowIcePaymentEscrowFK ?? (_icePaymentEscrowIcePaymentEscrowFK = DTO.IcePaymentEscrow_X("SELECT * FROM tbIcePaymentEscrow WHERE EntryID=" + IcePaymentEscrowFK.ToString()).FirstOrDefault());
                }
                return null;
            } }

        [ForeignKey("AttachmentType")]
        [InverseProperty("IcePaymentEscrowAttachmentAttachmentTypes")]
        public virtual IcePaymentEscrowAttachmentType IcePaymentEscrowAttachmentTypeAttachmentType { get
            {
                if (AttachmentType.HasValue)
                {
                    return _icePaymentEscrowAttachmentTypeAttachmentType ?? (_icePaymentEscrowAttachmentTypeAttachmentType = DTO.IcePaymentEscrowAttachmentType_X("SELECT * FROM tbIcePaymentEscrowAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
                }
                return null;
            } }
        #endregion


        #region DataSource
        #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
        public static string SysDataSP { private get; set; } = "select * from tbIcePaymentEscrowAttachment";
        #endif
        #endregion


        #region HelperFunctions

        #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
        public string _ModelName { get { return "IcePaymentEscrowAttachment"; } }
        public string _TableName { get { return "tbIcePaymentEscrowAttachment"; }  }
        public string _SelectSQL { get { return "select * from tbIcePaymentEscrowAttachment"; } }
        public override string ToString() { return this.ToStringUrlParameters().Replace("?","").Replace("culture=" + CultureInfo.CurrentCulture.TwoLetterISOLanguageName, "").Replace("&",""); }
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?","").Replace("culture=" + CultureInfo.CurrentCulture.TwoLetterISOLanguageName, "").Replace("{","(").Replace("}",")").Replace("\"","\"\""); }
        #endif

        #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return 
                " EXEC SysGetValues @tablename = '" + SysDataSP + "', " +
                " @tableentryid = " + GetSessionValue(Sessions.UserEntryID) + ", " +
                " @sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", " +
                " @search = N" + valNull(search) + ", " +
                " @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                " @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return 
                " EXEC SysGetValues @tablename = '" + SysDataSP + "', " +
                " @tableentryid = " + GetSessionValue(Sessions.UserEntryID) + ", " +
                " @sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", " +
                " @search = N" + valNull(search) + ", " +
                " @first = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return 
                " EXEC SysGetValues @tablename = '" + SysDataSP + "', " +
                " @tableentryid = " + GetSessionValue(Sessions.UserEntryID) + ", " +
                " @sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", " +
                " @search = N" + valNull(search) + ", " +
                " @last = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return 
                " EXEC SysGetValues @tablename = '" + SysDataSP + "', " +
                " @tableentryid = " + GetSessionValue(Sessions.UserEntryID) + ", " +
                " @sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", " +
                " @search = N" + valNull(search) + ", " +
                " @previous = " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return 
                " EXEC SysGetValues @tablename = '" + SysDataSP + "', " +
                " @tableentryid = " + GetSessionValue(Sessions.UserEntryID) + ", " +
                " @sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", " +
                " @search = N" + valNull(search) + ", " +
                " @next = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif
        #endregion
    }

    public partial class IcePaymentEscrowAttachment_Search
    {

        #region Fields
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name="IcePaymentEscrowFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentEscrowFK_1 { get; set; }

        [Display(Name="Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name="FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name="MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name="AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }


        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name="IcePaymentEscrowFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentEscrowFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentEscrowFK_2 { get; set; }

        [Display(Name="Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name="FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name="MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name="AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        #endregion

        #region DataSource
        #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
        public string SysDataSP { private get; set; } = "select * from tbIcePaymentEscrowAttachment";
        #endif
        #endregion

        #if REPEAT // built in IcePaymentEscrowAttachment.General.cs
        public string Search()
        {
            return
                " EXEC SysGetValues @tablename = '" + SysDataSP + "', " +
                " @tableentryid = " + GetSessionValue(Sessions.UserEntryID) + ", " +
                " @sessionid = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "": $", @filterEntryID_1 = {valNull(EntryID_1.ToString(), true)}" ) +
                (!EntryID_2.HasValue ? "": $", @filterEntryID_2 = {valNull(EntryID_2.ToString(), true)}" ) +
                (!IcePaymentEscrowFK_1.HasValue ? "": $", @filterIcePaymentEscrowFK_1 = {valNull(IcePaymentEscrowFK_1.ToString(), true)}" ) +
                (!IcePaymentEscrowFK_2.HasValue ? "": $", @filterIcePaymentEscrowFK_2 = {valNull(IcePaymentEscrowFK_2.ToString(), true)}" ) +
                (Filename_1 == null     ? "": $", @filterFilename_1 = {valNull(Filename_1)}" ) +
                (!FileSize_1.HasValue ? "": $", @filterFileSize_1 = {valNull(FileSize_1.ToString(), true)}" ) +
                (!FileSize_2.HasValue ? "": $", @filterFileSize_2 = {valNull(FileSize_2.ToString(), true)}" ) +
                (MimeType_1 == null     ? "": $", @filterMimeType_1 = {valNull(MimeType_1)}" ) +
                (Notes_1 == null     ? "": $", @filterNotes_1 = {valNull(Notes_1)}" ) +
                (!AttachmentType_1.HasValue ? "": $", @filterAttachmentType_1 = {valNull(AttachmentType_1.ToString(), true)}" ) +
                (!AttachmentType_2.HasValue ? "": $", @filterAttachmentType_2 = {valNull(AttachmentType_2.ToString(), true)}" );
        }
        #endif
    }
}
