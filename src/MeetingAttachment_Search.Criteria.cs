/*
 * Holds the search criteria for meeting attachments and turns them into one stored procedure call.
 * Each column has a `_1` and an `_2` property, where `_2` is the end of a range. Data annotations
 * check these values during model binding, and `GenericCompare` rejects a numeric end that is
 * below its start. `Search` then reads the bound values and builds an `exec` string for the
 * procedure named by `SysDataSP`, adding the current user and session. The `Bind` attribute on the
 * class keeps `SysDataSP` out of model binding, so request data cannot choose the procedure.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MeetingAttachment_Search 
    {
        /// <summary>
        /// Default procedure name placed right after `exec` in `Search`. It can only be changed
        /// through the `SysDataSP` setter.
        /// </summary>
        string _SysDataSP = "spMeeting";
        public MeetingAttachment_Search()
        {
        }

        int? _EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        int? _MeetingFK_1;
        [Display(Name = "MeetingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MeetingFK_1
        {
            get { return _MeetingFK_1; }
            set { _MeetingFK_1 = value; }
        }

        string _Filename_1;
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1
        {
            get { return _Filename_1; }
            set { _Filename_1 = value; }
        }

        int? _FileSize_1;
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1
        {
            get { return _FileSize_1; }
            set { _FileSize_1 = value; }
        }

        string _MimeType_1;
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1
        {
            get { return _MimeType_1; }
            set { _MimeType_1 = value; }
        }

        string _Notes_1;
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        int? _AttachmentType_1;
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1
        {
            get { return _AttachmentType_1; }
            set { _AttachmentType_1 = value; }
        }

        /// <summary>
        /// End of the `EntryID` range. `GenericCompare` checks it against `EntryID_1` with
        /// greater-than-or-equal. For example, a start of 10 and an end of 5 fails with the
        /// attribute's message, while 10 and 10 passes.
        /// </summary>
        int? _EntryID_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        int? _MeetingFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MeetingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MeetingFK")]
        public int? MeetingFK_2
        {
            get { return _MeetingFK_2; }
            set { _MeetingFK_2 = value; }
        }

        string _Filename_2;
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2
        {
            get { return _Filename_2; }
            set { _Filename_2 = value; }
        }

        int? _FileSize_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        public int? FileSize_2
        {
            get { return _FileSize_2; }
            set { _FileSize_2 = value; }
        }

        string _MimeType_2;
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2
        {
            get { return _MimeType_2; }
            set { _MimeType_2 = value; }
        }

        string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        int? _AttachmentType_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2
        {
            get { return _AttachmentType_2; }
            set { _AttachmentType_2 = value; }
        }

        /// <summary>
        /// Public setter with a private getter. Code outside the class can point `Search` at
        /// another procedure but cannot read back the current name.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region "Search Function"
        public string Search()
        {
            return "exec " + SysDataSP + " @Action='GridSearch'"
             + ",@UserFK = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
             +",@SessionId = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))   
														                + (EntryID_1.HasValue? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString()):"")
                                                         + (EntryID_2.HasValue? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString()):"")
                                                         + (MeetingFK_1.HasValue? ",@MeetingFK_1=" + MyCode.Utils.valNull(MeetingFK_1.ToString()):"")
                                                         + (MeetingFK_2.HasValue? ",@MeetingFK_2=" + MyCode.Utils.valNull(MeetingFK_2.ToString()):"")
                                                         + (Filename_1 != null ? ",@Filename_1=" + MyCode.Utils.valNull(Filename_1, false):"")
                                                         + (FileSize_1.HasValue? ",@FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString()):"")
                                                         + (FileSize_2.HasValue? ",@FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString()):"")
                                                         + (MimeType_1 != null ? ",@MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false):"")
                                                         + (Notes_1 != null ? ",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false):"")
                                                         + (AttachmentType_1.HasValue? ",@AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString()):"")
                                                         + (AttachmentType_2.HasValue? ",@AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString()):"")
            ;
        }
        #endregion

    }
}
