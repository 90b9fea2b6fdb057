/*
 * Holds the search criteria for plot survey attachment types and turns them into the text of a
 * stored-procedure call. Properties ending _1 and _2 pair up as range start and end, and data
 * annotations check them after MVC binds them. Search then adds the session user, a @SysSearch
 * flag of 1 and the session ID, followed by a parameter for each non-null criterion it handles.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotSurveyAttachmentType_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "PlotSurveyAttachmentTypeName")]
        public string PlotSurveyAttachmentTypeName_1 { get; set; }

        /// <summary>
        /// Nullable so that null leaves the flag out of the search, unlike an explicit false.
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// GenericCompare is told to require a value at least EntryID_1, so a range of 10 to 4 is
        /// rejected with the end-value message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "PlotSurveyAttachmentTypeName")]
        public string PlotSurveyAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        private string _SysDataSP = "rw_PlotSurveyAttachmentType";
        /// <summary>
        /// The class attribute excludes this from binding and the getter is private, so a request
        /// cannot change the target procedure.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search()
        {
            string _Query = "Exec " + SysDataSP + " " +
                "@SysUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SysSearch=1, " +
                "@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())) +
            (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) +
            (PlotSurveyAttachmentTypeName_1 == null ? "" : ", @PlotSurveyAttachmentTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(PlotSurveyAttachmentTypeName_1)) +
            (IsRequired_1 == null ? "" : ", @IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString()));
            return _Query;

        }

    }
}
