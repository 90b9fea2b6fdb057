namespace ErpWeb.Services.Models
{
    using System.Linq;
    using A;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    #if REPEAT // built in BirthsAttachment.Mapped.cs
    [Table("tbBirthsAttachment", Schema="dbo")]
    #endif
    public partial class BirthsAttachment
    {
        private Births _births;
        private BirthsAttachmentType _attachmentType;
        private static string _entityName = OTWB.B(320139);

        public string _ModelName
        {
            get
            {
                return OTWB.B(319782);
            }
        }

        public string _TableName
        {
            get
            {
                return OTWB.B(319815);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return OTWB.B(319852);
            }
        }

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string[] textArray2 = new string[] { OTWB.B(8419), (this.EntryID >= 1L) ? (OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461)) : OTWB.B(15109), (this.BirthsFK < 1) ? "" : (withParents ? (OTWB.B(319954) + this.BirthsBirthsFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) : (OTWB.B(319927) + this.BirthsFK.ToString() + OTWB.B(6461))), string.IsNullOrEmpty(this.Filename) ? OTWB.B(23574) : (OTWB.B(23547) + this.Filename + OTWB.B(6461)), !this.FileSize.HasValue ? OTWB.B(23630) : (OTWB.B(23603) + this.FileSize.ToString() + OTWB.B(6461)), string.IsNullOrEmpty(this.MimeType) ? OTWB.B(23686) : (OTWB.B(23659) + this.MimeType + OTWB.B(6461)), string.IsNullOrEmpty(this.Notes) ? OTWB.B(15845) : (OTWB.B(15824) + this.Notes + OTWB.B(6461)), !this.AttachmentType.HasValue ? "" : (withParents ? (OTWB.B(23754) + this.BirthsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + OTWB.B(3607)) : (OTWB.B(23715) + this.AttachmentType.ToString() + OTWB.B(6461))), !this.CreatedBy.HasValue ? OTWB.B(15897) : (OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461)), !this.CreatedOn.HasValue ? OTWB.B(15957) : (OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461)), !this.UpdatedBy.HasValue ? OTWB.B(16017) : (OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461)), !this.UpdatedOn.HasValue ? OTWB.B(16077) : (OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461)), OTWB.B(16108), this.IsDeleted.ToString(), OTWB.B(16137), this.SysRowVersion.ToString(), OTWB.B(6461), string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : (OTWB.B(16176) + this.SysRef + OTWB.B(6461)), OTWB.B(16224) };
            return string.Concat(textArray2);
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        #endif

        [ForeignKey("BirthsFK")]
        [InverseProperty("BirthsAttachmentBirthsFKs")]
        public virtual Births BirthsBirthsFK
        {
            get
            {
                if (this.BirthsFK >= 1)
                {
                    return (this._births = this._births ?? DTO.Births_X(OTWB.B(319981) + this.BirthsFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        [InverseProperty("BirthsAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual BirthsAttachmentType BirthsAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType.HasValue)
                {
                    return (this._attachmentType = this._attachmentType ?? DTO.BirthsAttachmentType_X(OTWB.B(320072) + this.AttachmentType.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public static string TableName { get; set; }
    }
}
