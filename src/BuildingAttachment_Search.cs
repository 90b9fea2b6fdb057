using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


/// <summary>
/// object model for table:tbBuildingAttachment_(12/4/2018 9:09:01 AM)
/// </summary>
namespace ErpWeb.Services.Models
{
    public partial class BuildingAttachment_Search
    {
        #region --Properties--
        #if REPEAT // built in BuildingAttachment.Mapped.cs
        [JsonIgnore]
        public int? EntryID_1 { get; set; }
        [JsonIgnore]
        public int? EntryID_2 { get; set; }
        [JsonIgnore]
        public int? BuildingFK_1 { get; set; }
        [JsonIgnore]
        public int? BuildingFK_2 { get; set; }
        [JsonIgnore]
        public string Filename_1 { get; set; }
        [JsonIgnore]
        public string Filename_2 { get; set; }
        [JsonIgnore]
        public int? FileSize_1 { get; set; }
        [JsonIgnore]
        public int? FileSize_2 { get; set; }
        [JsonIgnore]
        public string MimeType_1 { get; set; }
        [JsonIgnore]
        public string MimeType_2 { get; set; }
        [JsonIgnore]
        public string Notes_1 { get; set; }
        [JsonIgnore]
        public string Notes_2 { get; set; }
        [JsonIgnore]
        public int? AttachmentType_1 { get; set; }
        [JsonIgnore]
        public int? AttachmentType_2 { get; set; }
        #endif
        string TableName = "dbo.tbBuildingAttachment_";
        #endregion

        #region --Constructors--

        public BuildingAttachment_Search() { }

        #endregion

        public string Search()
        {
            return "EXEC " + SysDataSP +
            " @SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            " ,@UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            (EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (BuildingFK_1 == null ? "" : " ,@BuildingFK_1 = " + Utils.valNull(BuildingFK_1.ToString(), true)) +
            (BuildingFK_2 == null ? "" : " ,@BuildingFK_2 = " + Utils.valNull(BuildingFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : " ,@Filename = " + Utils.valNull(Filename_1, false)) +
            (FileSize_1 == null ? "" : " ,@FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) +
            (FileSize_2 == null ? "" : " ,@FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : " ,@MimeType = " + Utils.valNull(MimeType_1, false)) +
            (Notes_1 == null ? "" : " ,@Notes = " + Utils.valNull(Notes_1, false)) +
            (AttachmentType_1 == null ? "" : " ,@AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) +
            (AttachmentType_2 == null ? "" : " ,@AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true)) +
            "";
        }

    }

}
