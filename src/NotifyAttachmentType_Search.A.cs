/*
 * Holds search filters for notify attachment types and turns them into one stored procedure call
 * string. MVC model binding fills the filters, and data annotations validate them. Paired _1/_2
 * properties act as start and end values. Search() reads the current user and session from session
 * state, then appends each filter that is set as a numbered @P parameter after the procedure name
 * held in SysDataSP.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted request values never set the procedure name,
    /// so only code can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NotifyAttachmentType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NotifyAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NotifyAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;

        public NotifyAttachmentType_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }
        [Display(Name = "NotifyAttachmentTypeName")]
        [MaxLength(150)]
        public string NotifyAttachmentTypeName_1
        {
            get { return this._NotifyAttachmentTypeName_1; }
            set { this._NotifyAttachmentTypeName_1 = value; }
        }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1
        {
            get { return this._IsRequired_1; }
            set { this._IsRequired_1 = value; }
        }
        /// <summary>
        /// EntryID_2 is the end of the EntryID range, and validation fails when it is set below
        /// EntryID_1.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }
        [Display(Name = "NotifyAttachmentTypeName")]
        [MaxLength(150)]
        public string NotifyAttachmentTypeName_2
        {
            get { return this._NotifyAttachmentTypeName_2; }
            set { this._NotifyAttachmentTypeName_2 = value; }
        }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2
        {
            get { return this._IsRequired_2; }
            set { this._IsRequired_2 = value; }
        }


        /// <summary>
        /// Default three-part name of the procedure that Search places at the start of its command
        /// text.
        /// </summary>
        private string _SysDataSP = "[GasEntryDB_CalraRen].[ERP].[ERP_Gas_NotifyAttachmentType_Search]";
        public string SysDataSP { 
            // The private getter lets only this class read the name, while outside code may still
            // replace it.
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }
        public string Search()
        {
            // Each @P parameter is added only when its property is non-null, with a leading comma.
            // For example, with only EntryID_1 = 5 set, the text ends after @SessionID with ",
            // @P0=" and then valNull's result for "5".
            return this.SysDataSP +
                $@" @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + $@", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + $@"{(this.EntryID_1 == null ? "" : $", @P0=" + Utils.valNull(this.EntryID_1.ToString(), true))}"
                + $@"{(this.EntryID_2 == null ? "" : $", @P1=" + Utils.valNull(this.EntryID_2.ToString(), true))}"
                + $@"{(this.NotifyAttachmentTypeName_1 == null ? "" : $", @P2=" + Utils.valNull(this.NotifyAttachmentTypeName_1))}" 
                + $@"{(this.IsRequired_1 == null ? "" : $", @P3=" + Utils.valNull(this.IsRequired_1.ToString(), true))}";
        }

    }
}
