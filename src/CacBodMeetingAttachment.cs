using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
    [Table("tbCacBodMeetingAttachment", Schema = "dbo")]
    #endif
    public partial class CacBodMeetingAttachment
    {

        public CacBodMeetingAttachment()
        {
        }


        #region Properties

        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        public Int32 EntryID {get; set;}
        public Int32 CacBodMeetingFK {get; set;}
        public String Filename {get; set;}
        public Int32? FileSize {get; set;}
        public String MimeType {get; set;}
        public String Notes {get; set;}
        public Int32? AttachmentType {get; set;}
        public Int32? CreatedBy {get; set;}
        public DateTime? CreatedOn {get; set;}
        public Int32? UpdatedBy {get; set;}
        public DateTime? UpdatedOn {get; set;}
        public Boolean IsDeleted {get; set;}
        public Int64 SysRowVersion {get; set;}
        public String SysRef {get; set;}
        #endif

        #endregion


        #region Model
        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        public string _ModelName { get { return "CacBodMeetingAttachment"; } }
        public string _TableName { get { return "tbCacBodMeetingAttachment"; } }
        public string _SelectSQL { get { return "SELECT *, '' _ModelName FROM tbCacBodMeetingAttachment"; } }
        #endif



        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return (ToStringUrlParameters(withParents: false)
                    .Replace("\"CacBodMeetingCacBodMeetingFK\":{", "\"CacBodMeetingCacBodMeetingFK_tbCacBodMeeting\":{")
                    .Replace(",\"_ModelName\":\"CacBodMeetingAttachment\"", "")
                    .Replace("\"", ""));
        }

        public string ToStringJson(Boolean withParents = true)
        {
            return (ToStringUrlParameters(withParents)
                    .Replace("\"CacBodMeetingCacBodMeetingFK\":{", "\"CacBodMeetingCacBodMeetingFK_tbCacBodMeeting\":{")
                    .Replace(",\"_ModelName\":\"CacBodMeetingAttachment\"", "")
                    .Replace(",\"Page\":0", "").Replace(",\"Count\":0", "").Replace(",\"Pages\":[]", ""));
        }



        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "\"_ModelName\":\"CacBodMeetingAttachment\""
                + (this.EntryID < 1 ? "" : ",\"EntryID\":" + this.EntryID.ToString() + "")
                + (this.CacBodMeetingFK < 1 ? ""
                    : withParents ? ",\"CacBodMeetingCacBodMeetingFK\":{" + CacBodMeetingCacBodMeetingFK.ToStringUrlParameters(withParents) + "}"
                    : ",\"CacBodMeetingFK\":" + CacBodMeetingFK.ToString() + "")
                + (string.IsNullOrEmpty(this.Filename) ? "" : ",\"Filename\":\"" + this.Filename + "\"")
                + (this.FileSize == null ? "" : ",\"FileSize\":" + this.FileSize.ToString() + "")
                + (string.IsNullOrEmpty(this.MimeType) ? "" : ",\"MimeType\":\"" + this.MimeType + "\"")
                + (string.IsNullOrEmpty(this.Notes) ? "" : ",\"Notes\":\"" + this.Notes + "\"")
                + (this.AttachmentType == null ? ""
                    : withParents ? ",\"CacBodMeetingAttachmentTypeAttachmentType\":{" + CacBodMeetingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}"
                    : ",\"AttachmentType\":" + this.AttachmentType.ToString() + "")
                + (this.CreatedBy == null ? "" : ",\"CreatedBy\":" + this.CreatedBy.ToString() + "")
                + (this.CreatedOn == null ? "" : ",\"CreatedOn\":\"" + this.CreatedOn.ToString() + "\"")
                + (this.UpdatedBy == null ? "" : ",\"UpdatedBy\":" + this.UpdatedBy.ToString() + "")
                + (this.UpdatedOn == null ? "" : ",\"UpdatedOn\":\"" + this.UpdatedOn.ToString() + "\"")
                + ",\"IsDeleted\":" + this.IsDeleted.ToString().ToLower()
                + ",\"SysRowVersion\":" + this.SysRowVersion.ToString()
                + (string.IsNullOrEmpty(this.SysRef) ? "" : ",\"SysRef\":\"" + this.SysRef + "\"")
                + "";
        }        
        
        public string ToStringUrl()
        {
            return (ToStringUrlParameters(withParents: false)
                    .Replace(",\"_ModelName\":\"CacBodMeetingAttachment\"", "")
                    .Replace(",\"Page\":0", "").Replace("\"", ""));
        }


        #endregion

        #region Relations



        /// <summary>
        /// Cac Bod Meeting cac Bod Meeting FK (One To Many)
        /// </summary>
        [ForeignKey("CacBodMeetingFK")]
        [InverseProperty("CacBodMeetingAttachmentCacBodMeetingFKs")]
        public virtual CacBodMeeting CacBodMeetingCacBodMeetingFK
        {
            get {
                return this.CacBodMeetingFK >= 1
                    ? _CacBodMeetingCacBodMeetingFK ?? (_CacBodMeetingCacBodMeetingFK = DTO.CacBodMeeting_X("SELECT * FROM tbCacBodMeeting WHERE EntryID = " + this.CacBodMeetingFK.ToString()).FirstOrDefault())
                    : null; 
            }
        }

        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        private CacBodMeeting _CacBodMeetingCacBodMeetingFK;
        #endif

        /// <summary>
        /// CacBodMeetingAttachmentType AttachmentType (One To Many)
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("CacBodMeetingAttachmentAttachmentTypes")]
        public virtual CacBodMeetingAttachmentType CacBodMeetingAttachmentTypeAttachmentType
        {
            get {
                return this.AttachmentType != null
                    ? _CacBodMeetingAttachmentTypeAttachmentType ?? (_CacBodMeetingAttachmentTypeAttachmentType = DTO.CacBodMeetingAttachmentType_X("SELECT * FROM tbCacBodMeetingAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault())
                    : null; 
            }
        }

        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        private CacBodMeetingAttachmentType _CacBodMeetingAttachmentTypeAttachmentType;
        #endif

        #endregion




        #region SQL Commands

        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        private static string _SysDataSP = "Sp_Express_Data";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif





        /// <summary>
        /// SQL Command ALL
        /// </summary>
        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,3 " + ", " + Utils.valNull(search)
                + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                + "";
        }
        #endif


        /// <summary>
        /// SQL Command Row First
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,15 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }


        /// <summary>
        /// SQL Command Row Last
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,14 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }


        /// <summary>
        /// SQL Command Row Previous
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,16 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }


        /// <summary>
        /// SQL Command Row Next
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ",3,17 " + ", " + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""
                + "";
        }



        #endregion
    }

}
