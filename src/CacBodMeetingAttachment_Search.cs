using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class CacBodMeetingAttachment_Search
    {



        #region Search Properties

        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        public Int32? EntryID_1 {get; set;}
        public Int32? EntryID_2 {get; set;}
        public Int32? CacBodMeetingFK_1 {get; set;}
        public Int32? CacBodMeetingFK_2 {get; set;}
        public String Filename_1 {get; set;}
        public Int32? FileSize_1 {get; set;}
        public Int32? FileSize_2 {get; set;}
        public String MimeType_1 {get; set;}
        public String Notes_1 {get; set;}
        public Int32? AttachmentType_1 {get; set;}
        public Int32? AttachmentType_2 {get; set;}
        #endif


        #endregion


        #region SQL Commands


        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        private string _SysDataSP = "Sp_Express_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif





        /// <summary>
        /// CacBodMeetingAttachment_Search Search
        /// </summary>
        #if REPEAT // built in CacBodMeetingAttachment.Mapped.cs
        public string Search()
        {
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), isNumber: true) + "")
                + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), isNumber: true) + "")
                + (this.CacBodMeetingFK_1 == null ? "" : ",@CacBodMeetingFK_1=" + Utils.valNull(this.CacBodMeetingFK_1.ToString(), isNumber: true) + "")
                + (this.CacBodMeetingFK_2 == null ? "" : ",@CacBodMeetingFK_2=" + Utils.valNull(this.CacBodMeetingFK_2.ToString(), isNumber: true) + "")
                + (this.Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(this.Filename_1) + "")
                + (this.FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(), isNumber: true) + "")
                + (this.FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(), isNumber: true) + "")
                + (this.MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(this.MimeType_1) + "")
                + (this.Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(this.Notes_1) + "")
                + (this.AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(), isNumber: true) + "")
                + (this.AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(), isNumber: true) + "")
                + "";
        }
        #endif



        #endregion
    }

}
