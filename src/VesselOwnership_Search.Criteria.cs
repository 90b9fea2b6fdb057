/*
 * Collects optional lower and upper bounds for five integer columns of vessel ownership rows and
 * turns them into the text of a stored procedure call. Each _1 property is a start value and each
 * _2 property is an end value, and data-annotation attributes check the input. Search reads the
 * chosen procedure name and two session values. It then appends one condition for each non-null
 * bound inside a single quoted WhereClause argument and closes that quote last.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class VesselOwnership_Search
    {
        public VesselOwnership_Search()
        {
        }

        /// <summary>
        /// The _1 properties are lower bounds. Search adds a "&gt;=" condition for each one that is
        /// not null and skips the rest, so leaving every bound empty yields only the session
        /// filter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VesselRegisterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegisterFK_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "PercentHolding")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PercentHolding_1 { get; set; }

        [Display(Name = "VesselOwnershipAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselOwnershipAppnFK_1 { get; set; }

        /// <summary>
        /// The _2 properties are upper bounds. GenericCompare is set to compare each one with its
        /// matching _1 property using GreaterThanOrEqual, for example an end of 3 against a start
        /// of 5.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VesselRegisterFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselRegisterFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VesselRegisterFK_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "PercentHolding")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PercentHolding_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PercentHolding_2 { get; set; }

        [Display(Name = "VesselOwnershipAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselOwnershipAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VesselOwnershipAppnFK_2 { get; set; }


        /// <summary>
        /// This is the default procedure name. The setter is public and the getter is private, so
        /// outside code can replace the name while only Search reads it.
        /// </summary>
        private string _sysDataSP = "Get_Data_VesselOwnership";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // The name is used only when it is non-null and made up solely of letters, digits,
            // underscores, dots and square brackets. Any other value, such as one containing a
            // space or a quote, is replaced by an empty string.
            string spName = SysDataSP != null && Regex.IsMatch(SysDataSP, "^[A-Za-z0-9_\\.\\[\\]]+$") ? SysDataSP : "";
            // The statement passes the session user entry ID as @SessionUserID and opens a
            // single-quoted @WhereClause literal. Its first condition compares SecurityUserFK with
            // the session ID, and every later condition is appended inside that same literal.
            string strReturn = 
 " EXEC " + spName + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
 +",@WhereClause='AND SecurityUserFK="
 + Utils.GetSessionValue(Sessions.SessionID)
    ;

            // Each bound becomes " AND A.<column>>= " or " AND A.<column><= " followed by the text
            // Utils.valNull returns for its value. For example, with only CustomerFK_1 and
            // CustomerFK_2 set, exactly two conditions on A.CustomerFK are appended.
            strReturn += EntryID_1 == null ? "" : " AND A.EntryID>= " + Utils.valNull(EntryID_1.ToString(), true);
            strReturn += EntryID_2 == null ? "" : " AND A.EntryID<= " + Utils.valNull(EntryID_2.ToString(), true);
            strReturn += VesselRegisterFK_1 == null ? "" : " AND A.VesselRegisterFK>= " + Utils.valNull(VesselRegisterFK_1.ToString(), true);
            strReturn += VesselRegisterFK_2 == null ? "" : " AND A.VesselRegisterFK<= " + Utils.valNull(VesselRegisterFK_2.ToString(), true);
            strReturn += CustomerFK_1 == null ? "" : " AND A.CustomerFK>= " + Utils.valNull(CustomerFK_1.ToString(), true);
            strReturn += CustomerFK_2 == null ? "" : " AND A.CustomerFK<= " + Utils.valNull(CustomerFK_2.ToString(), true);
            strReturn += PercentHolding_1 == null ? "" : " AND A.PercentHolding>= " + Utils.valNull(PercentHolding_1.ToString(), true);
            strReturn += PercentHolding_2 == null ? "" : " AND A.PercentHolding<= " + Utils.valNull(PercentHolding_2.ToString(), true);
            strReturn += VesselOwnershipAppnFK_1 == null ? "" : " AND A.VesselOwnershipAppnFK>= " + Utils.valNull(VesselOwnershipAppnFK_1.ToString(), true);
            strReturn += VesselOwnershipAppnFK_2 == null ? "" : " AND A.VesselOwnershipAppnFK<= " + Utils.valNull(VesselOwnershipAppnFK_2.ToString(), true);

            // This closes the quote opened for @WhereClause, which would otherwise be left
            // unterminated in the EXEC text.
            return strReturn + "'";
        }
    }
}
