/*
 * Holds an optional start (_1) and end (_2) bound for each search field and turns them into the
 * text of a stored procedure call. MVC binding fills the bounds from posted form values, and the
 * Bind exclusion keeps SysDataSP out of binding. Search then reads SysDataSP through its private
 * getter and places the user and session arguments after it. It appends each numeric bound that
 * has a value, and CustomerMandateName_1 when it is not null. Search only returns this text, and
 * running it is left to the caller.
 */
using System.ComponentModel.DataAnnotations;

using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerMandate_Search
    {
    	/// <summary>
    	/// Backing fields for the properties below. Each property reads and writes its field
    	/// directly, with no check or conversion.
    	/// </summary>
    	private int? _EntryID_1;
        
    	private int? _CustomerFK_1;
        
    	private int? _CustomerBankAccountFK_1;
        
        private string _CustomerMandateName_1;
        

		private int? _EntryID_2;
		
		private int? _CustomerFK_2;
		
		private int? _CustomerBankAccountFK_2;
		
		private string _CustomerMandateName_2;
		

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "EntryID")]
		public int? EntryID_1
		{
    		get
    		{
        		return _EntryID_1;
    		}
    		set
    		{
        		_EntryID_1 = value;
    		}
		}		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "CustomerFK")]
		public int? CustomerFK_1
		{
    		get
    		{
        		return _CustomerFK_1;
    		}
    		set
    		{
        		_CustomerFK_1 = value;
    		}
		}		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_1
		{
    		get
    		{
        		return _CustomerBankAccountFK_1;
    		}
    		set
    		{
        		_CustomerBankAccountFK_1 = value;
    		}
		}		
        /// <summary>
        /// MaxLength(50) fails validation for a name longer than 50 characters. Unlike the numeric
        /// fields, the name has no pattern rule.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "CustomerMandateName")]
		public string CustomerMandateName_1
		{
    		get
    		{
        		return _CustomerMandateName_1;
    		}
    		set
    		{
        		_CustomerMandateName_1 = value;
    		}
		}		

		/// <summary>
		/// GenericCompare is set to GreaterThanOrEqual against EntryID_1. For example, EntryID_1 =
		/// 10 with EntryID_2 = 10 passes, while EntryID_2 = 9 gets the end-value message.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "EntryID")]
    	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public int? EntryID_2
		{
    		get
    		{
        		return _EntryID_2;
    		}
    		set
    		{
        		_EntryID_2 = value;
    		}
		}		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "CustomerFK")]
    	[GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerFK_2
		{
    		get
    		{
        		return _CustomerFK_2;
    		}
    		set
    		{
        		_CustomerFK_2 = value;
    		}
		}		
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "CustomerBankAccountFK")]
    	[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerBankAccountFK_2
		{
    		get
    		{
        		return _CustomerBankAccountFK_2;
    		}
    		set
    		{
        		_CustomerBankAccountFK_2 = value;
    		}
		}		
        /// <summary>
        /// This bound has no GenericCompare attribute, so the two name bounds are not compared with
        /// each other.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "CustomerMandateName")]
		public string CustomerMandateName_2
		{
    		get
    		{
        		return _CustomerMandateName_2;
    		}
    		set
    		{
        		_CustomerMandateName_2 = value;
    		}
		}		

        /// <summary>
        /// Default procedure name. It stays in use until SysDataSP is assigned, and the setter
        /// stores any value, including null, without a check.
        /// </summary>
        private string _sysDataSP = "dbo.Sp_Sys_FormData_Shw";

		public string SysDataSP
		{
			// Only code inside this class can read the name back. Search is its reader here.
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		public string Search()
        {
            // UserEntryID is placed unquoted, while SessionID is wrapped in single quotes. A
            // numeric bound is added only when HasValue is true. For example, with only EntryID_1
            // = 5 the text ends with "  ,@EntryID_1 = " followed by whatever valNull returns for
            // "5". The name bound passes false to valNull, where the numeric bounds pass true.
            return string.Concat("execute " , SysDataSP , " @UserEntryID=" , MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") , ",@SessionID='" , MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") , "'" , (!(EntryID_1.HasValue) ? "" : "  ,@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) , (!(EntryID_2.HasValue) ? "" : "  ,@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) , (!(CustomerFK_1.HasValue) ? "" : "  ,@CustomerFK_1 = " + MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) , (!(CustomerFK_2.HasValue) ? "" : "  ,@CustomerFK_2 = " + MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) , (!(CustomerBankAccountFK_1.HasValue) ? "" : "  ,@CustomerBankAccountFK_1 = " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) , (!(CustomerBankAccountFK_2.HasValue) ? "" : "  ,@CustomerBankAccountFK_2 = " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) , (CustomerMandateName_1 == null ? "" : "  ,@CustomerMandateName_1 = " + MyCode.Utils.valNull(CustomerMandateName_1, false)));
        }
    }
}
