using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using A;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class NoncorporatePassport_Search
    {
        #region SearchFields

        private int? _EntryID1;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID1; }
            set { _EntryID1 = value; }
        }

        private int? _NoncorporateFK1;

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1
        {
            get { return _NoncorporateFK1; }
            set { _NoncorporateFK1 = value; }
        }

        private int? _AddressCountryFK1;

        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressCountryFK_1
        {
            get { return _AddressCountryFK1; }
            set { _AddressCountryFK1 = value; }
        }

        private string _PassportNumber1;

        [Display(Name = "PassportNumber")]
        [MaxLength(50)]
        public string PassportNumber_1
        {
            get { return _PassportNumber1; }
            set { _PassportNumber1 = value; }
        }

        private DateTime? _DateIssued1;

        [Display(Name = "DateIssued")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateIssued_1
        {
            get { return _DateIssued1; }
            set { _DateIssued1 = value; }
        }

        private DateTime? _ExpiryDate1;

        [Display(Name = "ExpiryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ExpiryDate_1
        {
            get { return _ExpiryDate1; }
            set { _ExpiryDate1 = value; }
        }

        private DateTime? _DateCancelled1;

        [Display(Name = "DateCancelled")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCancelled_1
        {
            get { return _DateCancelled1; }
            set { _DateCancelled1 = value; }
        }

        private DateTime? _DateVerified1;

        [Display(Name = "DateVerified")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateVerified_1
        {
            get { return _DateVerified1; }
            set { _DateVerified1 = value; }
        }

        private int? _VerifiedBy1;

        [Display(Name = "VerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifiedBy_1
        {
            get { return _VerifiedBy1; }
            set { _VerifiedBy1 = value; }
        }

        private string _Notes1;

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1
        {
            get { return _Notes1; }
            set { _Notes1 = value; }
        }

        private int? _EntryID2;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }

        private int? _NoncorporateFK2;

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2
        {
            get { return _NoncorporateFK2; }
            set { _NoncorporateFK2 = value; }
        }

        private int? _AddressCountryFK2;

        [Display(Name = "AddressCountryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressCountryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressCountryFK_2
        {
            get { return _AddressCountryFK2; }
            set { _AddressCountryFK2 = value; }
        }

        private string _PassportNumber2;

        [Display(Name = "PassportNumber")]
        [MaxLength(50)]
        public string PassportNumber_2
        {
            get { return _PassportNumber2; }
            set { _PassportNumber2 = value; }
        }

        private DateTime? _DateIssued2;

        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateIssued_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateIssued_2
        {
            get { return _DateIssued2; }
            set { _DateIssued2 = value; }
        }

        private DateTime? _ExpiryDate2;

        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpiryDate_2
        {
            get { return _ExpiryDate2; }
            set { _ExpiryDate2 = value; }
        }

        private DateTime? _DateCancelled2;

        [Display(Name = "DateCancelled")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCancelled_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCancelled_2
        {
            get { return _DateCancelled2; }
            set { _DateCancelled2 = value; }
        }

        private DateTime? _DateVerified2;

        [Display(Name = "DateVerified")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateVerified_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateVerified_2
        {
            get { return _DateVerified2; }
            set { _DateVerified2 = value; }
        }

        private int? _VerifiedBy2;

        [Display(Name = "VerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VerifiedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VerifiedBy_2
        {
            get { return _VerifiedBy2; }
            set { _VerifiedBy2 = value; }
        }

        private string _Notes2;

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2
        {
            get { return _Notes2; }
            set { _Notes2 = value; }
        }

        #endregion SearchFields

        private string _SysDataSP = OTWB.B(924501);
        #if REPEAT // built in NoncorporatePassport_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") + (NoncorporateFK_1.HasValue ? OTWB.B(219484) + Utils.valNull(NoncorporateFK_1.ToString(), true) : "") + (NoncorporateFK_2.HasValue ? OTWB.B(219529) + Utils.valNull(NoncorporateFK_2.ToString(), true) : "") + (AddressCountryFK_1.HasValue ? OTWB.B(238559) + Utils.valNull(AddressCountryFK_1.ToString(), true) : "") + (AddressCountryFK_2.HasValue ? OTWB.B(238608) + Utils.valNull(AddressCountryFK_2.ToString(), true) : "") + (PassportNumber_1 != null ? OTWB.B(924554) + Utils.valNull(PassportNumber_1, false) : "") + (DateIssued_1.HasValue ? OTWB.B(513560) + Utils.valNull(Utils.ToDateString(DateIssued_1)) : "") + (DateIssued_2.HasValue ? OTWB.B(513597) + Utils.valNull(Utils.ToDateString(DateIssued_2)) : "") + (ExpiryDate_1.HasValue ? OTWB.B(343441) + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "") + (ExpiryDate_2.HasValue ? OTWB.B(343478) + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "") + (DateCancelled_1.HasValue ? OTWB.B(265036) + Utils.valNull(Utils.ToDateString(DateCancelled_1)) : "") + (DateCancelled_2.HasValue ? OTWB.B(265079) + Utils.valNull(Utils.ToDateString(DateCancelled_2)) : "") + (DateVerified_1.HasValue ? OTWB.B(713485) + Utils.valNull(Utils.ToDateString(DateVerified_1)) : "") + (DateVerified_2.HasValue ? OTWB.B(713526) + Utils.valNull(Utils.ToDateString(DateVerified_2)) : "") + (VerifiedBy_1.HasValue ? OTWB.B(348369) + Utils.valNull(VerifiedBy_1.ToString(), true) : "") + (VerifiedBy_2.HasValue ? OTWB.B(348406) + Utils.valNull(VerifiedBy_2.ToString(), true) : "") + (Notes_1 != null ? OTWB.B(17503) + Utils.valNull(Notes_1, false) : "");

        }
        #endif
    }
}
