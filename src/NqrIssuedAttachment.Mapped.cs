using System.Linq;
using A;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNqrIssuedAttachment", Schema = "dbo")]
    public partial class NqrIssuedAttachment
    {
        public NqrIssuedAttachment() { }

        #region Properties

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("NqrIssuedNqrIssuedFK"), Required, Display(Name = "Nqr Issued")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int NqrIssuedFK { get; set; }

        [Required, MaxLength(250), Display(Name = "Filename"), DataType(@System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [MaxLength(150), Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150), Display(Name = "Notes")]
        public string Notes { get; set; }
        [Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(@System.ComponentModel.DataAnnotations.DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(@System.ComponentModel.DataAnnotations.DataType.Date), Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput, Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        public string Base64Data { get; set; }

        #endregion


        #if REPEAT // built in NqrIssuedAttachment.cs
        [InverseProperty("NqrIssuedAttachmentNqrIssuedFKs"), ForeignKey("NqrIssuedFK")]
        public virtual NqrIssued NqrIssuedNqrIssuedFK
        {
            get
            {
                return NqrIssuedFK <= 0 ? null : _NqrIssuedNqrIssuedFK ?? (_NqrIssuedNqrIssuedFK = DTO.NqrIssued_X(A.OTWB.B(1350389) + NqrIssuedFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        private NqrIssued _NqrIssuedNqrIssuedFK;
        #if REPEAT // built in NqrIssuedAttachment.cs
        [InverseProperty("NqrIssuedAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual NqrIssuedAttachmentType NqrIssuedAttachmentTypeAttachmentType
        {
            get
            {
                return !AttachmentType.HasValue ? null : _NqrIssuedAttachmentTypeAttachmentType ?? (_NqrIssuedAttachmentTypeAttachmentType = DTO.NqrIssuedAttachmentType_X(A.OTWB.B(1350486) + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif
        private NqrIssuedAttachmentType _NqrIssuedAttachmentTypeAttachmentType;
        #region Methods

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        #if REPEAT // built in NqrIssuedAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461)) + (NqrIssuedFK < 1 ? "" : (withParents ? A.OTWB.B(1350356) + NqrIssuedNqrIssuedFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1350323) + NqrIssuedFK + A.OTWB.B(6461))) + (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461)) + (!FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize + A.OTWB.B(6461)) + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (!AttachmentType.HasValue ? "" : (withParents ? A.OTWB.B(23754) + NqrIssuedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + AttachmentType + A.OTWB.B(6461))) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted + A.OTWB.B(16137) + SysRowVersion + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + A.OTWB.B(16224);
        }
        #endif
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        #endregion

        #region Data

        private static string _SysDataSP = A.OTWB.B(1350559);
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string _ModelName
        {
            get
            {
                return A.OTWB.B(1350160);
            }
        }
        public string _TableName
        {
            get
            {
                return A.OTWB.B(1350199);
            }
        }
        public string _SelectSQL
        {
            get
            {
                return A.OTWB.B(1350242);
             }
        }
        #if REPEAT // built in NqrIssuedAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NqrIssuedAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion    

    }// end of model
}
