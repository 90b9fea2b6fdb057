using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AllatiaSignatoryPhone_Search {
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

		[Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Id_1 { get; set; }

		[Display(Name = "AllatiaAccountSignatoryId"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AllatiaAccountSignatoryId_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AllatiaAccountSignatoryFK")]
        public int? AllatiaAccountSignatoryFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "SignatoryPhone")]
        public decimal? SignatoryPhone_1 { get; set; }

		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

		[Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Id_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AllatiaAccountSignatoryId"), GenericCompare(CompareToPropertyName = "AllatiaAccountSignatoryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AllatiaAccountSignatoryId_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AllatiaAccountSignatoryFK"), GenericCompare(CompareToPropertyName = "AllatiaAccountSignatoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AllatiaAccountSignatoryFK_2 { get; set; }

		[DataType(DataType.Currency), Display(Name = "SignatoryPhone"), GenericCompare(CompareToPropertyName = "SignatoryPhone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? SignatoryPhone_2 { get; set; }

		string sysDataSP = "AllatiaSignatoryPhone_S";
		public string SysDataSP {
			private get {
				return sysDataSP;
			}
			set {
				sysDataSP = value;
			}
		}

		public AllatiaSignatoryPhone_Search()
		{
		}

        #if REPEAT // built in AllatiaSignatoryPhone.cs
        public string Search()
        {
            return "EXECUTE " + SysDataSP + " @UserEntryID = -1" + ",@UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionKey = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
						(!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
						(!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
						(!Id_1.HasValue ? "" : ",@Id_1 = " + MyCode.Utils.valNull(Id_1.ToString(), true)) +
						(!Id_2.HasValue ? "" : ",@Id_2 = " + MyCode.Utils.valNull(Id_2.ToString(), true)) +
						(!AllatiaAccountSignatoryId_1.HasValue ? "" : ",@AllatiaAccountSignatoryId_1 = " + MyCode.Utils.valNull(AllatiaAccountSignatoryId_1.ToString(), true)) +
						(!AllatiaAccountSignatoryId_2.HasValue ? "" : ",@AllatiaAccountSignatoryId_2 = " + MyCode.Utils.valNull(AllatiaAccountSignatoryId_2.ToString(), true)) +
						(!AllatiaAccountSignatoryFK_1.HasValue ? "" : ",@AllatiaAccountSignatoryFK_1 = " + MyCode.Utils.valNull(AllatiaAccountSignatoryFK_1.ToString(), true)) +
						(!AllatiaAccountSignatoryFK_2.HasValue ? "" : ",@AllatiaAccountSignatoryFK_2 = " + MyCode.Utils.valNull(AllatiaAccountSignatoryFK_2.ToString(), true)) +
						(!SignatoryPhone_1.HasValue ? "" : ",@SignatoryPhone_1 = " + MyCode.Utils.valNull(SignatoryPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
						(!SignatoryPhone_2.HasValue ? "" : ",@SignatoryPhone_2 = " + MyCode.Utils.valNull(SignatoryPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
						;
        }
        #endif
    }
}
