/*
 * Holds the optional filter values of a merchant search form and turns them into the text of one
 * stored procedure call. Each searchable column has a lower-bound property ending in _1 and an
 * upper-bound property ending in _2, and data annotations check them during MVC model binding. The
 * Bind exclusion on the class keeps the default binder from filling SysDataSP, so the procedure
 * name comes only from its initializer or from code. After binding, Search reads two session
 * values and appends every filter that is set as a named argument. It returns the exec text;
 * nothing in this class runs it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexCppMerchant_Search
    {
        
    
        /// <summary>
        /// Every backing field is hidden from debugger variable windows, so only the public
        /// property shows while debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID;
        /// <summary>
        /// RegularExpressionAttribute tests the value's string form, so a negative number such as
        /// -3 fails this check. A null value passes, which leaves the filter off.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1 { 
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsSynenexCppApiFK;
        [Display(Name="WsSynenexCppApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsSynenexCppApiFK_1 { 
            get { return _WsSynenexCppApiFK; }
            set { _WsSynenexCppApiFK = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MerchantName;
        /// <summary>
        /// MaxLength limits the filter text to 250 characters. A longer entry fails validation
        /// before Search is called.
        /// </summary>
        [Display(Name="MerchantName")]
        [MaxLength(250)]
        public string MerchantName_1 { 
            get { return _MerchantName; }
            set { _MerchantName = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BatchId;
        [Display(Name="BatchId")]
        [MaxLength(50)]
        public string BatchId_1 { 
            get { return _BatchId; }
            set { _BatchId = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MerchantID;
        [Display(Name="MerchantID")]
        [MaxLength(50)]
        public string MerchantID_1 { 
            get { return _MerchantID; }
            set { _MerchantID = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MerchantPassword;
        [Display(Name="MerchantPassword")]
        [MaxLength(50)]
        public string MerchantPassword_1 { 
            get { return _MerchantPassword; }
            set { _MerchantPassword = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SenderFK;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="SenderFK")]
        public int? SenderFK_1 { 
            get { return _SenderFK; }
            set { _SenderFK = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GwayName;
        [Display(Name="GwayName")]
        [MaxLength(50)]
        public string GwayName_1 { 
            get { return _GwayName; }
            set { _GwayName = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsGwayFirst;
        /// <summary>
        /// This flag has no numeric pattern check because any bound value is either true, false or
        /// null.
        /// </summary>
        [Display(Name="IsGwayFirst")]
        public bool? IsGwayFirst_1 { 
            get { return _IsGwayFirst; }
            set { _IsGwayFirst = value; }
        }
        /// <summary>
        /// This auto-property has no hidden backing field but is read in Search the same way as the
        /// others.
        /// </summary>
        [Display(Name="IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 {get;set;}
        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the date in the dd-MMM-yyyy form as well,
        /// so a value such as 05-Mar-2021 round-trips through the form in one shape.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="DateConfirmed")]
        public DateTime? DateConfirmed_1 {get;set;}
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK;
        [Display(Name="CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { 
            get { return _CustomerMandateFK; }
            set { _CustomerMandateFK = value; }
        }
        
        /// <summary>
        /// The _2 properties are the upper bounds of the ranges whose lower bounds are the matching
        /// _1 properties. They share the same Display name, so both bounds show one label.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        /// <summary>
        /// GenericCompare is declared against EntryID_1 with GreaterThanOrEqual. For example, start
        /// 10 with end 5 is meant to raise the end-before-start message, while 10 and 10 is
        /// allowed.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="EntryID_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="EntryID")]
        public int? EntryID_2 { 
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsSynenexCppApiFK_2;
        [Display(Name="WsSynenexCppApiFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="WsSynenexCppApiFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsSynenexCppApiFK_2 { 
            get { return _WsSynenexCppApiFK_2; }
            set { _WsSynenexCppApiFK_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MerchantName_2;
        [Display(Name="MerchantName")]
        [MaxLength(250)]
        public string MerchantName_2 { 
            get { return _MerchantName_2; }
            set { _MerchantName_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BatchId_2;
        [Display(Name="BatchId")]
        [MaxLength(50)]
        public string BatchId_2 { 
            get { return _BatchId_2; }
            set { _BatchId_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MerchantID_2;
        [Display(Name="MerchantID")]
        [MaxLength(50)]
        public string MerchantID_2 { 
            get { return _MerchantID_2; }
            set { _MerchantID_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MerchantPassword_2;
        [Display(Name="MerchantPassword")]
        [MaxLength(50)]
        public string MerchantPassword_2 { 
            get { return _MerchantPassword_2; }
            set { _MerchantPassword_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SenderFK_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="SenderFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="SenderFK")]
        public int? SenderFK_2 { 
            get { return _SenderFK_2; }
            set { _SenderFK_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GwayName_2;
        [Display(Name="GwayName")]
        [MaxLength(50)]
        public string GwayName_2 { 
            get { return _GwayName_2; }
            set { _GwayName_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsGwayFirst_2;
        [Display(Name="IsGwayFirst")]
        public bool? IsGwayFirst_2 { 
            get { return _IsGwayFirst_2; }
            set { _IsGwayFirst_2 = value; }
        }
        [Display(Name="IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="IcePaymentFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 {get;set;}
        /// <summary>
        /// The date range uses the same comparison, so the end date is checked against
        /// DateConfirmed_1 rather than against a fixed date.
        /// </summary>
        [GenericCompare(CompareToPropertyName ="DateConfirmed_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name="DateConfirmed")]
        public DateTime? DateConfirmed_2 {get;set;}
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK_2;
        [Display(Name="CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="CustomerMandateFK_1", ErrorMessage ="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2 { 
            get { return _CustomerMandateFK_2; }
            set { _CustomerMandateFK_2 = value; }
        }
        
        /// <summary>
        /// Search uses this procedure name unless code assigns a different one before calling it.
        /// </summary>
        private string _SysDataSP = "stp_Select_WsSynenexCppMerchant_OnCustom";
        public string SysDataSP {
            // The getter is private, so outside code can set the procedure name but cannot read it
            // back. Only Search in this class reads it.
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }
        
        public string Search()
        {
            // The trailing comma is already in place for the user value appended next.
            string mySearch = "exec " + this.SysDataSP + " 'SearchX',";
            // The user and session values are positional arguments, so they must stay ahead of
            // every @name= argument. In T-SQL, a positional argument may not follow a named one.
            mySearch += Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID), true);
            mySearch += "," + Utils.valNull(Utils.GetSessionValue(Sessions.SessionID), true);
            // A null bound adds nothing, so the procedure receives its own default for that
            // parameter. Numeric and boolean values go through ToString and valNull with true.
            mySearch += EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "";
            mySearch += EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "";
            mySearch += WsSynenexCppApiFK_1.HasValue ? ",@WsSynenexCppApiFK_1=" + Utils.valNull(WsSynenexCppApiFK_1.ToString(), true) : "";
            mySearch += WsSynenexCppApiFK_2.HasValue ? ",@WsSynenexCppApiFK_2=" + Utils.valNull(WsSynenexCppApiFK_2.ToString(), true) : "";
            // Strings are tested against null, not emptiness, so an empty string is still sent.
            // They go through valNull with false instead of true.
            mySearch += MerchantName_1 != null ? ",@MerchantName_1=" + Utils.valNull(MerchantName_1, false) : "";
            mySearch += BatchId_1 != null ? ",@BatchId_1=" + Utils.valNull(BatchId_1, false) : "";
            mySearch += MerchantID_1 != null ? ",@MerchantID_1=" + Utils.valNull(MerchantID_1, false) : "";
            mySearch += MerchantPassword_1 != null ? ",@MerchantPassword_1=" + Utils.valNull(MerchantPassword_1, false) : "";
            mySearch += SenderFK_1.HasValue ? ",@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true) : "";
            mySearch += SenderFK_2.HasValue ? ",@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true) : "";
            mySearch += GwayName_1 != null ? ",@GwayName_1=" + Utils.valNull(GwayName_1, false) : "";
            // bool.ToString yields True or False, and that text is what gets passed to valNull
            // here.
            mySearch += IsGwayFirst_1.HasValue ? ",@IsGwayFirst_1=" + Utils.valNull(IsGwayFirst_1.ToString(), true) : "";
            mySearch += IcePaymentFK_1.HasValue ? ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true) : "";
            mySearch += IcePaymentFK_2.HasValue ? ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true) : "";
            // Dates are first turned to text by Utils.ToDateString and then passed to the
            // one-argument valNull overload, unlike the other filters.
            mySearch += DateConfirmed_1.HasValue ? ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) : "";
            mySearch += DateConfirmed_2.HasValue ? ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) : "";
            mySearch += CustomerMandateFK_1.HasValue ? ",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true) : "";
            mySearch += CustomerMandateFK_2.HasValue ? ",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true) : "";
            // The same instance returns the same text each time because Search changes no state.
            return mySearch;
        }
    }
}
