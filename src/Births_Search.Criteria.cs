/*
 * Holds birth search criteria as a start and an end value per field, and turns the filled ones
 * into a stored-procedure call. Model binding fills the _1 and _2 properties from a form. The
 * validation attributes check for digits-only input, text length, and an end that is not below its
 * start. Search then joins the set values, the session user id and the session id into one exec
 * statement. The procedure name comes from SysDataSP, which must be assigned before Search if the
 * default is not wanted.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    using System;
        
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public  partial class Births_Search
    {
        /// <summary>
        /// The parameterless constructor lets model binding create the object before it sets the
        /// properties.
        /// </summary>
        public Births_Search() { }


        /// <summary>
        /// Each _1 property is the lower bound of a range. The pattern ^\d+$ accepts only digit
        /// strings, so a negative entry such as -3 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "Hospital")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Hospital_1 { get; set; }
        [Display(Name = "Baby")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Baby_1 { get; set; }
        [Display(Name = "MethodOfBirthFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> MethodOfBirthFK_1 { get; set; }
        [Display(Name = "PrimaryDoctor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PrimaryDoctor_1 { get; set; }
        /// <summary>
        /// Notes_1 is free text capped at 800 characters. Unlike the numeric criteria, it goes to
        /// valNull as the string itself with the extra false argument.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillDetailsFK_1 { get; set; }
        [Display(Name = "Applicant")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Applicant_1 { get; set; }
    
        /// <summary>
        /// Each _2 property is the upper bound, paired by name with its _1 property. GenericCompare
        /// with GreaterThanOrEqual rejects EntryID_1 = 10 with EntryID_2 = 4, while equal bounds
        /// such as 7 and 7 pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "Hospital")]
        [GenericCompare(CompareToPropertyName = "Hospital_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Hospital_2 { get; set; }
        [Display(Name = "Baby")]
        [GenericCompare(CompareToPropertyName = "Baby_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Baby_2 { get; set; }
        [Display(Name = "MethodOfBirthFK")]
        [GenericCompare(CompareToPropertyName = "MethodOfBirthFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> MethodOfBirthFK_2 { get; set; }
        [Display(Name = "PrimaryDoctor")]
        [GenericCompare(CompareToPropertyName = "PrimaryDoctor_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PrimaryDoctor_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillDetailsFK_2 { get; set; }
        [Display(Name = "Applicant")]
        [GenericCompare(CompareToPropertyName = "Applicant_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Applicant_2 { get; set; }

    
        /// <summary>
        /// This is the backing field for the procedure name. The Bind Exclude on the class keeps
        /// model binding from filling SysDataSP from request data, so only code can change it.
        /// </summary>
        private string _SysDataSP = "##SP##";
        public string SysDataSP
        {
            // The getter is private, so only code inside this class, such as Search, can read the
            // name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
    
        /// <summary>
        /// Builds the exec text but does not run it. Each criterion is appended only when it is
        /// non-null, so an unset field is left out and the procedure's own default for that
        /// parameter applies.
        /// </summary>
        public String Search()
        {
            // Every argument is passed by name, so the order of the appends does not matter to SQL
            // Server. Example: with only Hospital_1 = 2 and Hospital_2 = 9 set, the text is " exec
            // <SysDataSP> @queryType=6,@UserEntryID=…,@SessionID=…,@Hospital_1=…,@Hospital_2=…".
            // Each value is what Utils.valNull returns for "2" and "9", and the session id goes
            // through SingleQuotesExceptNull.
            return ""
                       + " exec " + SysDataSP + " @queryType=6"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ((EntryID_1 != null) ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString()) : "")
                       + (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString()) : "")
                       + (Hospital_1 != null ? ",@Hospital_1=" + Utils.valNull(Hospital_1.ToString()) : "")
                       + (Hospital_2 != null ? ",@Hospital_2=" + Utils.valNull(Hospital_2.ToString()) : "")
                       + (Baby_1 != null ? ",@Baby_1=" + Utils.valNull(Baby_1.ToString()) : "")
                       + (Baby_2 != null ? ",@Baby_2=" + Utils.valNull(Baby_2.ToString()) : "")
                       + (MethodOfBirthFK_1 != null ? ",@MethodOfBirthFK_1=" + Utils.valNull(MethodOfBirthFK_1.ToString()) : "")
                       + (MethodOfBirthFK_2 != null ? ",@MethodOfBirthFK_2=" + Utils.valNull(MethodOfBirthFK_2.ToString()) : "")
                       + (PrimaryDoctor_1 != null ? ",@PrimaryDoctor_1=" + Utils.valNull(PrimaryDoctor_1.ToString()) : "")
                       + (PrimaryDoctor_2 != null ? ",@PrimaryDoctor_2=" + Utils.valNull(PrimaryDoctor_2.ToString()) : "")
                       + (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "")
                       + (BillDetailsFK_1 != null ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString()) : "")
                       + (BillDetailsFK_2 != null ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString()) : "")
                       + (Applicant_1 != null ? ",@Applicant_1=" + Utils.valNull(Applicant_1.ToString()) : "")
                       + (Applicant_2 != null ? ",@Applicant_2=" + Utils.valNull(Applicant_2.ToString()) : "");
        }
    }
}
