using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollFilingAttachment_Search
    {
        #if REPEAT // built in PayrollFilingAttachment_Search.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _PayrollFilingFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _MimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _AttachmentType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _PayrollFilingFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _FileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _MimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _AttachmentType_2;
        #endif

        public PayrollFilingAttachment_Search()
        {

        }

        private string _SysDataSP = Constants.PayrollFilingAttachment_Data_SP; //Defaults

        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        [Display(Name = "PayrollFilingFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayrollFilingFK_1 { get { return _PayrollFilingFK_1; } set { _PayrollFilingFK_1 = value; } }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get { return _Filename_1; } set { _Filename_1 = value; } }

        [Display(Name = "FileSize")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get { return _FileSize_1; } set { _FileSize_1 = value; } }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get { return _MimeType_1; } set { _MimeType_1 = value; } }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        [Display(Name = "AttachmentType")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get { return _AttachmentType_1; } set { _AttachmentType_1 = value; } }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        [GenericCompare(CompareToPropertyName = "PayrollFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayrollFilingFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayrollFilingFK_2 { get { return _PayrollFilingFK_2; } set { _PayrollFilingFK_2 = value; } }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get { return _Filename_2; } set { _Filename_2 = value; } }

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get { return _FileSize_2; } set { _FileSize_2 = value; } }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get { return _MimeType_2; } set { _MimeType_2 = value; } }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get { return _AttachmentType_2; } set { _AttachmentType_2 = value; } }

        //
        // String properties
        //

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        // Search parameter way
        public string Search()
        {
            return "EXEC " + SysDataSP +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue == false ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2.HasValue == false ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +

                (PayrollFilingFK_1.HasValue == false ? "" : ", @PayrollFilingFK_1 = " + Utils.valNull(PayrollFilingFK_1.ToString(), true)) +
                (PayrollFilingFK_2.HasValue == false ? "" : ", @PayrollFilingFK_2 = " + Utils.valNull(PayrollFilingFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1)) +

                (FileSize_1.HasValue == false ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2.HasValue == false ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1)) +
                (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) +

                (AttachmentType_1.HasValue == false ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2.HasValue == false ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));
        }

    }
}
