/*
 * Holds the ward search filters posted from a form and turns them into one SQL command text that
 * calls a stored procedure. The `_1`/`_2` pairs hold the start and end of a range for each column.
 * Validation attributes check the posted values before `Search` runs. `Search` then writes the
 * bracketed procedure name, the session user and session id, and a named argument for each listed
 * filter that has a value.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips `SysDataSP`, so a posted form field can never choose which procedure
    /// is called.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HospitalWards_Search
    {
        /// <summary>
        /// Default procedure name, used until the setter replaces it.
        /// </summary>
        private string _sysDataSP = "spHospitalWards";
    
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SectionFK")]
        public int? SectionFK_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "WardName")]
        public string WardName_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BedCapacity")]
        public int? BedCapacity_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "NightRatePerBed")]
        public decimal? NightRatePerBed_1 { get; set; }
        [Display(Name = "HasTV")]
        public bool? HasTV_1 { get; set; }
        [Display(Name = "HasCable")]
        public bool? HasCable_1 { get; set; }
        [Display(Name = "HasWifi")]
        public bool? HasWifi_1 { get; set; }
        [Display(Name = "HasAc")]
        public bool? HasAc_1 { get; set; }
        [Display(Name = "IsEnsuite")]
        public bool? IsEnsuite_1 { get; set; }
        [Display(Name = "HasFridge")]
        public bool? HasFridge_1 { get; set; }
        [Display(Name = "HasMicrowave")]
        public bool? HasMicrowave_1 { get; set; }

        /// <summary>
        /// `GenericCompare` is given the start property's name and the `GreaterThanOrEqual`
        /// operator, so it ties each end value to its matching start field.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName= "SectionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SectionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SectionFK_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "WardName")]
        public string WardName_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "BedCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BedCapacity")]
        public int? BedCapacity_2 { get; set; }
        [GenericCompare(CompareToPropertyName= "NightRatePerBed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "NightRatePerBed")]
        public decimal? NightRatePerBed_2 { get; set; }
        [Display(Name = "HasTV")]
        public bool? HasTV_2 { get; set; }
        [Display(Name = "HasCable")]
        public bool? HasCable_2 { get; set; }
        [Display(Name = "HasWifi")]
        public bool? HasWifi_2 { get; set; }
        [Display(Name = "HasAc")]
        public bool? HasAc_2 { get; set; }
        [Display(Name = "IsEnsuite")]
        public bool? IsEnsuite_2 { get; set; }
        [Display(Name = "HasFridge")]
        public bool? HasFridge_2 { get; set; }
        [Display(Name = "HasMicrowave")]
        public bool? HasMicrowave_2 { get; set; }
    
        /// <summary>
        /// The private getter means the procedure name can be set from outside the class but read
        /// only inside it, by `Search`.
        /// </summary>
        public string SysDataSP
        { 
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Returns text only and runs nothing; the caller must execute it. A filter left null adds
        /// no argument at all, rather than an explicit null.
        /// </summary>
        public string Search()
        {
            StringBuilder Stret = new StringBuilder();
            // Doubles any `]` so the name stays inside one bracketed identifier, e.g. `sp]x`
            // becomes `[sp]]x]`. A null name gives `[]`.
            Stret.Append("[" + (SysDataSP ?? "").Replace("]", "]]") + "]");
            // If no user id is stored in the session, the default text `null` is written here.
            Stret.Append(" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null"));
            // The session id goes through `SingleQuotesExceptNull`, so the default `null` is
            // passed through that helper like any stored value.
            Stret.Append(",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")));
            // Each argument begins with a comma, so the order of these appends only changes the
            // order of the named arguments in the text.
            Stret.Append((EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)));
            Stret.Append((EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)));
            Stret.Append((SectionFK_1 == null ? "" : ",@SectionFK_1=" + MyCode.Utils.valNull(SectionFK_1.ToString(), true)));
            Stret.Append((SectionFK_2 == null ? "" : ",@SectionFK_2=" + MyCode.Utils.valNull(SectionFK_2.ToString(), true)));
            // This is the only call that passes `false` to `valNull`; every numeric and boolean
            // value passes `true`.
            Stret.Append((WardName_1 == null ? "" : ",@WardName_1=" + MyCode.Utils.valNull(WardName_1, false)));
            Stret.Append((BedCapacity_1 == null ? "" : ",@BedCapacity_1=" + MyCode.Utils.valNull(BedCapacity_1.ToString(), true)));
            Stret.Append((BedCapacity_2 == null ? "" : ",@BedCapacity_2=" + MyCode.Utils.valNull(BedCapacity_2.ToString(), true)));
            // Invariant culture always writes a `.` decimal separator, whatever the server's
            // culture is. For example, 12.50m becomes `12.50` and never `12,50`.
            Stret.Append((NightRatePerBed_1 == null ? "" : ",@NightRatePerBed_1=" + MyCode.Utils.valNull(NightRatePerBed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)));
            Stret.Append((NightRatePerBed_2 == null ? "" : ",@NightRatePerBed_2=" + MyCode.Utils.valNull(NightRatePerBed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)));
            // `ToString` on a `bool?` that has a value gives `True` or `False`.
            Stret.Append((HasTV_1 == null ? "" : ",@HasTV_1=" + MyCode.Utils.valNull(HasTV_1.ToString(), true)));
            Stret.Append((HasCable_1 == null ? "" : ",@HasCable_1=" + MyCode.Utils.valNull(HasCable_1.ToString(), true)));
            Stret.Append((HasWifi_1 == null ? "" : ",@HasWifi_1=" + MyCode.Utils.valNull(HasWifi_1.ToString(), true)));
            Stret.Append((HasAc_1 == null ? "" : ",@HasAc_1=" + MyCode.Utils.valNull(HasAc_1.ToString(), true)));
            Stret.Append((IsEnsuite_1 == null ? "" : ",@IsEnsuite_1=" + MyCode.Utils.valNull(IsEnsuite_1.ToString(), true)));
            Stret.Append((HasFridge_1 == null ? "" : ",@HasFridge_1=" + MyCode.Utils.valNull(HasFridge_1.ToString(), true)));
            Stret.Append((HasMicrowave_1 == null ? "" : ",@HasMicrowave_1=" + MyCode.Utils.valNull(HasMicrowave_1.ToString(), true)));
            // Example: with only `BedCapacity_1 = 4` set, the text is the bracketed name, then the
            // user and session arguments, then `,@BedCapacity_1=`, followed by whatever `valNull`
            // returns for `4`.
            return Stret.ToString();
        }
    }
}
