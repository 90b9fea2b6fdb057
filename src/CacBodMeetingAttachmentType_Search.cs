/*
 * Holds optional search filters and turns them into an exec command for the stored procedure named
 * in SysDataSP: the session's user entry ID and quoted session ID come first, then one named
 * parameter for each filter that is set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data never picks which procedure runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CacBodMeetingAttachmentType_Search
    {



        #region Search Properties

        public Int32? EntryID_1 {get; set;}
        public Int32? EntryID_2 {get; set;}
        public String CacBodMeetingAttachmentTypeName_1 {get; set;}
        public Boolean? IsRequired_1 {get; set;}


        #endregion


        #region SQL Commands


        private string _SysDataSP = "Sp_Express_Data";
        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }





        /// <summary>
        /// CacBodMeetingAttachmentType_Search Search
        /// </summary>
        public string Search()
        {
            // A null filter adds nothing. With only EntryID_1 = 5, the string gets one extra
            // ",@EntryID_1=" segment built from valNull on "5".
            return "exec " + SysDataSP + ""
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), isNumeric: true) + "")
                + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), isNumeric: true) + "")
                + (this.CacBodMeetingAttachmentTypeName_1 == null ? "" : ",@CacBodMeetingAttachmentTypeName_1=" + Utils.valNull(this.CacBodMeetingAttachmentTypeName_1) + "")
                + (this.IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(this.IsRequired_1.ToString(), isNumeric: true) + "")
                + "";
        }



        #endregion
    }

}
