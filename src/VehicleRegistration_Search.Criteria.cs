/*
 * Carries the filters of the vehicle registration search as low/high pairs, each property backed
 * by its own private field, and builds the procedure call text that runs the search. Every _2 end
 * is validated against its _1 start, and numeric keys must be plain digits. Search starts with
 * SysDataSP and a fixed view action, adds the session user and session ID, then appends a named
 * argument only for each filter that is set. Model binding never fills SysDataSP, so only code can
 * change which procedure Search names.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleRegistration_Search
    {
        /// <summary>
        /// Backing fields for the range starts. Each public _1 property below only reads and writes
        /// its own field, with no conversion or checks beyond its attributes.
        /// </summary>
        private int? _EntryID_1;
        private int? _VehicleFK_1;
        private DateTime? _RegistrationDate_1;
        private DateTime? _ExpirationDate_1;
        private int? _RegisterCompanyFK_1;
        private int? _RegisteredByOwner_1;
        private decimal? _Amount_1;
        private int? _BillItemFK_1;
        private string _RegistrationNumber_1;
        private int? _BillDetailsFK_1;
        /// <summary>
        /// Start of the EntryID range. The digit-only pattern rejects a sign, so -3 fails
        /// validation while 0 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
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

        /// <summary>
        /// Start of the VehicleFK range, under the same digit-only rule as the other keys.
        /// </summary>
        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1
        {
            get
            {
                return _VehicleFK_1;
            }
            set
            {
                _VehicleFK_1 = value;
            }
        }

        /// <summary>
        /// Start of the RegistrationDate range, shown and edited as day, abbreviated month name and
        /// four-digit year. Search converts it with Utils.ToDateString before passing it on.
        /// </summary>
        [Display(Name = "RegistrationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RegistrationDate_1
        {
            get
            {
                return _RegistrationDate_1;
            }
            set
            {
                _RegistrationDate_1 = value;
            }
        }

        /// <summary>
        /// Start of the ExpirationDate range, formatted and converted the same way as
        /// RegistrationDate_1.
        /// </summary>
        [Display(Name = "ExpirationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpirationDate_1
        {
            get
            {
                return _ExpirationDate_1;
            }
            set
            {
                _ExpirationDate_1 = value;
            }
        }

        /// <summary>
        /// Start of the RegisterCompanyFK range, checked as digits only.
        /// </summary>
        [Display(Name = "RegisterCompanyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RegisterCompanyFK_1
        {
            get
            {
                return _RegisterCompanyFK_1;
            }
            set
            {
                _RegisterCompanyFK_1 = value;
            }
        }

        /// <summary>
        /// Start of the RegisteredByOwner range. It is held as an integer and must be plain digits,
        /// so 0 or 1 passes but a sign or letter does not.
        /// </summary>
        [Display(Name = "RegisteredByOwner")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RegisteredByOwner_1
        {
            get
            {
                return _RegisteredByOwner_1;
            }
            set
            {
                _RegisteredByOwner_1 = value;
            }
        }

        /// <summary>
        /// Start of the Amount range, displayed and edited with two decimals, so 250 appears as
        /// 250.00.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1
        {
            get
            {
                return _Amount_1;
            }
            set
            {
                _Amount_1 = value;
            }
        }

        /// <summary>
        /// Start of the BillItemFK range, checked as digits only.
        /// </summary>
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1
        {
            get
            {
                return _BillItemFK_1;
            }
            set
            {
                _BillItemFK_1 = value;
            }
        }

        /// <summary>
        /// Text filter limited to 50 characters. Search passes it to valNull with false, the flag
        /// these classes use for text, where numbers use true.
        /// </summary>
        [Display(Name = "RegistrationNumber")]
        [MaxLength(50)]
        public string RegistrationNumber_1
        {
            get
            {
                return _RegistrationNumber_1;
            }
            set
            {
                _RegistrationNumber_1 = value;
            }
        }

        /// <summary>
        /// Start of the BillDetailsFK range, checked as digits only.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1
        {
            get
            {
                return _BillDetailsFK_1;
            }
            set
            {
                _BillDetailsFK_1 = value;
            }
        }

        /// <summary>
        /// Backing fields for the range ends, paired by name with the _1 fields above.
        /// </summary>
        private int? _EntryID_2;
        private int? _VehicleFK_2;
        private DateTime? _RegistrationDate_2;
        private DateTime? _ExpirationDate_2;
        private int? _RegisterCompanyFK_2;
        private int? _RegisteredByOwner_2;
        private decimal? _Amount_2;
        private int? _BillItemFK_2;
        private string _RegistrationNumber_2;
        private int? _BillDetailsFK_2;
        /// <summary>
        /// End of the EntryID range. GenericCompare rejects it when it is below EntryID_1, so 10
        /// then 5 fails, while 5 then 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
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

        /// <summary>
        /// End of the VehicleFK range. It must be at least VehicleFK_1.
        /// </summary>
        [Display(Name = "VehicleFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_2
        {
            get
            {
                return _VehicleFK_2;
            }
            set
            {
                _VehicleFK_2 = value;
            }
        }

        /// <summary>
        /// End of the RegistrationDate range. A date before RegistrationDate_1 fails, while the
        /// same day passes.
        /// </summary>
        [Display(Name = "RegistrationDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RegistrationDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RegistrationDate_2
        {
            get
            {
                return _RegistrationDate_2;
            }
            set
            {
                _RegistrationDate_2 = value;
            }
        }

        /// <summary>
        /// End of the ExpirationDate range, compared with ExpirationDate_1 in the same way.
        /// </summary>
        [Display(Name = "ExpirationDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpirationDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpirationDate_2
        {
            get
            {
                return _ExpirationDate_2;
            }
            set
            {
                _ExpirationDate_2 = value;
            }
        }

        /// <summary>
        /// End of the RegisterCompanyFK range. It must be at least RegisterCompanyFK_1.
        /// </summary>
        [Display(Name = "RegisterCompanyFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RegisterCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RegisterCompanyFK_2
        {
            get
            {
                return _RegisterCompanyFK_2;
            }
            set
            {
                _RegisterCompanyFK_2 = value;
            }
        }

        /// <summary>
        /// End of the RegisteredByOwner range. With RegisteredByOwner_1 = 1, a value of 0 fails the
        /// comparison.
        /// </summary>
        [Display(Name = "RegisteredByOwner")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RegisteredByOwner_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RegisteredByOwner_2
        {
            get
            {
                return _RegisteredByOwner_2;
            }
            set
            {
                _RegisteredByOwner_2 = value;
            }
        }

        /// <summary>
        /// End of the Amount range, compared as a decimal. So 10.00 then 9.99 fails, but 10.00 then
        /// 10.00 passes.
        /// </summary>
        [Display(Name = "Amount")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2
        {
            get
            {
                return _Amount_2;
            }
            set
            {
                _Amount_2 = value;
            }
        }

        /// <summary>
        /// End of the BillItemFK range. It must be at least BillItemFK_1.
        /// </summary>
        [Display(Name = "BillItemFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_2
        {
            get
            {
                return _BillItemFK_2;
            }
            set
            {
                _BillItemFK_2 = value;
            }
        }

        [Display(Name = "RegistrationNumber")]
        [MaxLength(50)]
        public string RegistrationNumber_2
        {
            get
            {
                return _RegistrationNumber_2;
            }
            set
            {
                _RegistrationNumber_2 = value;
            }
        }

        /// <summary>
        /// End of the BillDetailsFK range. It must be at least BillDetailsFK_1.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2
        {
            get
            {
                return _BillDetailsFK_2;
            }
            set
            {
                _BillDetailsFK_2 = value;
            }
        }


        /// <summary>
        /// Default procedure name that Search puts at the start of the call text.
        /// </summary>
        private string _SP = "VehicleRegistration_SP";

        /// <summary>
        /// The class-level Bind attribute excludes this property from MVC model binding, so posted
        /// form data cannot set it. The private getter lets only Search read it.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SP;
            }
            set
            {
                _SP = value;
            }
        }

        public string Search()
        {
        // A null filter adds nothing, so with only EntryID_1 = 3 the text ends with ", @EntryID_1
        // = " plus valNull of "3". Dates go through ToDateString and amounts through the invariant
        // culture, so 12.5 is written with a dot whatever the server culture.
        return SysDataSP + " @Action='View' " +
        ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
        ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
        ((EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
        ((EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
        ((VehicleFK_1 == null) ? "" : ", @VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString(), true)) +
        ((VehicleFK_2 == null) ? "" : ", @VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString(), true)) +
        ((RegistrationDate_1 == null) ? "" : ", @RegistrationDate_1 = " + Utils.valNull(Utils.ToDateString(RegistrationDate_1))) +
        ((RegistrationDate_2 == null) ? "" : ", @RegistrationDate_2 = " + Utils.valNull(Utils.ToDateString(RegistrationDate_2))) +
        ((ExpirationDate_1 == null) ? "" : ", @ExpirationDate_1 = " + Utils.valNull(Utils.ToDateString(ExpirationDate_1))) +
        ((ExpirationDate_2 == null) ? "" : ", @ExpirationDate_2 = " + Utils.valNull(Utils.ToDateString(ExpirationDate_2))) +
        ((RegisterCompanyFK_1 == null) ? "" : ", @RegisterCompanyFK_1 = " + Utils.valNull(RegisterCompanyFK_1.ToString(), true)) +
        ((RegisterCompanyFK_2 == null) ? "" : ", @RegisterCompanyFK_2 = " + Utils.valNull(RegisterCompanyFK_2.ToString(), true)) +
        ((RegisteredByOwner_1 == null) ? "" : ", @RegisteredByOwner_1 = " + Utils.valNull(RegisteredByOwner_1.ToString(), true)) +
        ((RegisteredByOwner_2 == null) ? "" : ", @RegisteredByOwner_2 = " + Utils.valNull(RegisteredByOwner_2.ToString(), true)) +
        ((Amount_1 == null) ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        ((Amount_2 == null) ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        ((BillItemFK_1 == null) ? "" : ", @BillItemFK_1 = " + Utils.valNull(BillItemFK_1.ToString(), true)) +
        ((BillItemFK_2 == null) ? "" : ", @BillItemFK_2 = " + Utils.valNull(BillItemFK_2.ToString(), true)) +
        ((RegistrationNumber_1 == null) ? "" : ", @RegistrationNumber_1 = " + Utils.valNull(RegistrationNumber_1, false)) +
        ((BillDetailsFK_1 == null) ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
        ((BillDetailsFK_2 == null) ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
    }
}
