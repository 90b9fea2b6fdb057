/*
 * Holds the criteria for a search of issued records as pairs of bounds, where each _1 property is
 * a lower bound and the matching _2 property is an upper bound, and turns them into the text of
 * one exec statement. The attributes check the input: integer keys must be digits only, text
 * fields have a maximum length, and GenericCompare rejects any numeric or date upper bound that is
 * below its lower bound. Search starts from SysDataSP, adds the session user and session id, and
 * then appends a named parameter for each bound that is set. Model binding leaves SysDataSP alone,
 * so only code can change the procedure text.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NqrIssued_Search
    {
        /// <summary>
        /// Leaves every bound null. A new object therefore makes Search emit only the procedure,
        /// user and session parts until bounds are set.
        /// </summary>
        public NqrIssued_Search()
        {
        }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "NqrApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NqrApplicationFK_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        [Display(Name = "NqrTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NqrTypeFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "SubMerchantName")]
        [MaxLength(150)]
        public string SubMerchantName_1 { get; set; }

        [Display(Name = "IndustryClassificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IndustryClassificationFK_1 { get; set; }

        [Display(Name = "EmailAddress")]
        [MaxLength(150)]
        public string EmailAddress_1 { get; set; }

        /// <summary>
        /// The format {0:0.} shows the number with no decimal places. Search writes it with the
        /// invariant culture, so 1234.5 is sent as "1234.5" even where the thread culture uses a
        /// comma.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? PhoneNumber_1 { get; set; }

        /// <summary>
        /// The format {0:0.00} shows two decimal places, so 12.5 is displayed as 12.50. Search
        /// sends the value in invariant form, not in this display form.
        /// </summary>
        [Display(Name = "FixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAmount_1 { get; set; }

        /// <summary>
        /// The dd-MMM-yyyy format applies only to display and editing. Search turns the date into
        /// text through Utils.ToDateString instead.
        /// </summary>
        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateIssued_1 { get; set; }

        [Display(Name = "MarketerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MarketerFK_1 { get; set; }

        [Display(Name = "CustomerAccountNumber")]
        [MaxLength(20)]
        public string CustomerAccountNumber_1 { get; set; }

        [Display(Name = "BankNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankNameFK_1 { get; set; }

        /// <summary>
        /// GreaterThanOrEqual lets equal bounds through, so 5 and 5 pass while 6 followed by 5 is
        /// rejected. A null bound on either side still leaves that side out of Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "NqrApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NqrApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NqrApplicationFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

        [Display(Name = "NqrTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NqrTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NqrTypeFK_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }

        /// <summary>
        /// No GenericCompare is applied to this text bound, so any pair of strings within 150
        /// characters passes validation.
        /// </summary>
        [Display(Name = "SubMerchantName")]
        [MaxLength(150)]
        public string SubMerchantName_2 { get; set; }

        [Display(Name = "IndustryClassificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IndustryClassificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IndustryClassificationFK_2 { get; set; }

        [Display(Name = "EmailAddress")]
        [MaxLength(150)]
        public string EmailAddress_2 { get; set; }

        /// <summary>
        /// This bound is compared to PhoneNumber_1 as a decimal, not as text, so 900 is accepted as
        /// at least 1000 only if it is not below it numerically, and it is rejected here.
        /// </summary>
        [Display(Name = "PhoneNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PhoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PhoneNumber_2 { get; set; }

        [Display(Name = "FixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? FixedAmount_2 { get; set; }

        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateIssued_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateIssued_2 { get; set; }

        [Display(Name = "MarketerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MarketerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MarketerFK_2 { get; set; }

        [Display(Name = "CustomerAccountNumber")]
        [MaxLength(20)]
        public string CustomerAccountNumber_2 { get; set; }

        [Display(Name = "BankNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankNameFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankNameFK_2 { get; set; }

        /// <summary>
        /// The default already starts with exec, so the string Search returns is a complete
        /// statement. Each instance has its own copy, so setting it changes only this search
        /// object.
        /// </summary>
        private string _SysDataSP = "exec sp_NqrIssued_Search";
        /// <summary>
        /// Outside code can assign the procedure text but cannot read it back. Only Search reads
        /// it, through the private getter.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { this._SysDataSP = value; }
        }


        public string Search()
        {
            // A missing session user or session id falls back to "0". The user id goes into the
            // statement as it stands, while the session id passes through SingleQuotesExceptNull.
            // Nullable numbers and dates are tested with HasValue, and strings are tested against
            // null.
            string strParams = SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                            + (!EntryID_1.HasValue ? "" : (", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)))
                            + (!EntryID_2.HasValue ? "" : (", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)))
                            + (!NqrApplicationFK_1.HasValue ? "" : (", @NqrApplicationFK1=" + Utils.valNull(NqrApplicationFK_1.ToString(), true)))
                            + (!NqrApplicationFK_2.HasValue ? "" : (", @NqrApplicationFK2=" + Utils.valNull(NqrApplicationFK_2.ToString(), true)))
                            + (!AddressLocationFK_1.HasValue ? "" : (", @AddressLocationFK1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)))
                            + (!AddressLocationFK_2.HasValue ? "" : (", @AddressLocationFK2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)))
                            + (!NqrTypeFK_1.HasValue ? "" : (", @NqrTypeFK1=" + Utils.valNull(NqrTypeFK_1.ToString(), true)))
                            + (!NqrTypeFK_2.HasValue ? "" : (", @NqrTypeFK2=" + Utils.valNull(NqrTypeFK_2.ToString(), true)))
                            + (!CustomerBankAccountFK_1.HasValue ? "" : (", @CustomerBankAccountFK1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)))
                            + (!CustomerBankAccountFK_2.HasValue ? "" : (", @CustomerBankAccountFK2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)))
                            + (SubMerchantName_1 == null ? "" : (", @SubMerchantName1=" + Utils.valNull(SubMerchantName_1, false)))
                            + (!IndustryClassificationFK_1.HasValue ? "" : (", @IndustryClassificationFK1=" + Utils.valNull(IndustryClassificationFK_1.ToString(), true)))
                            + (!IndustryClassificationFK_2.HasValue ? "" : (", @IndustryClassificationFK2=" + Utils.valNull(IndustryClassificationFK_2.ToString(), true)))
                            + (EmailAddress_1 == null ? "" : (", @EmailAddress1=" + Utils.valNull(EmailAddress_1, false)))
                            + (!PhoneNumber_1.HasValue ? "" : (", @PhoneNumber1=" + Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                            + (!PhoneNumber_2.HasValue ? "" : (", @PhoneNumber2=" + Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                            + (!FixedAmount_1.HasValue ? "" : (", @FixedAmount1=" + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                            + (!FixedAmount_2.HasValue ? "" : (", @FixedAmount2=" + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                            + (!DateIssued_1.HasValue ? "" : (", @DateIssued1=" + Utils.valNull(Utils.ToDateString(DateIssued_1))))
                            + (!DateIssued_2.HasValue ? "" : (", @DateIssued2=" + Utils.valNull(Utils.ToDateString(DateIssued_2))))
                            + (!MarketerFK_1.HasValue ? "" : (", @MarketerFK1=" + Utils.valNull(MarketerFK_1.ToString(), true)))
                            + (!MarketerFK_2.HasValue ? "" : (", @MarketerFK2=" + Utils.valNull(MarketerFK_2.ToString(), true)))
                            + (CustomerAccountNumber_1 == null ? "" : (", @CustomerAccountNumber1=" + Utils.valNull(CustomerAccountNumber_1, false)))
                            + (!BankNameFK_1.HasValue ? "" : (", @BankNameFK1=" + Utils.valNull(BankNameFK_1.ToString(), true)))
                            + (!BankNameFK_2.HasValue ? "" : (", @BankNameFK2=" + Utils.valNull(BankNameFK_2.ToString(), true)))
                            ;
            // Returns the statement without running it. The caller is responsible for executing it
            // and reading the rows.
            return strParams;
        }


    }

}
