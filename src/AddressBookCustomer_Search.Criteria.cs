/*
 * Holds the filter values of an address-book-customer search form and turns those that are set
 * into one exec of a stored procedure. Most fields come as a _1 and _2 pair, with GenericCompare
 * asking each numeric _2 to be at least its _1. Search bracket-quotes the procedure name from
 * SysDataSP and passes the session's user id and quoted session id. It then adds a named parameter
 * for each value it reads that is not null, so an empty form sends only the two session
 * parameters.
 */
using System.Web;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class AddressBookCustomer_Search 
{
        
        /// <summary>
        /// Start of the EntryID range; the pattern admits only digits, so a negative number fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// Lower bound of AddressCountryFK; this and the other key bounds are sent only when given.
        /// </summary>
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressCountryFK_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressStateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStateFK_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressTownFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressTownFK_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressStreetFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressBuildingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressBuildingFK_1
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// Free text of up to 50 characters, longer input failing validation; Search passes it to
        /// valNull with false, where the numeric and boolean filters pass true.
        /// </summary>
        [Display(Name = "AddressLine1")]
        
        [MaxLength(50)]
        public string AddressLine1_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressLine2")]
        
        [MaxLength(50)]
        public string AddressLine2_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressTypesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressTypesFK_1
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// Nullable so the form can leave it unset; when set, Search sends bool's ToString text,
        /// True or False, through valNull.
        /// </summary>
        [Display(Name = "IsActive")]
        public bool? IsActive_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "IsPrimary")]
        public bool? IsPrimary_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "IsBilling")]
        public bool? IsBilling_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "IsShipping")]
        public bool? IsShipping_1
		{ 
            get;
			set;
		}
        
        [Display(Name = "Notes")]
        
        [MaxLength(50)]
        public string Notes_1
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// End of the EntryID range; GenericCompare fails validation when it is less than
        /// EntryID_1.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// End of the AddressCountryFK range, validated against AddressCountryFK_1.
        /// </summary>
        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressCountryFK_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressStateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressStateFK_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressTownFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressTownFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressTownFK_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressStreetFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressStreetFK_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressBuildingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressBuildingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressBuildingFK_2
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// Validated to at most 50 characters, with no GenericCompare since it is text.
        /// </summary>
        [Display(Name = "AddressLine1")]
        
        [MaxLength(50)]
        public string AddressLine1_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "AddressLine2")]
        
        [MaxLength(50)]
        public string AddressLine2_2
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// End of the AddressTypesFK range, checked against AddressTypesFK_1 like the other numeric
        /// ends.
        /// </summary>
        [Display(Name = "AddressTypesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressTypesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressTypesFK_2
		{ 
            get;
			set;
		}
        
        /// <summary>
        /// Nullable, with no ordering check against IsActive_1.
        /// </summary>
        [Display(Name = "IsActive")]
        public bool? IsActive_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "IsPrimary")]
        public bool? IsPrimary_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "IsBilling")]
        public bool? IsBilling_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "IsShipping")]
        public bool? IsShipping_2
		{ 
            get;
			set;
		}
        
        [Display(Name = "Notes")]
        
        [MaxLength(50)]
        public string Notes_2
		{ 
            get;
			set;
		}
        
        
        /// <summary>
        /// Default procedure that Search runs when no caller sets SysDataSP.
        /// </summary>
        string _SysDataSP = "AddressBookCustomer_Select";
        /// <summary>
        /// Public setter, private getter, so only Search reads it; the class's Bind attribute keeps
        /// the form binder from setting it, so only code can change it.
        /// </summary>
        public string SysDataSP 
        { 
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Returns the command text only; running it is left to the caller. SysDataSP must not be
        /// null, or Split throws NullReferenceException.
        /// </summary>
        public string Search() 
        {
            // Each dot-separated part of the name has inner ] doubled and is wrapped in brackets
            // without trimming, so dbo.AddressBookCustomer_Select gives
            // [dbo].[AddressBookCustomer_Select]. Every set value then adds ", @Name = value",
            // named after its property. So EntryID_1 = 10 and EntryID_2 = 20 add @EntryID_1 and
            // @EntryID_2 carrying valNull's text for 10 and 20, and null values add nothing.
            // Parameters follow the order of the lines below, which a call by named arguments does
            // not depend on.
            return "exec "
                                 + string.Join(".", SysDataSP.Split('.').Select(p => "[" + p.Replace("]", "]]") + "]")) + " "
                                + "@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "")
                                + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, ""))
                                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true))
                                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true))
                                + (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + valNull(CustomerFK_1.ToString(), true))
                                + (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + valNull(CustomerFK_2.ToString(), true))
                                + (AddressCountryFK_1 == null ? "" : ", @AddressCountryFK_1 = " + valNull(AddressCountryFK_1.ToString(), true))
                                + (AddressCountryFK_2 == null ? "" : ", @AddressCountryFK_2 = " + valNull(AddressCountryFK_2.ToString(), true))
                                + (AddressStateFK_1 == null ? "" : ", @AddressStateFK_1 = " + valNull(AddressStateFK_1.ToString(), true))
                                + (AddressStateFK_2 == null ? "" : ", @AddressStateFK_2 = " + valNull(AddressStateFK_2.ToString(), true))
                                + (AddressTownFK_1 == null ? "" : ", @AddressTownFK_1 = " + valNull(AddressTownFK_1.ToString(), true))
                                + (AddressTownFK_2 == null ? "" : ", @AddressTownFK_2 = " + valNull(AddressTownFK_2.ToString(), true))
                                + (AddressStreetFK_1 == null ? "" : ", @AddressStreetFK_1 = " + valNull(AddressStreetFK_1.ToString(), true))
                                + (AddressStreetFK_2 == null ? "" : ", @AddressStreetFK_2 = " + valNull(AddressStreetFK_2.ToString(), true))
                                + (AddressBuildingFK_1 == null ? "" : ", @AddressBuildingFK_1 = " + valNull(AddressBuildingFK_1.ToString(), true))
                                + (AddressBuildingFK_2 == null ? "" : ", @AddressBuildingFK_2 = " + valNull(AddressBuildingFK_2.ToString(), true))
                                + (AddressLine1_1 == null ? "" : ", @AddressLine1_1 = " + valNull(AddressLine1_1, false))
                                + (AddressLine2_1 == null ? "" : ", @AddressLine2_1 = " + valNull(AddressLine2_1, false))
                                + (AddressTypesFK_1 == null ? "" : ", @AddressTypesFK_1 = " + valNull(AddressTypesFK_1.ToString(), true))
                                + (AddressTypesFK_2 == null ? "" : ", @AddressTypesFK_2 = " + valNull(AddressTypesFK_2.ToString(), true))
                                + (IsActive_1 == null ? "" : ", @IsActive_1 = " + valNull(IsActive_1.ToString(), true))
                                + (IsPrimary_1 == null ? "" : ", @IsPrimary_1 = " + valNull(IsPrimary_1.ToString(), true))
                                + (IsBilling_1 == null ? "" : ", @IsBilling_1 = " + valNull(IsBilling_1.ToString(), true))
                                + (IsShipping_1 == null ? "" : ", @IsShipping_1 = " + valNull(IsShipping_1.ToString(), true))
                                + (Notes_1 == null ? "" : ", @Notes_1 = " + valNull(Notes_1, false))
            ;
        }
    }
}
