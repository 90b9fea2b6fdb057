using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class AddressBookUser_Search {
		public AddressBookUser_Search() {}

		#if REPEAT // built in AddressBookUser_Search.cs
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 {get;set;}
		[Display(Name = "UserDataFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UserDataFK_1 {get;set;}
		[Display(Name = "AddressCountryFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressCountryFK_1 {get;set;}
		[Display(Name = "AddressStateFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressStateFK_1 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressTownFK")]
		public int? AddressTownFK_1 {get;set;}
		[Display(Name = "AddressStreetFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressStreetFK_1 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressBuildingFK")]
		public int? AddressBuildingFK_1 {get;set;}
		[MaxLength(50)]
		[Display(Name= "AddressLine1")]
		public string AddressLine1_1 {get;set;}
		[Display(Name = "AddressLine2")]
		[MaxLength(50)]
		public string AddressLine2_1 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressTypesFK")]
		public int? AddressTypesFK_1 {get;set;}
		[Display(Name = "IsActive")]
		public bool? IsActive_1 {get;set;}
		[Display(Name = "IsPrimary")]
		public bool? IsPrimary_1 {get;set;}
		[Display(Name = "IsBilling")]
		public bool? IsBilling_1 {get;set;}
		[Display(Name = "IsShipping")]
		public bool? IsShipping_1 {get;set;}
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_1 {get;set;}
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get;set;}
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(UserDataFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "UserDataFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UserDataFK_2 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressCountryFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AddressCountryFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AddressCountryFK_2 {get;set;}
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AddressStateFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressStateFK")]
		public int? AddressStateFK_2 {get;set;}
		[Display(Name = "AddressTownFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AddressTownFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AddressTownFK_2 {get;set;}
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AddressStreetFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressStreetFK")]
		public int? AddressStreetFK_2 {get;set;}
		[Display(Name = "AddressBuildingFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AddressBuildingFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressBuildingFK_2 {get;set;}
		[Display(Name = "AddressLine1")]
		[MaxLength(50)]
		public string AddressLine1_2 {get;set;}
		[MaxLength(50)]
		[Display(Name = "AddressLine2")]
		public string AddressLine2_2 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AddressTypesFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AddressTypesFK_1), ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AddressTypesFK_2 {get;set;}
		[Display(Name = "IsActive")]
		public bool? IsActive_2 {get;set;}
		[Display(Name = "IsPrimary")]
		public bool? IsPrimary_2 {get;set;}
		[Display(Name = "IsBilling")]
		public bool? IsBilling_2 {get;set;}
		[Display(Name = "IsShipping")]
		public bool? IsShipping_2 {get;set;}
		[Display(Name = "Notes")]
		[MaxLength(50)]
		public string Notes_2 {get;set;}
		#endif
		private string _sysDataSP = "[rms].[S_AddressBookUser]";
		public string SysDataSP {
			private get {
				return _sysDataSP;
			}
			set {
				_sysDataSP = value;
			}
		}
		#if REPEAT // built in AddressBookUser_Search.cs
		public string Search() {
			return $"EXEC {SysDataSP} NULL, {nameof(Sessions.UserEntryID)} = {Utils.GetSessionValue(Sessions.UserEntryID)}, {nameof(Sessions.SessionID)} = {Utils.GetSessionValue(Sessions.SessionID)}{(EntryID_1.HasValue? " ,EntryID=" + Utils.valNull(EntryID_1.ToString(), isInt: true): "")}{(EntryID_2.HasValue? " ,EntryID2=" + Utils.valNull(EntryID_2.ToString(), isInt: true): "")}{(UserDataFK_1.HasValue? " ,UserDataFK=" + Utils.valNull(UserDataFK_1.ToString(), isInt: true): "")}{(UserDataFK_2.HasValue? " ,UserDataFK2=" + Utils.valNull(UserDataFK_2.ToString(), isInt: true): "")}{(AddressCountryFK_1.HasValue? " ,AddressCountryFK=" + Utils.valNull(AddressCountryFK_1.ToString(), isInt: true): "")}{(AddressCountryFK_2.HasValue? " ,AddressCountryFK2=" + Utils.valNull(AddressCountryFK_2.ToString(), isInt: true): "")}{(AddressStateFK_1.HasValue? " ,AddressStateFK=" + Utils.valNull(AddressStateFK_1.ToString(), isInt: true): "")}{(AddressStateFK_2.HasValue? " ,AddressStateFK2=" + Utils.valNull(AddressStateFK_2.ToString(), isInt: true): "")}{(AddressTownFK_1.HasValue? " ,AddressTownFK=" + Utils.valNull(AddressTownFK_1.ToString(), isInt: true): "")}{(AddressTownFK_2.HasValue? " ,AddressTownFK2=" + Utils.valNull(AddressTownFK_2.ToString(), isInt: true): "")}{(AddressStreetFK_1.HasValue? " ,AddressStreetFK=" + Utils.valNull(AddressStreetFK_1.ToString(), isInt: true): "")}{(AddressStreetFK_2.HasValue? " ,AddressStreetFK2=" + Utils.valNull(AddressStreetFK_2.ToString(), isInt: true): "")}{(AddressBuildingFK_1.HasValue? " ,AddressBuildingFK=" + Utils.valNull(AddressBuildingFK_1.ToString(), isInt: true): "")}{(AddressBuildingFK_2.HasValue? " ,AddressBuildingFK2=" + Utils.valNull(AddressBuildingFK_2.ToString(), isInt: true): "")}{(AddressLine1_1!= null? " ,AddressLine1=" + Utils.valNull(AddressLine1_1, isInt: false): "")}{(AddressLine2_1!=null? " ,AddressLine2=" + Utils.valNull(AddressLine2_1, isInt: false): "")}{(AddressTypesFK_1.HasValue? " ,AddressTypesFK=" + Utils.valNull(AddressTypesFK_1.ToString(), isInt: true): "")}{(AddressTypesFK_2.HasValue? " ,AddressTypesFK2=" + Utils.valNull(AddressTypesFK_2.ToString(), isInt: true): "")}{(IsActive_1.HasValue? " ,IsActive=" + Utils.valNull(IsActive_1.ToString(), isInt: true): "")}{(IsPrimary_1.HasValue? " ,IsPrimary=" + Utils.valNull(IsPrimary_1.ToString(), isInt: true): "")}{(IsBilling_1.HasValue? " ,IsBilling=" + Utils.valNull(IsBilling_1.ToString(), isInt: true): "")}{(IsShipping_1.HasValue? " ,IsShipping=" + Utils.valNull(IsShipping_1.ToString(), isInt: true): "")}{(Notes_1!=null? " ,Notes=" + Utils.valNull(Notes_1, isInt: false): "")}";
		}
		#endif
	}
}
