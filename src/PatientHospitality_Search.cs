/*
 * Holds patient hospitality search criteria as pairs of nullable bounds and turns them into the
 * text of one T-SQL Exec call. MVC model binding fills the properties, and the attributes validate
 * them: digits only for the numeric fields, and each end bound must be at least its start bound.
 * Search reads the user and session values through Utils.GetSessionValue, so it needs a live
 * request session. It returns the command text for a caller to run and runs nothing itself.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace  ErpWeb.Services.Models
{
    /// <summary>
    /// The default model binder skips SysDataSP, so a posted form never sets the procedure name;
    /// only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientHospitality_Search 
    {
        /// <summary>
        /// Every bound starts as null, and a null bound adds no parameter to the command, so a
        /// fresh instance searches without filters.
        /// </summary>
        public PatientHospitality_Search()
        {

        }

        private Int32? _EntryID;
        /// <summary>
        /// The start bound and the end bound share the same display name, so validation messages
        /// name the same field for both.
        /// </summary>
        [Display(Name = "EntryID")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
        public Int32? EntryID_1
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
            }
        }

        private Int32? _PatientFK;
        [Display(Name = "PatientFK")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
        public Int32? PatientFK_1
        {
            get { return _PatientFK; }
            set
            {
                _PatientFK = value;
            }
        }

        private Int32? _HospitalityTypeFK;
        [Display(Name = "HospitalityTypeFK")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
        public Int32? HospitalityTypeFK_1
        {
            get { return _HospitalityTypeFK; }
            set
            {
                _HospitalityTypeFK = value;
            }
        }

        /// <summary>
        /// The display format shows a two-digit day, a three-letter month and a four-digit year, in
        /// both display and edit mode.
        /// </summary>
        private DateTime? _DateStarted;
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       
        public DateTime? DateStarted_1
        {
            get { return _DateStarted; }
            set
            {
                _DateStarted = value;
            }
        }

        private DateTime? _DateStopped;
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       
        public DateTime? DateStopped_1
        {
            get { return _DateStopped; }
            set
            {
                _DateStopped = value;
            }
        }

        private Int32? _BillingServiceItemFK;
        [Display(Name = "BillingServiceItemFK")]
                [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
        public Int32? BillingServiceItemFK_1
        {
            get { return _BillingServiceItemFK; }
            set
            {
                _BillingServiceItemFK = value;
            }
        }



        private Int32? _EntryID2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]

        public Int32? EntryID_2
        {
            get { return _EntryID2; }
            set
            {
                _EntryID2 = value;
            }
        }

        private Int32? _PatientFK2;
        [Display(Name = "PatientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PatientFK_1", ErrorMessage = "End value must be greater than or equal to start value")]

        public Int32? PatientFK_2
        {
            get { return _PatientFK2; }
            set
            {
                _PatientFK2 = value;
            }
        }

        private Int32? _HospitalityTypeFK2;
        [Display(Name = "HospitalityTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "HospitalityTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]

        public Int32? HospitalityTypeFK_2
        {
            get { return _HospitalityTypeFK2; }
            set
            {
                _HospitalityTypeFK2 = value;
            }
        }

        /// <summary>
        /// The end date is compared against DateStarted_1 in the same way as the numeric end
        /// bounds.
        /// </summary>
        private DateTime? _DateStarted2;
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]

        public DateTime? DateStarted_2
        {
            get { return _DateStarted2; }
            set
            {
                _DateStarted2 = value;
            }
        }

        private DateTime? _DateStopped2;
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]

        public DateTime? DateStopped_2
        {
            get { return _DateStopped2; }
            set
            {
                _DateStopped2 = value;
            }
        }

        private Int32? _BillingServiceItemFK2;
        [Display(Name = "BillingServiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillingServiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]

        public Int32? BillingServiceItemFK_2
        {
            get { return _BillingServiceItemFK2; }
            set
            {
                _BillingServiceItemFK2 = value;
            }
        }

        /// <summary>
        /// This default procedure name is used unless code assigns another one before Search runs.
        /// </summary>
        private string _SysDataSP = "dbo.spXPatientHospitality";
        public string SysDataSP
        {
            // The getter is private, so only Search can read the name; other code can only write
            // it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value;}
        }
	
	
	
	
	/// <summary>
	/// Brackets each dot-separated part of the name. Each part is trimmed of spaces and of any
	/// leading '[' and trailing ']' characters, and inner ']' is doubled. So
	/// "dbo.spXPatientHospitality" becomes "[dbo].[spXPatientHospitality]", " [dbo] " becomes
	/// "[dbo]", and "a]b" becomes "[a]]b]". A null name yields "[]".
	/// </summary>
	private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a '...' literal: O'Neil becomes
        /// O''Neil. A null string result becomes empty.
        /// </summary>
        private static string QuoteLiteral(object value)
        {
            string s = Convert.ToString(value);
            return s == null ? "" : s.Replace("'", "''");
        }

	public string Search()
        {
            // 'Sel' is passed by position, so it must stay ahead of every named @ parameter; T-SQL
            // rejects a positional argument after a named one. The user and session values are
            // always sent and are quoted through QuoteLiteral, while the bound values are inserted
            // as valNull returns them.
            String SQL = "Exec " + QuoteProcedureName(SysDataSP) + @" 'Sel'
            , @UserFK='" + QuoteLiteral(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + @"'
            , @SessionFK='" + QuoteLiteral(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"'
            " + (EntryID_1 == null ? "" : @" , @EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "")
            + (EntryID_2 == null ? "" : @" , @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "")
            + (PatientFK_1 == null ? "" : @" , @PatientFK=" + ErpWeb.Services.MyCode.Utils.valNull(PatientFK_1.ToString(), true) + "")
            + (PatientFK_2 == null ? "" : @" , @PatientFK1=" + ErpWeb.Services.MyCode.Utils.valNull(PatientFK_2.ToString(), true) + "")
            + (HospitalityTypeFK_1 == null ? "" : @" , @HospitalityTypeFK=" + ErpWeb.Services.MyCode.Utils.valNull(HospitalityTypeFK_1.ToString(), true) + "")
            + (HospitalityTypeFK_2 == null ? "" : @" , @HospitalityTypeFK1=" + ErpWeb.Services.MyCode.Utils.valNull(HospitalityTypeFK_2.ToString(), true) + "")
            + (DateStarted_1 == null ? "" : @" , @DateStarted=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) + "")
            + (DateStarted_2 == null ? "" : @" , @DateStarted1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) + "")
            + (DateStopped_1 == null ? "" : @" , @DateStopped=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) + "")
            + (DateStopped_2 == null ? "" : @" , @DateStopped1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) + "")
            + (BillingServiceItemFK_1 == null ? "" : @" , @BillingServiceItemFK=" + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceItemFK_1.ToString(), true) + "")
            + (BillingServiceItemFK_2 == null ? "" : @" , @BillingServiceItemFK1=" + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceItemFK_2.ToString(), true) + "")
            ;
            // Returns only the text of the command; the caller decides how and where to execute
            // it.
            return SQL;
        }
    }
}
