/*
 * Holds lower (_1) and upper (_2) filter bounds for tax notice attachments, and turns the ones
 * that are set into the text of an exec statement. Model binding fills the bounds but skips
 * SysDataSP, so only code can set the procedure prefix. The numeric _2 bounds carry a
 * GenericCompare attribute that names their _1 partner. Search starts from SysDataSP plus
 * "_Entity_SELECT" and adds the current session's user and session ids. It then appends named
 * parameters only for bounds that are not null, so every other parameter is left out of the
 * statement entirely.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxNoticeAttachment_Search
    {


        /// <summary>
        /// Empty constructor: every bound starts null and SysDataSP starts as "_SysDataSP". A fresh
        /// instance therefore makes Search emit only the procedure name and the two session
        /// parameters.
        /// </summary>
        public TaxNoticeAttachment_Search()
        { }


        // Tax Notice Attachment_Search
        private int? _EntryID_1;

        /// <summary>
        /// The digits-only pattern rejects a sign, so a negative EntryID bound fails validation
        /// even though int? can hold it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }


        // Tax Notice Attachment_Search
        private int? _TaxNoticeFK_1;

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxNoticeFK")]
        public int? TaxNoticeFK_1
        {
            get { return _TaxNoticeFK_1; }
            set { _TaxNoticeFK_1 = value; }
        }


        // Tax Notice Attachment_Search
        private string _Filename_1;

        /// <summary>
        /// Text bounds such as Filename carry only a length cap, here 250 characters, and no
        /// comparison attribute.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        public string Filename_1
        {
            get { return _Filename_1; }
            set { _Filename_1 = value; }
        }


        // Tax Notice Attachment_Search
        private int? _FileSize_1;

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        public int? FileSize_1
        {
            get { return _FileSize_1; }
            set { _FileSize_1 = value; }
        }


        // Tax Notice Attachment_Search
        private string _MimeType_1;

        /// <summary>
        /// MimeType and Notes bounds are capped at 150 characters, which is shorter than Filename's
        /// 250.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        public string MimeType_1
        {
            get { return _MimeType_1; }
            set { _MimeType_1 = value; }
        }


        // Tax Notice Attachment_Search
        private string _Notes_1;

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }


        // Tax Notice Attachment_Search
        private int? _AttachmentType_1;

        /// <summary>
        /// Lower bound on the attachment type key. It gets the same digits rule as the other
        /// integer bounds.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        public int? AttachmentType_1
        {
            get { return _AttachmentType_1; }
            set { _AttachmentType_1 = value; }
        }




        // Tax Notice Attachment_Search Range
        private int? _EntryID_2;

        /// <summary>
        /// Upper EntryID bound. Its GenericCompare attribute names EntryID_1 and
        /// GreaterThanOrEqual, with a message for an end value below the start value.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }


        // Tax Notice Attachment_Search Range
        private int? _TaxNoticeFK_2;

        [GenericCompare(CompareToPropertyName = "TaxNoticeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TaxNoticeFK")]
        public int? TaxNoticeFK_2
        {
            get { return _TaxNoticeFK_2; }
            set { _TaxNoticeFK_2 = value; }
        }


        // Tax Notice Attachment_Search Range
        private string _Filename_2;

        /// <summary>
        /// Unlike the integer upper bounds, Filename_2 has only the length cap and no
        /// GenericCompare attribute pairing it with Filename_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        public string Filename_2
        {
            get { return _Filename_2; }
            set { _Filename_2 = value; }
        }


        // Tax Notice Attachment_Search Range
        private int? _FileSize_2;

        /// <summary>
        /// Upper FileSize bound, paired with FileSize_1 through the same GenericCompare attribute
        /// as the other integer ranges.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        public int? FileSize_2
        {
            get { return _FileSize_2; }
            set { _FileSize_2 = value; }
        }


        // Tax Notice Attachment_Search Range
        private string _MimeType_2;

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        public string MimeType_2
        {
            get { return _MimeType_2; }
            set { _MimeType_2 = value; }
        }


        // Tax Notice Attachment_Search Range
        private string _Notes_2;

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }


        // Tax Notice Attachment_Search Range
        private int? _AttachmentType_2;

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        public int? AttachmentType_2
        {
            get { return _AttachmentType_2; }
            set { _AttachmentType_2 = value; }
        }



        /// <summary>
        /// Default prefix. Unless code assigns SysDataSP first, Search produces text that starts
        /// "exec _SysDataSP_Entity_SELECT".
        /// </summary>
        private string _SysDataSP = "_SysDataSP";

        /// <summary>
        /// Writable from outside but readable only inside the class, where Search uses it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Produces the statement text without running it. Each optional parameter is added only
        /// when its property is not null, so the procedure's own defaults apply to the parameters
        /// that are left out.
        /// </summary>
        public string Search()
        {
            // The first parameter follows the procedure name after a space, and every later one
            // begins with ", ", so skipped parameters leave no stray commas. UserEntryID is
            // inserted exactly as GetSessionValue returns it, while SessionID goes through
            // SingleQuotesExceptNull. Text bounds are checked only for null, so an empty
            // Filename_1 is still written. For example, with only FileSize_1 = 100 set, the text
            // ends with ", @FileSize_1 = " followed by valNull("100", true).
            string sql = "" +
            "exec " + SysDataSP + "_Entity_SELECT" +
            "" + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "" + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
            ((EntryID_1 == null) ? "" : (", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) + 
            ((EntryID_2 == null) ? "" : (", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) + 
            ((TaxNoticeFK_1 == null) ? "" : (", @TaxNoticeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxNoticeFK_1.ToString(), true))) + 
            ((TaxNoticeFK_2 == null) ? "" : (", @TaxNoticeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxNoticeFK_2.ToString(), true))) + 
            ((Filename_1 == null) ? "" : (", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))) + 
            ((FileSize_1 == null) ? "" : (", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))) + 
            ((FileSize_2 == null) ? "" : (", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))) + 
            ((MimeType_1 == null) ? "" : (", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))) + 
            ((Notes_1 == null) ? "" : (", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))) + 
            ((AttachmentType_1 == null) ? "" : (", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))) + 
            ((AttachmentType_2 == null) ? "" : (", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)));

            // Only the text is returned; executing it is up to the caller.
            return sql;
        }

    }


}
