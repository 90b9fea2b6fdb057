/*
 * Holds the start and end bounds of an address state search, bound from a form, and turns them
 * into one stored-procedure EXEC string. Fields ending in _1 are start values and _2 end values.
 * Search reads the current session's user and session IDs, then appends a parameter only for each
 * criterion that is set.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressState_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressCountryFK_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "StateName")]
        public string StateName_1 { get; set; }
    
        /// <summary>
        /// GenericCompare rejects an end value below EntryID_1, so 3 to 7 passes but 7 to 3 fails.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressCountryFK_2 { get; set; }
        [Display(Name = "StateName")]
        [MaxLength(150)]
        public string StateName_2 { get; set; }

        private string sysDataSP = "dbo.spAddressState_Search";
        /// <summary>
        /// The class-level Bind Exclude stops form posts from setting this, and the private getter
        /// means only Search reads it; callers can still assign another procedure name in code.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()
        {
            // Session values fall back to "0" when absent. A null criterion adds nothing, so with
            // only EntryID_1 = 5 set, the string gains just ", @EntryID_1='…'" after the two
            // session parameters. The numeric values are quoted here, while StateName_1 is passed
            // through Utils.valNull with false and no added quotes.
            string strSearch = "EXEC " + SysDataSP +
                                     " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                     "' , @UserSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                                                              (EntryID_1    == null ? "" : ", @EntryID_1='"    + Utils.valNull(EntryID_1.ToString(), true) + "'") + 
                                                              (EntryID_2    == null ? "" : ", @EntryID_2='"    + Utils.valNull(EntryID_2.ToString(), true) + "'") + 
                                                              (AddressCountryFK_1    == null ? "" : ", @AddressCountryFK_1='"    + Utils.valNull(AddressCountryFK_1.ToString(), true) + "'") + 
                                                              (AddressCountryFK_2    == null ? "" : ", @AddressCountryFK_2='"    + Utils.valNull(AddressCountryFK_2.ToString(), true) + "'") + 
                                                              (StateName_1 == null ? "" : ", @StateName_1=" + Utils.valNull(StateName_1, false));
            
            return strSearch;
        }
    }
}
