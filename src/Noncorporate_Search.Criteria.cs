using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Noncorporate_Search
    {
        public string SysDataSP { private get; set; } = cLookUpTable.USP_NONCORPORATE_K1;

        #region "Properties"
        #region "Properties - First Criteria"
        // EntryID - PK(1)
        private int? _EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        // NoncorporateFullName - NotNull() ASC() U()
        private string _NoncorporateFullName_1;
        [MaxLength(550)]
        [Display(Name = "NoncorporateFullName")]
        public string NoncorporateFullName_1 { get { return _NoncorporateFullName_1; } set { _NoncorporateFullName_1 = value; } }

        // FirstName - ASC()
        private string _FirstName_1;
        [MaxLength(150)]
        [Display(Name = "FirstName")]
        public string FirstName_1 { get { return _FirstName_1; } set { _FirstName_1 = value; } }

        // SurName - ASC()
        private string _SurName_1;
        [MaxLength(150)]
        [Display(Name = "SurName")]
        public string SurName_1 { get { return _SurName_1; } set { _SurName_1 = value; } }

        // TitleFK - ASC()
        private int? _TitleFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TitleFK")]
        public int? TitleFK_1 { get { return _TitleFK_1; } set { _TitleFK_1 = value; } }

        // IsFemale - ASC()
        private bool? _IsFemale_1;
        [Display(Name = "IsFemale")]
        public bool? IsFemale_1 { get { return _IsFemale_1; } set { _IsFemale_1 = value; } }

        // MotherFK - ASC()
        private int? _MotherFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MotherFK")]
        public int? MotherFK_1 { get { return _MotherFK_1; } set { _MotherFK_1 = value; } }

        // FatherFK - ASC()
        private int? _FatherFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FatherFK")]
        public int? FatherFK_1 { get { return _FatherFK_1; } set { _FatherFK_1 = value; } }

        // BirthDate - ASC()
        private DateTime? _BirthDate_1;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "BirthDate")]
        public DateTime? BirthDate_1 { get { return _BirthDate_1; } set { _BirthDate_1 = value; } }

        // StateOfBirth - ASC()
        private int? _StateOfBirth_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StateOfBirth")]
        public int? StateOfBirth_1 { get { return _StateOfBirth_1; } set { _StateOfBirth_1 = value; } }

        // Nationality - ASC()
        private int? _Nationality_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Nationality")]
        public int? Nationality_1 { get { return _Nationality_1; } set { _Nationality_1 = value; } }

        // UserDataFK - ASC()
        private int? _UserDataFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserDataFK")]
        public int? UserDataFK_1 { get { return _UserDataFK_1; } set { _UserDataFK_1 = value; } }

        // AcctOfficer - ASC()
        private int? _AcctOfficer_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AcctOfficer")]
        public int? AcctOfficer_1 { get { return _AcctOfficer_1; } set { _AcctOfficer_1 = value; } }

        // BVN - ASC()
        private string _BVN_1;
        [MaxLength(150)]
        [Display(Name = "BVN")]
        public string BVN_1 { get { return _BVN_1; } set { _BVN_1 = value; } }

        // Notes - ASC()
        private string _Notes_1;
        [MaxLength(400)]
        [Display(Name = "Notes")]
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }

        // IsFromJtb - ASC()
        private bool? _IsFromJtb_1;
        [Display(Name = "IsFromJtb")]
        public bool? IsFromJtb_1 { get { return _IsFromJtb_1; } set { _IsFromJtb_1 = value; } }

        // JtbTaxPayerNo - ASC()
        private int? _JtbTaxPayerNo_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JtbTaxPayerNo")]
        public int? JtbTaxPayerNo_1 { get { return _JtbTaxPayerNo_1; } set { _JtbTaxPayerNo_1 = value; } }

        // JtbAllocatedTin - ASC()
        private int? _JtbAllocatedTin_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JtbAllocatedTin")]
        public int? JtbAllocatedTin_1 { get { return _JtbAllocatedTin_1; } set { _JtbAllocatedTin_1 = value; } }

        // EbsPayerID - ASC()
        private int? _EbsPayerID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EbsPayerID")]
        public int? EbsPayerID_1 { get { return _EbsPayerID_1; } set { _EbsPayerID_1 = value; } }

        // NameClean - ASC()
        private string _NameClean_1;
        [MaxLength(250)]
        [Display(Name = "NameClean")]
        public string NameClean_1 { get { return _NameClean_1; } set { _NameClean_1 = value; } }

        // PhoneCountryCodeFK - ASC()
        private int? _PhoneCountryCodeFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PhoneCountryCodeFK")]
        public int? PhoneCountryCodeFK_1 { get { return _PhoneCountryCodeFK_1; } set { _PhoneCountryCodeFK_1 = value; } }

        // PhoneNumber - ASC()
        private decimal? _PhoneNumber_1;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "PhoneNumber")]
        public decimal? PhoneNumber_1 { get { return _PhoneNumber_1; } set { _PhoneNumber_1 = value; } }

        // EmailAddress - ASC()
        private string _EmailAddress_1;
        [MaxLength(250)]
        [Display(Name = "EmailAddress")]
        public string EmailAddress_1 { get { return _EmailAddress_1; } set { _EmailAddress_1 = value; } }

        // ReligionFK - ASC()
        private int? _ReligionFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReligionFK")]
        public int? ReligionFK_1 { get { return _ReligionFK_1; } set { _ReligionFK_1 = value; } }


        #endregion "Properties - First Criteria"

        #region "Properties - Second Criteria"
        // EntryID - PK(1)
        private int? _EntryID_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        // NoncorporateFullName - NotNull() ASC() U()
        private string _NoncorporateFullName_2;
        [MaxLength(550)]
        [Display(Name = "NoncorporateFullName")]
        public string NoncorporateFullName_2 { get { return _NoncorporateFullName_2; } set { _NoncorporateFullName_2 = value; } }

        // FirstName - ASC()
        private string _FirstName_2;
        [MaxLength(150)]
        [Display(Name = "FirstName")]
        public string FirstName_2 { get { return _FirstName_2; } set { _FirstName_2 = value; } }

        // SurName - ASC()
        private string _SurName_2;
        [MaxLength(150)]
        [Display(Name = "SurName")]
        public string SurName_2 { get { return _SurName_2; } set { _SurName_2 = value; } }

        // TitleFK - ASC()
        private int? _TitleFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TitleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TitleFK")]
        public int? TitleFK_2 { get { return _TitleFK_2; } set { _TitleFK_2 = value; } }

        // IsFemale - ASC()
        private bool? _IsFemale_2;
        [Display(Name = "IsFemale")]
        public bool? IsFemale_2 { get { return _IsFemale_2; } set { _IsFemale_2 = value; } }

        // MotherFK - ASC()
        private int? _MotherFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MotherFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "MotherFK")]
        public int? MotherFK_2 { get { return _MotherFK_2; } set { _MotherFK_2 = value; } }

        // FatherFK - ASC()
        private int? _FatherFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FatherFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FatherFK")]
        public int? FatherFK_2 { get { return _FatherFK_2; } set { _FatherFK_2 = value; } }

        // BirthDate - ASC()
        private DateTime? _BirthDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BirthDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BirthDate")]
        public DateTime? BirthDate_2 { get { return _BirthDate_2; } set { _BirthDate_2 = value; } }

        // StateOfBirth - ASC()
        private int? _StateOfBirth_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StateOfBirth_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "StateOfBirth")]
        public int? StateOfBirth_2 { get { return _StateOfBirth_2; } set { _StateOfBirth_2 = value; } }

        // Nationality - ASC()
        private int? _Nationality_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Nationality_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Nationality")]
        public int? Nationality_2 { get { return _Nationality_2; } set { _Nationality_2 = value; } }

        // UserDataFK - ASC()
        private int? _UserDataFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "UserDataFK")]
        public int? UserDataFK_2 { get { return _UserDataFK_2; } set { _UserDataFK_2 = value; } }

        // AcctOfficer - ASC()
        private int? _AcctOfficer_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AcctOfficer_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AcctOfficer")]
        public int? AcctOfficer_2 { get { return _AcctOfficer_2; } set { _AcctOfficer_2 = value; } }

        // BVN - ASC()
        private string _BVN_2;
        [MaxLength(150)]
        [Display(Name = "BVN")]
        public string BVN_2 { get { return _BVN_2; } set { _BVN_2 = value; } }

        // Notes - ASC()
        private string _Notes_2;
        [MaxLength(400)]
        [Display(Name = "Notes")]
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }

        // IsFromJtb - ASC()
        private bool? _IsFromJtb_2;
        [Display(Name = "IsFromJtb")]
        public bool? IsFromJtb_2 { get { return _IsFromJtb_2; } set { _IsFromJtb_2 = value; } }

        // JtbTaxPayerNo - ASC()
        private int? _JtbTaxPayerNo_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JtbTaxPayerNo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "JtbTaxPayerNo")]
        public int? JtbTaxPayerNo_2 { get { return _JtbTaxPayerNo_2; } set { _JtbTaxPayerNo_2 = value; } }

        // JtbAllocatedTin - ASC()
        private int? _JtbAllocatedTin_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JtbAllocatedTin_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "JtbAllocatedTin")]
        public int? JtbAllocatedTin_2 { get { return _JtbAllocatedTin_2; } set { _JtbAllocatedTin_2 = value; } }

        // EbsPayerID - ASC()
        private int? _EbsPayerID_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EbsPayerID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EbsPayerID")]
        public int? EbsPayerID_2 { get { return _EbsPayerID_2; } set { _EbsPayerID_2 = value; } }

        // NameClean - ASC()
        private string _NameClean_2;
        [MaxLength(250)]
        [Display(Name = "NameClean")]
        public string NameClean_2 { get { return _NameClean_2; } set { _NameClean_2 = value; } }

        // PhoneCountryCodeFK - ASC()
        private int? _PhoneCountryCodeFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PhoneCountryCodeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PhoneCountryCodeFK")]
        public int? PhoneCountryCodeFK_2 { get { return _PhoneCountryCodeFK_2; } set { _PhoneCountryCodeFK_2 = value; } }

        // PhoneNumber - ASC()
        private decimal? _PhoneNumber_2;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PhoneNumber_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PhoneNumber")]
        public decimal? PhoneNumber_2 { get { return _PhoneNumber_2; } set { _PhoneNumber_2 = value; } }

        // EmailAddress - ASC()
        private string _EmailAddress_2;
        [MaxLength(250)]
        [Display(Name = "EmailAddress")]
        public string EmailAddress_2 { get { return _EmailAddress_2; } set { _EmailAddress_2 = value; } }

        // ReligionFK - ASC()
        private int? _ReligionFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReligionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ReligionFK")]
        public int? ReligionFK_2 { get { return _ReligionFK_2; } set { _ReligionFK_2 = value; } }

        #endregion "Properties - Second Criteria"

        #endregion "Properties"

        #region "Methods"
        #if REPEAT // built in Noncorporate_Search.cs
        public string Search()
        {
            return "EXEC @RT=" + SysDataSP
                     + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                     + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                     + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                     + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                     + (NoncorporateFullName_1 == null ? "" : ", @NoncorporateFullName_1=" + Utils.valNull(NoncorporateFullName_1.ToString(), false))
                     + (FirstName_1 == null ? "" : ", @FirstName_1=" + Utils.valNull(FirstName_1.ToString(), false))
                     + (SurName_1 == null ? "" : ", @SurName_1=" + Utils.valNull(SurName_1.ToString(), false))
                     + (TitleFK_1 == null ? "" : ", @TitleFK_1=" + Utils.valNull(TitleFK_1.ToString(), true))
                     + (TitleFK_2 == null ? "" : ", @TitleFK_2=" + Utils.valNull(TitleFK_2.ToString(), true))
                     + (IsFemale_1 == null ? "" : ", @IsFemale_1=" + Utils.valNull(IsFemale_1.ToString(), true))
                     + (MotherFK_1 == null ? "" : ", @MotherFK_1=" + Utils.valNull(MotherFK_1.ToString(), true))
                     + (MotherFK_2 == null ? "" : ", @MotherFK_2=" + Utils.valNull(MotherFK_2.ToString(), true))
                     + (FatherFK_1 == null ? "" : ", @FatherFK_1=" + Utils.valNull(FatherFK_1.ToString(), true))
                     + (FatherFK_2 == null ? "" : ", @FatherFK_2=" + Utils.valNull(FatherFK_2.ToString(), true))
                     + (BirthDate_1 == null ? "" : ", @BirthDate_1=" + Utils.valNull(Utils.ToDateString(BirthDate_1)))
                     + (BirthDate_2 == null ? "" : ", @BirthDate_2=" + Utils.valNull(Utils.ToDateString(BirthDate_2)))
                     + (StateOfBirth_1 == null ? "" : ", @StateOfBirth_1=" + Utils.valNull(StateOfBirth_1.ToString(), true))
                     + (StateOfBirth_2 == null ? "" : ", @StateOfBirth_2=" + Utils.valNull(StateOfBirth_2.ToString(), true))
                     + (Nationality_1 == null ? "" : ", @Nationality_1=" + Utils.valNull(Nationality_1.ToString(), true))
                     + (Nationality_2 == null ? "" : ", @Nationality_2=" + Utils.valNull(Nationality_2.ToString(), true))
                     + (UserDataFK_1 == null ? "" : ", @UserDataFK_1=" + Utils.valNull(UserDataFK_1.ToString(), true))
                     + (UserDataFK_2 == null ? "" : ", @UserDataFK_2=" + Utils.valNull(UserDataFK_2.ToString(), true))
                     + (AcctOfficer_1 == null ? "" : ", @AcctOfficer_1=" + Utils.valNull(AcctOfficer_1.ToString(), true))
                     + (AcctOfficer_2 == null ? "" : ", @AcctOfficer_2=" + Utils.valNull(AcctOfficer_2.ToString(), true))
                     + (BVN_1 == null ? "" : ", @BVN_1=" + Utils.valNull(BVN_1.ToString(), false))
                     + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1.ToString(), false))
                     + (IsFromJtb_1 == null ? "" : ", @IsFromJtb_1=" + Utils.valNull(IsFromJtb_1.ToString(), true))
                     + (JtbTaxPayerNo_1 == null ? "" : ", @JtbTaxPayerNo_1=" + Utils.valNull(JtbTaxPayerNo_1.ToString(), true))
                     + (JtbTaxPayerNo_2 == null ? "" : ", @JtbTaxPayerNo_2=" + Utils.valNull(JtbTaxPayerNo_2.ToString(), true))
                     + (JtbAllocatedTin_1 == null ? "" : ", @JtbAllocatedTin_1=" + Utils.valNull(JtbAllocatedTin_1.ToString(), true))
                     + (JtbAllocatedTin_2 == null ? "" : ", @JtbAllocatedTin_2=" + Utils.valNull(JtbAllocatedTin_2.ToString(), true))
                     + (EbsPayerID_1 == null ? "" : ", @EbsPayerID_1=" + Utils.valNull(EbsPayerID_1.ToString(), true))
                     + (EbsPayerID_2 == null ? "" : ", @EbsPayerID_2=" + Utils.valNull(EbsPayerID_2.ToString(), true))
                     + (NameClean_1 == null ? "" : ", @NameClean_1=" + Utils.valNull(NameClean_1.ToString(), false))
                     + (PhoneCountryCodeFK_1 == null ? "" : ", @PhoneCountryCodeFK_1=" + Utils.valNull(PhoneCountryCodeFK_1.ToString(), true))
                     + (PhoneCountryCodeFK_2 == null ? "" : ", @PhoneCountryCodeFK_2=" + Utils.valNull(PhoneCountryCodeFK_2.ToString(), true))
                     + (PhoneNumber_1 == null ? "" : ", @PhoneNumber_1=" + Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                     + (PhoneNumber_2 == null ? "" : ", @PhoneNumber_2=" + Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                     + (EmailAddress_1 == null ? "" : ", @EmailAddress_1=" + Utils.valNull(EmailAddress_1.ToString(), false))
                     + (ReligionFK_1 == null ? "" : ", @ReligionFK_1=" + Utils.valNull(ReligionFK_1.ToString(), true))
                     + (ReligionFK_2 == null ? "" : ", @ReligionFK_2=" + Utils.valNull(ReligionFK_2.ToString(), true));
        }
        #endif
        #endregion "Methods"
    }
}
