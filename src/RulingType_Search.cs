/*
 * Holds search criteria for ruling types and builds a stored procedure call from them. It adds
 * named parameters only for the criteria that are set, so the call stays valid when any field is
 * left empty.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RulingType_Search
    {
        public RulingType_Search()
        {
        }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "RulingTypeName")]
        public string RulingTypeName_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "RulingTypeName")]
        public string RulingTypeName_2 { get; set; }

        /// <summary>
        /// The getter is private and binding excludes this property, so only code calling the
        /// setter can change the procedure name.
        /// </summary>
        private string _SysDataSP = "Finance.StoredProcedures.RulingType";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return
                $"exec {SysDataSP} " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                + (this.EntryID_1 == null ? "" : ", @EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.RulingTypeName_1 == null ? "" : ", @RulingTypeName=" + Utils.valNull(this.RulingTypeName_1, false))
            ;
        }
    }
}
