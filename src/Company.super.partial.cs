namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using ErpWeb.Services.MyCode;
    
    [Table("tbVehicleAccidentReportAttachment", Schema = "dbo")]
    public partial class VehicleAccidentReportAttachment
    {
        /// <summary>
        /// Name of the database procedure that every call builder below targets. The search class
        /// keeps its own copy, so both must change together.
        /// </summary>
        private static string SysDataSP = A.OTWB.B(656996);

        /// <summary>
        /// These three descriptor strings are fixed per class and are never built from instance
        /// data.
        /// </summary>
        #if REPEAT // built in VehicleAccidentReportAttachment.cs
        public string _ModelName => A.OTWB.B(656429);
        public string _TableName => A.OTWB.B(656492);
        public string _SelectSQL => A.OTWB.B(656559);
        #endif
        /// <summary>
        /// This is the URL-style text with some markers replaced and the field separator removed.
        /// Reordering the Replace calls can change the result when one replacement's output matches
        /// a later pattern.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// This builds on ToStringUrlParameters and applies more replacements after the ones
        /// ToString uses. withParents defaults to true here, so the linked report and attachment
        /// type are loaded and nested, which may query the database.
        /// </summary>
        #if REPEAT // built in VehicleAccidentReportAttachment.cs
        public string ToStringJson(bool withParents = true) 
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif
        /// <summary>
        /// This is the single source for ToString, ToStringJson and ToStringUrl, so a field added
        /// here appears in all three. An EntryID below 1 is written as unset. Empty strings and
        /// missing nullable values each get their own fixed text instead of being skipped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The foreign key part is left out entirely when the key is below 1. The attachment
            // type part is left out when it has no value. With withParents these parts recurse
            // into the parent's own text instead of printing the key.
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461))
                + (VehicleAccidentReportFK < 1 ? "" : withParents ? A.OTWB.B(656721) + VehicleAccidentReportVehicleAccidentReportFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(656664) + VehicleAccidentReportFK + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461))
                + (!FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461))
                + (!AttachmentType.HasValue ? "" : withParents ? A.OTWB.B(23754) + VehicleAccidentReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(23715) + AttachmentType + A.OTWB.B(6461))
                + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461))
                + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461))
                + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461))
                + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461))
                + A.OTWB.B(16108) + IsDeleted
                + A.OTWB.B(16137) + SysRowVersion
                + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
                + A.OTWB.B(16224);
        }

        /// <summary>
        /// This strips the opening and closing markers and the field separator from the URL form.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419),"").Replace(A.OTWB.B(16224),"").Replace(A.OTWB.B(6461),"");
        }

        /// <summary>
        /// Dynamic navigation property
        /// </summary>
        [InverseProperty("VehicleAccidentReportAttachmentVehicleAccidentReportFKs")]
        [ForeignKey("VehicleAccidentReportFK")]
        public virtual VehicleAccidentReport VehicleAccidentReportVehicleAccidentReportFK
        {
            // The report is loaded on first access and cached for the life of this instance, so a
            // later change to VehicleAccidentReportFK does not reload it. Indexing [0] fails when
            // the lookup returns no rows. A key below 1 gives null without a query.
            get { return (VehicleAccidentReportFK >= 1 ? _VehicleAccidentReportVehicleAccidentReportFK ?? (_VehicleAccidentReportVehicleAccidentReportFK = DTO.VehicleAccidentReport_X(A.OTWB.B(656778)+ VehicleAccidentReportFK).FirstOrDefault()) : null); }
        }
        private VehicleAccidentReport _VehicleAccidentReportVehicleAccidentReportFK;

        /// <summary>
        /// Dynamic navigation property
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleAccidentReportAttachmentAttachmentTypes")]
        public virtual VehicleAccidentReportAttachmentType VehicleAccidentReportAttachmentTypeAttachmentType
        {
            // The check here is HasValue only, so an AttachmentType of 0 or a negative value still
            // triggers a lookup, unlike the report key's check for at least 1. The result is
            // cached once, and [0] fails when nothing matches.
            get { return (AttachmentType.HasValue ? _VehicleAccidentReportAttachmentTypeAttachmentType ?? (_VehicleAccidentReportAttachmentTypeAttachmentType = DTO.VehicleAccidentReportAttachmentType_X(A.OTWB.B(656899)+ AttachmentType).FirstOrDefault()) : null); }
        }
        private VehicleAccidentReportAttachmentType _VehicleAccidentReportAttachmentTypeAttachmentType;


        /// <summary>
        /// For showing in drop downs, reports, etc
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
        {
            // The current user's and session's IDs are taken from the session, with a fixed
            // default when absent. The paging numbers use the invariant culture so the command
            // text does not depend on server locale.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) 
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This uses the same prefix as ALL but appends an id marker instead of paging. The four
        /// Row methods differ only in that marker.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427) + MyCode.Utils.valNull(search)
            + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    public partial class VehicleAccidentReportAttachment_Search
    {

        /// <summary>
        /// This is an instance copy of the same procedure name as the entity's static field.
        /// </summary>
        private string SysDataSP = A.OTWB.B(656996);


        public VehicleAccidentReportAttachment_Search()
        {
        }
        /// <summary>
        /// Only criteria that are set are appended, so an empty search object produces just the
        /// procedure name and session IDs. Numeric values go through valNull with true, and text
        /// values without it. A text criterion set to an empty string is still appended, because
        /// only null is skipped.
        /// </summary>
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))

            + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))

            + (!VehicleAccidentReportFK_1.HasValue ? "" : A.OTWB.B(657071) + MyCode.Utils.valNull(VehicleAccidentReportFK_1.ToString(), true))
            + (!VehicleAccidentReportFK_2.HasValue ? "" : A.OTWB.B(657134) + MyCode.Utils.valNull(VehicleAccidentReportFK_2.ToString(), true))

            + (Filename_1 == null ? "" : A.OTWB.B(24225) + MyCode.Utils.valNull(Filename_1))

            + (!FileSize_1.HasValue ? "" : A.OTWB.B(24258) + MyCode.Utils.valNull(FileSize_1.ToString(), true))
            + (!FileSize_2.HasValue ? "" : A.OTWB.B(24291) + MyCode.Utils.valNull(FileSize_2.ToString(), true))

            + (MimeType_1 == null ? "" : A.OTWB.B(24324) + MyCode.Utils.valNull(MimeType_1))

            + (Notes_1 == null ? "" : A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1))

            + (!AttachmentType_1.HasValue ? "" : A.OTWB.B(24357) + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
            + (!AttachmentType_2.HasValue ? "" : A.OTWB.B(24402) + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
        ;
        }
    }
}
