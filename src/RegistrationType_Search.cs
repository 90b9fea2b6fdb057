/*
 * Holds the start and end bounds of a registration-type search and turns them into a request
 * string. The string carries a stored-procedure name and the caller's session user ID and session
 * ID. Paired _1/_2 properties are start/end bounds.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form cannot change which procedure name Search
    /// sends.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RegistrationType_Search
    {
		public RegistrationType_Search()
        {
        }

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "RegistrationTypeName"), MaxLength(150)]
        public string RegistrationTypeName_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "RevenueFK")]
        public int? RevenueFK_1 { get; set; }

        /// <summary>
        /// Validation compares this value with EntryID_1 using GreaterThanOrEqual, so a start of 10
        /// with an end of 5 is meant to show the message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),
		 RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "RegistrationTypeName"), MaxLength(150)]
        public string RegistrationTypeName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),
		 RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "RevenueFK")]
        public int? RevenueFK_2 { get; set; }
		
		/// <summary>
		/// Only this class can read the value; callers may still replace it before calling Search.
		/// </summary>
		public string SysDataSP { private get; set; } = "spRegistryFees";
        /// <summary>
        /// Concatenates the fields in a fixed key order, and wraps every value in double quotes, so
        /// numbers also travel as text.
        /// </summary>
        public string Search()
        {
		    string str = "[{";
			
			str += "\"System\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(SysDataSP) + "\"";
			str += ",\"EntryID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\"";
			str += ",\"SessionID\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "\"";
				            // A null int? gives an empty string from ToString, so an unset bound
				            // reaches valNull as "" and a bound of 7 as "7".
				            str += ",\"EntryID_1\":\"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "\""; 
				            str += ",\"EntryID_2\":\"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "\""; 
				            // The free-text name goes through JavaScriptStringEncode, so quotes or
				            // backslashes typed into it stay inside its quoted value.
				            str += ",\"RegistrationTypeName_1\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(ErpWeb.Services.MyCode.Utils.valNull(RegistrationTypeName_1, false)) + "\""; 
				            str += ",\"RevenueFK_1\":\"" + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_1.ToString(), true) + "\""; 
				            str += ",\"RevenueFK_2\":\"" + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_2.ToString(), true) + "\""; 
            str += "}]";
            return str;
        }	
    }
}
