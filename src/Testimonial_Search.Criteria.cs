/*
 * Collects testimonial filter values in paired _1 and _2 slots and turns them into the text of a
 * SQL EXEC call. MVC model binding fills the public properties, except SysDataSP, which the Bind
 * attribute excludes. The validation attributes check text lengths and the EntryID range. Each
 * property reads and writes its own private backing field, and Search reads those fields directly,
 * so setting either the property or the field gives the same result. Search starts from the
 * procedure held in SysDataSP and the current session's user and session values.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Testimonial_Search
    {
        #region Search
        /// <summary>
        /// Backing fields for the lower (_1) slots; a null field means Search leaves that filter
        /// out of the statement.
        /// </summary>
        private int? _EntryID_1;
        private string _FullName_1;
        private string _CompanyName_1;
        private string _CorporateTitle_1;
        private string _CommentsHeader_1;
        private string _CommentsBody_1;
        private string _EmailAddress_1;
        private string _ipAddress_1;
        /// <summary>
        /// Backing fields for the upper (_2) slots; of these, Search reads only _EntryID_2.
        /// </summary>
        private int? _EntryID_2;
        private string _FullName_2;
        private string _CompanyName_2;
        private string _CorporateTitle_2;
        private string _CommentsHeader_2;
        private string _CommentsBody_2;
        private string _EmailAddress_2;
        private string _ipAddress_2;
        #endregion Search


        public Testimonial_Search() 
        {

        }



        #region Model
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        [Display(Name = "FullName")]
        [MaxLength(150)]
        public string FullName_1 { get { return _FullName_1; } set { _FullName_1 = value; } }
        [Display(Name = "CompanyName")]
        [MaxLength(250)]
        public string CompanyName_1 { get { return _CompanyName_1; } set { _CompanyName_1 = value; } }
        [Display(Name = "CorporateTitle")]
        [MaxLength(150)]
        public string CorporateTitle_1 { get { return _CorporateTitle_1; } set { _CorporateTitle_1 = value; } }
        [Display(Name = "CommentsHeader")]
        [MaxLength(150)]
        public string CommentsHeader_1 { get { return _CommentsHeader_1; } set { _CommentsHeader_1 = value; } }
        [Display(Name = "CommentsBody")]
        [MaxLength(500)]
        public string CommentsBody_1 { get { return _CommentsBody_1; } set { _CommentsBody_1 = value; } }
        [Display(Name = "EmailAddress")]
        [MaxLength(150)]
        public string EmailAddress_1 { get { return _EmailAddress_1; } set { _EmailAddress_1 = value; } }
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public string ipAddress_1 { get { return _ipAddress_1; } set { _ipAddress_1 = value; } }
        /// <summary>
        /// GenericCompare is set with GreaterThanOrEqual against EntryID_1, so a range of 10 to 5
        /// fails validation, while 5 to 10 or 5 to 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        [Display(Name = "FullName")]
        [MaxLength(150)]
        public string FullName_2 { get { return _FullName_2; } set { _FullName_2 = value; } }
        [Display(Name = "CompanyName")]
        [MaxLength(250)]
        public string CompanyName_2 { get { return _CompanyName_2; } set { _CompanyName_2 = value; } }
        [Display(Name = "CorporateTitle")]
        [MaxLength(150)]
        public string CorporateTitle_2 { get { return _CorporateTitle_2; } set { _CorporateTitle_2 = value; } }
        [Display(Name = "CommentsHeader")]
        [MaxLength(150)]
        public string CommentsHeader_2 { get { return _CommentsHeader_2; } set { _CommentsHeader_2 = value; } }
        [Display(Name = "CommentsBody")]
        [MaxLength(500)]
        public string CommentsBody_2 { get { return _CommentsBody_2; } set { _CommentsBody_2 = value; } }
        [Display(Name = "EmailAddress")]
        [MaxLength(150)]
        public string EmailAddress_2 { get { return _EmailAddress_2; } set { _EmailAddress_2 = value; } }
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public string ipAddress_2 { get { return _ipAddress_2; } set { _ipAddress_2 = value; } }
        #endregion Model


        #region SysData
        /// <summary>
        /// Default procedure name, already schema-qualified and bracketed; Search inserts it after
        /// EXEC unchanged, so any replacement value must also be a complete name.
        /// </summary>
        private string SysDataSP_ = "[dbo].[tbTestimonial_SP_WHERE]";
        /// <summary>
        /// The setter is public so calling code can swap the procedure, while the private getter
        /// leaves Search as its only reader.
        /// </summary>
        public string SysDataSP
        {
            private get { return SysDataSP_; }
            set { SysDataSP_ = value; }
        }
        public string Search()
        {
            // Parameters are passed by name, so their order need not match the procedure's
            // declaration. Each check is against null, not empty: a FullName_1 of "" still adds
            // ,@FullName_1= followed by valNull's rendering of the empty string. Numeric values
            // pass true as valNull's second argument, and text values pass false. For example,
            // EntryID_1 = 5 with everything else null gives the EXEC, then the @UserEntryID and
            // @SessionID pairs, then only ,@EntryID_1=.
            return "EXEC " + SysDataSP
              + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
              + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
              + (_EntryID_1 == null ? "" : (",@EntryID_1=" + Utils.valNull(_EntryID_1.ToString(), true)))
              + (_EntryID_2 == null ? "" : (",@EntryID_2=" + Utils.valNull(_EntryID_2.ToString(), true)))
              + (_FullName_1 == null ? "" : (",@FullName_1=" + Utils.valNull(_FullName_1, false)))
              + (_CompanyName_1 == null ? "" : (",@CompanyName_1=" + Utils.valNull(_CompanyName_1, false)))
              + (_CorporateTitle_1 == null ? "" : (",@CorporateTitle_1=" + Utils.valNull(_CorporateTitle_1, false)))
              + (_CommentsHeader_1 == null ? "" : (",@CommentsHeader_1=" + Utils.valNull(_CommentsHeader_1, false)))
              + (_CommentsBody_1 == null ? "" : (",@CommentsBody_1=" + Utils.valNull(_CommentsBody_1, false)))
              + (_EmailAddress_1 == null ? "" : (",@EmailAddress_1=" + Utils.valNull(_EmailAddress_1, false)))
              + (_ipAddress_1 == null ? "" : (",@ipAddress_1=" + Utils.valNull(_ipAddress_1, false)))
              ;
        }
        #endregion SysData

    }
}
