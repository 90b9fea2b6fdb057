using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	public partial class AffidavitRecipient_Search
    {
		private string _sysDataSP;

		#if REPEAT // built in AffidavitRecipient_Search.cs
		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		#endif

			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

			[Display(Name = "EntryID")]
			public int? 
				EntryID_1 { get; set; }

			[Display(Name = "AffidavitFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				AffidavitFK_1 { get; set; }

			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

			[Display(Name = "Recipient")]
			public int? 
				Recipient_1 { get; set; }

			[Display(Name = "Notes")]
			[MaxLength(150)]
			public string 
				Notes_1 { get; set; }

			[Display(Name = "RecipientTypeFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				RecipientTypeFK_1 { get; set; }

			[Display(Name = "CustomerEmailFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				CustomerEmailFK_1 { get; set; }

			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

			[Display(Name = "CustomerPhoneFK")]
			public int? 
				CustomerPhoneFK_1 { get; set; }

			[Display(Name = "NoncorporateLocationFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				NoncorporateLocationFK_1 { get; set; }

			[Display(Name = "CorporateLocationFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				CorporateLocationFK_1 { get; set; }

			[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

			[Display(Name = "EntryID")]
			public int? 
				EntryID_2 { get; set; }

			[GenericCompare(CompareToPropertyName = "AffidavitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name = "AffidavitFK")]
			public int? 
				AffidavitFK_2 { get; set; }

			[Display(Name = "Recipient")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "Recipient_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? 
				Recipient_2 { get; set; }

			[MaxLength(150)]
			[Display(Name = "Notes")]
			public string 
				Notes_2 { get; set; }

			[Display(Name = "RecipientTypeFK")]
			[GenericCompare(CompareToPropertyName = "RecipientTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				RecipientTypeFK_2 { get; set; }

			[GenericCompare(CompareToPropertyName = "CustomerEmailFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[Display(Name = "CustomerEmailFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				CustomerEmailFK_2 { get; set; }

			[GenericCompare(CompareToPropertyName = "CustomerPhoneFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[Display(Name = "CustomerPhoneFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				CustomerPhoneFK_2 { get; set; }

			[Display(Name = "NoncorporateLocationFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			[GenericCompare(CompareToPropertyName = "NoncorporateLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			public int? 
				NoncorporateLocationFK_2 { get; set; }

			[Display(Name = "CorporateLocationFK")]
			[GenericCompare(CompareToPropertyName = "CorporateLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
			public int? 
				CorporateLocationFK_2 { get; set; }

		 
		public string Search()
        {

            return @"exec " + SysDataSP + " " +
            "@userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " +
            "@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" +
            (!EntryID_1.HasValue ? "" : ", @startEntryID=" + EntryID_1.ToString().valNull()) +
            (!EntryID_2.HasValue ? "" : ", @endEntryID=" + EntryID_2.ToString().valNull()) +
            (!AffidavitFK_1.HasValue ? "" : ", @startAffidavitFK=" + AffidavitFK_1.ToString().valNull()) +
            (!AffidavitFK_2.HasValue ? "" : ", @endAffidavitFK=" + AffidavitFK_2.ToString().valNull()) +
            (!Recipient_1.HasValue ? "" : ", @startRecipient=" + Recipient_1.ToString().valNull()) +
            (!Recipient_2.HasValue ? "" : ", @endRecipient=" + Recipient_2.ToString().valNull()) +
            (Notes_1 == null ? "" : ", @startNotes=" + Notes_1.valNull(false)) +
            (!RecipientTypeFK_1.HasValue ? "" : ", @startRecipientTypeFK=" + RecipientTypeFK_1.ToString().valNull()) +
            (!RecipientTypeFK_2.HasValue ? "" : ", @endRecipientTypeFK=" + RecipientTypeFK_2.ToString().valNull()) +
            (!CustomerEmailFK_1.HasValue ? "" : ", @startCustomerEmailFK=" + CustomerEmailFK_1.ToString().valNull()) +
            (!CustomerEmailFK_2.HasValue ? "" : ", @endCustomerEmailFK=" + CustomerEmailFK_2.ToString().valNull()) +
            (!CustomerPhoneFK_1.HasValue ? "" : ", @startCustomerPhoneFK=" + CustomerPhoneFK_1.ToString().valNull()) +
            (!CustomerPhoneFK_2.HasValue ? "" : ", @endCustomerPhoneFK=" + CustomerPhoneFK_2.ToString().valNull()) +
            (!NoncorporateLocationFK_1.HasValue ? "" : ", @startNoncorporateLocationFK=" + NoncorporateLocationFK_1.ToString().valNull()) +
            (!NoncorporateLocationFK_2.HasValue ? "" : ", @endNoncorporateLocationFK=" + NoncorporateLocationFK_2.ToString().valNull()) +
            (!CorporateLocationFK_1.HasValue ? "" : ", @startCorporateLocationFK=" + CorporateLocationFK_1.ToString().valNull()) +
            (!CorporateLocationFK_2.HasValue ? "" : ", @endCorporateLocationFK=" + CorporateLocationFK_2.ToString().valNull());
        }
    }
}
