using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

[Table(name: "tbMeetingAttachment", Schema = "dbo")]
public partial class MeetingAttachment()
{
    [Key]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name = "Id")]// - ERP
    public int EntryID { get; set; }

    [Required]
    [Display(Name = "Meeting")]// - ERP
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [ForeignKey(nameof(MeetingMeetingFK))]
    public int MeetingFK { get; set; }

    [DataType(DataType.MultilineText)]
    [Required]
    [Display(Name = "Filename")]// - ERP
    [MaxLength(250)]
    public string Filename { get; set; }

    [Display(Name = "File Size")]// - ERP
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? FileSize { get; set; }

    [Display(Name = "Mime Type")]// - ERP
    [MaxLength(150)]
    public string MimeType { get; set; }

    [Display(Name = "Notes")]// - ERP
    [MaxLength(50)]
    public string Notes { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Attachment Type")]// - ERP
    public int? AttachmentType { get; set; }

    [Display(Name = "Created By")]// - ERP
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get; set; }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Created On")]// - ERP
    public DateTime? CreatedOn { get; set; }

    [Display(Name = "Updated By")]// - ERP
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }

    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    [Display(Name = "Updated On")]// - ERP
    public DateTime? UpdatedOn { get; set; }

    [Required]
    [Display(Name = "Deleted?")]// - ERP
    public bool IsDeleted { get; set; }

    [Display(Name = "Sys Row Version")]// - ERP
    [HiddenInput]// - ERP
    public long SysRowVersion { get; set; }

    [MaxLength(150)]
    [Display(Name = "Sys Ref")]// - ERP
    public string SysRef { get; set; }

    public string Base64Data { get; set; }

    public string _ModelName { get { return "MeetingAttachment"; } }

    public string _TableName { get { return "dbo.tbMeetingAttachment"; } }

    public string _SelectSQL { get { return "select * from dbo.tbMeetingAttachment"; } }

    static string SPName = "spMeetingAttachment";
    public static string SysDataSP
    {
        private get => SPName;
        set => SPName = value;
    }

    #region ToString

    public override string ToString()
    {
        return ToStringUrlParameters().Replace(Static.System.QuestionMark, Static.System.Ampersand).Replace(Static.System.Equals, Static.System.EqualsUrlEncoded).Replace(Static.System.Ampersand, "");
    }

    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace(Static.System.QuestionMark, Static.System.Ampersand).Replace(Static.System.Equals, Static.System.EqualsUrlEncoded).Replace(Static.System.Q, Static.System.Esc_Q).Replace(Static.System.L, Static.System.Esc_L).Replace(Static.System.R, Static.System.Esc_R);
    }

    public string ToStringUrlParameters(bool withParents = false)
    {
        return $"{Static.System.QuestionMark}" +
        $"{(EntryID >= 1 ? $"EntryID={EntryID}&" : Static.System.NullEntryID)}" +

        $"{(MeetingFK >= 1 ? (!withParents ?
                $"MeetingFK={MeetingFK}&"
            :
                "MeetingFK=" + MeetingMeetingFK.ToStringUrlParameters(withParents) + Static.System.Ampersand
            ) : "" /* foreign key of required parent navigation property */)}" +

        $"{(!string.IsNullOrEmpty(Filename) ? $"Filename={Filename}&" : Static.System.NullFilename)}" +

        $"{(FileSize.HasValue ? $"FileSize={FileSize}&" : Static.System.NullFileSize)}" +

        $"{(!string.IsNullOrEmpty(MimeType) ? $"MimeType={MimeType}&" : Static.System.NullMimeType)}" +

        $"{(!string.IsNullOrEmpty(Notes) ? $"Notes={Notes}&" : Static.System.NullNotes)}" +

        $"{(!AttachmentType.HasValue ? "" : (withParents ?
            "AttachmentType=" + MeetingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + Static.System.Ampersand
        :
            $"AttachmentType={AttachmentType}&"
        ))}" /* nullable foreign key */ +

        $"{(CreatedBy.HasValue ? $"CreatedBy={CreatedBy}&" : Static.System.NullCreatedBy)}" +

        $"{(CreatedOn.HasValue ? $"CreatedOn={CreatedOn}&" : Static.System.NullCreatedOn)}" +

        $"{(UpdatedBy.HasValue ? $"UpdatedBy={UpdatedBy}&" : Static.System.NullUpdatedBy)}" +

        $"{(UpdatedOn.HasValue ? $"UpdatedOn={UpdatedOn}&" : Static.System.NullUpdatedOn)}" +

        $"IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&" +

        $"{(!string.IsNullOrEmpty(SysRef) ? $"SysRef={SysRef}&" : Static.System.NullSysRef)}" +
        Static.System.QuestionMark;
    }

    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace(Static.System.QuestionMark, "")
            .Replace(Static.System.QuestionMark, "").Replace(Static.System.Ampersand, "");
    }

    #endregion

    #region FK

    private Meeting Meeting_MeetingFK;

    private MeetingAttachmentType MeetingAttachmentType_AttachmentType;

    [ForeignKey(nameof(MeetingFK))]
    [InverseProperty(nameof(Meeting.MeetingAttachmentMeetingFKs))]
    public virtual Meeting MeetingMeetingFK
    {
        get
        {
            return MeetingFK >= 1 ? Meeting_MeetingFK ??= DTO.Meeting_X("exec spMeeting " + MeetingFK).FirstOrDefault() : null;
        }
    }

    [InverseProperty(nameof(MeetingAttachmentType.MeetingAttachmentAttachmentTypes))]
    [ForeignKey(nameof(AttachmentType))]
    public virtual MeetingAttachmentType MeetingAttachmentTypeAttachmentType
    {
        get
        {
            return AttachmentType.HasValue ? MeetingAttachmentType_AttachmentType ??= DTO.MeetingAttachmentType_X("exec spMeetingAttachmentType " + AttachmentType).FirstOrDefault() : null;
        }
    }

    #endregion

    #region ALL BaseDTO

    #if REPEAT // built in MeetingAttachment.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return $"exec {SysDataSP} null, " +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}', " +
                $"{Utils.valNull(search)}, " +
                $"{pageNo.ToString(CultureInfo.InvariantCulture)}, " +
                $"{pageSize.ToString(CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in MeetingAttachment.cs
    public static string RowFirst(int id, string search = "")
    {
        return $"exec {SysDataSP} null, " +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}', " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in MeetingAttachment.cs
    public static string RowLast(int id, string search = "")
    {
        return $"exec {SysDataSP} null, " +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}', " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in MeetingAttachment.cs
    public static string RowPrevious(int id, string search = "")
    {
        return $"exec {SysDataSP} null, " +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}', " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)}";
    }
    #endif

    #if REPEAT // built in MeetingAttachment.cs
    public static string RowNext(int id, string search = "")
    {
        return $"exec {SysDataSP} null, " +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}', " +
                $"{Utils.valNull(search)}, " +
                $"{id.ToString(CultureInfo.InvariantCulture)}";
    }
    #endif

    #endregion
}
