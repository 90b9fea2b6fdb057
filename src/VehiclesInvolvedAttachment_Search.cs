namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;

    public partial class VehiclesInvolvedAttachment_Search
    { 
        ///<summary>Attachment database PK field. VehiclesInvolvedAttachmentEntryID Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> EntryID_1 { get; set; }
        #endif
        ///<summary>Attachment database PK field. VehiclesInvolvedAttachmentEntryID Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> EntryID_2 { get; set; }
        #endif
        ///<summary>VehiclesInvolved  database FK field. VehiclesInvolvedFK Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> VehiclesInvolvedFK_1 { get; set; }
        #endif
        ///<summary>VehiclesInvolved  database FK field. VehiclesInvolvedFK Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> VehiclesInvolvedFK_2 { get; set; }
        #endif
        ///<summary>Filename VAR_CHAR database field. Filename Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string Filename_1 { get; set; }
        #endif
        ///<summary>Filename VAR_CHAR database field. Filename Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string Filename_2 { get; set; }
        #endif
        ///<summary>Size INT database field. FileSize Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> FileSize_1 { get; set; }
        #endif
        ///<summary>Size INT database field. FileSize Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> FileSize_2 { get; set; }
        #endif
        ///<summary>MimeType VAR_CHAR database field. MimeType Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string MimeType_1 { get; set; }
        #endif
        ///<summary>MimeType VAR_CHAR database field. MimeType Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string MimeType_2 { get; set; }
        #endif
        ///<summary> VAR_CHAR database field. Notes Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string Notes_1 { get; set; }
        #endif
        ///<summary> VAR_CHAR database field. Notes Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string Notes_2 { get; set; }
        #endif
        ///<summary>VehiclesInvolvedAttachmentType  database FK field. VehiclesInvolvedAttachmentTypeFK Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> AttachmentType_1 { get; set; }
        #endif
        ///<summary>VehiclesInvolvedAttachmentType  database FK field. VehiclesInvolvedAttachmentTypeFK Table: tbVehiclesInvolvedAttachment</summary>
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public Nullable<int> AttachmentType_2 { get; set; }
        #endif

        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        private string SysDataSP = "";
        #endif

        public string Search()
        {
            return "" +
            "EXEC [" + SysDataSP + "_SEARCH]" +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
            (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (VehiclesInvolvedFK_1 == null ? "" : ",@VehiclesInvolvedFK_1=" + Utils.valNull(VehiclesInvolvedFK_1.ToString(), true)) +
            (VehiclesInvolvedFK_2 == null ? "" : ",@VehiclesInvolvedFK_2=" + Utils.valNull(VehiclesInvolvedFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : ",@Filename_1=N" + Utils.valNull(Filename_1, false)) +
            (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
            (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : ",@MimeType_1=N" + Utils.valNull(MimeType_1, false)) +
            (Notes_1 == null ? "" : ",@Notes_1=N" + Utils.valNull(Notes_1, false)) +
            (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
            (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) +
            "";
        }
    }
}
