using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search Class for the EF Model RelatedTransactionType.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RelatedTransactionType_Search
    {
        public RelatedTransactionType_Search()
        {
        }

        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        private string _SysDataSP = "selreTra.vwTableData";

        /// <summary>
        /// Search for 'EntryID' greater than or equal to value provided. Search Property type is nullable int.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Search for 'RelatedTransactionTypeName' equal to or after than value provided. Search Property type is string.
        /// </summary>
        [Display(Name = "RelatedTransactionTypeName"), MaxLength(250)]
        public string RelatedTransactionTypeName_1 { get; set; }

        /// <summary>
        /// Search for 'EntryID' less than or equal to value provided. Search Property type is nullable int.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Search for 'RelatedTransactionTypeName' before or equal to than value provided. Search Property type is string.
        /// </summary>
        [Display(Name = "RelatedTransactionTypeName"), MaxLength(250)]
        public string RelatedTransactionTypeName_2 { get; set; }

        /// <summary>
        /// Search Function.
        /// Uses Property values in this Model to create the SQL EXEC command.
        /// <returns>string EXEC command for SQL Database.</returns>
        /// </summary>
        public string Search()
        {
            return "EXEC @RC = " + SysDataSP
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.RelatedTransactionTypeName_1 == null ? "" : ", @RelatedTransactionTypeName_1 = " + MyCode.Utils.valNull(this.RelatedTransactionTypeName_1))
                + (this.RelatedTransactionTypeName_2 == null ? "" : ", @RelatedTransactionTypeName_2 = " + MyCode.Utils.valNull(this.RelatedTransactionTypeName_2))
                ;
        }
    }
}
