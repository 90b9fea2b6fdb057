using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search criteria held as from/to pairs: each _1 member is the start of a range and the
    /// matching _2 member is its end. A null member is left out of the procedure call, so that
    /// bound is not passed.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IceCheckMandate_Search
    {

        #if REPEAT // built in IceCheckMandate.cs
        private int? _EntryID_1;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {
			get { return _EntryID_1; }
			set { _EntryID_1 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private int? _IceCheckFK_1;
        #endif
        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1 {
			get { return _IceCheckFK_1; }
			set { _IceCheckFK_1 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private int? _CustomerMandateFK_1;
        #endif
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 {
			get { return _CustomerMandateFK_1; }
			set { _CustomerMandateFK_1 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private DateTime? _DateConfirmed_1;
        #endif
        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateConfirmed_1 {
			get { return _DateConfirmed_1; }
			set { _DateConfirmed_1 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private int? _IcePaymentLastEid_1;
        #endif
        [Display(Name = "IcePaymentLastEid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentLastEid_1 {
			get { return _IcePaymentLastEid_1; }
			set { _IcePaymentLastEid_1 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private decimal? _RequestedAmount_1;
        #endif
        [Display(Name= "RequestedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? RequestedAmount_1 {
			get { return _RequestedAmount_1; }
			set { _RequestedAmount_1 = value;}
		}

        /// <summary>
        /// Each _2 member is checked against its _1 partner, and a start greater than the end is
        /// rejected with the message below.
        /// </summary>
        #if REPEAT // built in IceCheckMandate.cs
        private int? _EntryID_2;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 {
			get { return _EntryID_2; }
			set { _EntryID_2 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private int? _IceCheckFK_2;
        #endif
        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IceCheckFK_2 {
			get { return _IceCheckFK_2; }
			set { _IceCheckFK_2 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private int? _CustomerMandateFK_2;
        #endif
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2 {
			get { return _CustomerMandateFK_2; }
			set { _CustomerMandateFK_2 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private DateTime? _DateConfirmed_2;
        #endif
        [Display(Name = "DateConfirmed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2 {
			get { return _DateConfirmed_2; }
			set { _DateConfirmed_2 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private int? _IcePaymentLastEid_2;
        #endif
        [Display(Name = "IcePaymentLastEid")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentLastEid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentLastEid_2 {
			get { return _IcePaymentLastEid_2; }
			set { _IcePaymentLastEid_2 = value;}
		}

        #if REPEAT // built in IceCheckMandate.cs
        private decimal? _RequestedAmount_2;
        #endif
        [Display(Name = "RequestedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "RequestedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? RequestedAmount_2 {
			get { return _RequestedAmount_2; }
			set { _RequestedAmount_2 = value;}
		}


        /// <summary>
        /// Accepts one to four dot-separated parts. Each part is either a bracketed name, where
        /// "]]" stands for a literal closing bracket, or a plain name starting with a letter,
        /// underscore, @ or #. For example "[dbo].[X]" and "a.b.c.d" match, while "x; y" and a
        /// five-part name do not.
        /// </summary>
        private static readonly Regex ProcedureNamePattern = new Regex(
            @"^(?:\[(?:[^\]]|\]\])+\]|[A-Za-z_@#][\w@$#]*)(?:\.(?:\[(?:[^\]]|\]\])+\]|[A-Za-z_@#][\w@$#]*)){0,3}$",
            RegexOptions.CultureInvariant);

        /// <summary>
        /// This name is concatenated straight into the exec text built by Search, so the default
        /// and any assigned value must keep the identifier form that ProcedureNamePattern accepts.
        /// </summary>
        #if REPEAT // built in IceCheckMandate.cs
        private string _SysDataSP = "[IceCheckMandate_SearchSP]";
        #endif
        public string SysDataSP {
            // Only Search reads the name; callers can replace it but not read it back.
            private get { return _SysDataSP; }
            set
            {
                // A null or non-matching name throws, and the previous name stays in place.
                if (value == null || !ProcedureNamePattern.IsMatch(value))
                    throw new ArgumentException("Invalid stored procedure name.", "value");
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            return   @" exec "+SysDataSP+ " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
					+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
					+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
					+ (IceCheckFK_1 == null ? "" : ", @IceCheckFK_1 = " + MyCode.Utils.valNull(IceCheckFK_1.ToString(), true))
					+ (IceCheckFK_2 == null ? "" : ", @IceCheckFK_2 = " + MyCode.Utils.valNull(IceCheckFK_2.ToString(), true))
					+ (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true))
					+ (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true))
					+ (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + MyCode.Utils.valNull(DateConfirmed_1.ToDateString()))
					+ (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + MyCode.Utils.valNull(DateConfirmed_2.ToDateString()))
					+ (IcePaymentLastEid_1 == null ? "" : ", @IcePaymentLastEid_1 = " + MyCode.Utils.valNull(IcePaymentLastEid_1.ToString(), true))
					+ (IcePaymentLastEid_2 == null ? "" : ", @IcePaymentLastEid_2 = " + MyCode.Utils.valNull(IcePaymentLastEid_2.ToString(), true))
					+ (RequestedAmount_1 == null ? "" : ", @RequestedAmount_1 = " + MyCode.Utils.valNull(RequestedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
					+ (RequestedAmount_2 == null ? "" : ", @RequestedAmount_2 = " + MyCode.Utils.valNull(RequestedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    ;
        }
    }
}
