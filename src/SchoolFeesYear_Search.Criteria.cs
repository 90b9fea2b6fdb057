using System.Globalization;
using System;
using System.Diagnostics;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each searchable column has a _1 property for the start and a _2 property for the end of its
    /// range. Search turns the set values into one stored-procedure call.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolFeesYear_Search
     {
        public SchoolFeesYear_Search()
        {
        }

        /// <summary>
        /// This is the default procedure name. It may include a schema, because QuoteProcedureName
        /// quotes each dot-separated part.
        /// </summary>
        string sys_dataSP = "SysRepo_SchoolFeesYear_Search";
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but only
            // Search reads it.
            private get { return sys_dataSP; }
            set { sys_dataSP = value; }
        }


        /// <summary>
        /// Hiding the backing fields in the debugger shows each value once, under its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryid_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _entryid_1; }
            set { _entryid_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _schoolyearfk_1;
        [Display(Name = "SchoolYearFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolYearFK_1
        {
            get { return _schoolyearfk_1; }
            set { _schoolyearfk_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billitemfk_1;
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_1
        {
            get { return _billitemfk_1; }
            set { _billitemfk_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _amount_1;
        /// <summary>
        /// The amount keeps two decimals in edit fields too, so 1234.5 shows as 1234.50.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? Amount_1
        {
            get { return _amount_1; }
            set { _amount_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _datestarted_1;
        /// <summary>
        /// Dates show a day, a short month name and a four-digit year in edit fields as well as in
        /// display.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1
        {
            get { return _datestarted_1; }
            set { _datestarted_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _datestopped_1;
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_1
        {
            get { return _datestopped_1; }
            set { _datestopped_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _onceperyear_1;
        [Display(Name = "OncePerYear")]
        public bool? OncePerYear_1
        {
            get { return _onceperyear_1; }
            set { _onceperyear_1 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _onceperacademicperiod_1;
        [Display(Name = "OncePerAcademicPeriod")]
        public bool? OncePerAcademicPeriod_1
        {
            get { return _onceperacademicperiod_1; }
            set { _onceperacademicperiod_1 = value;  }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryid_2;
        /// <summary>
        /// The end value must be greater than or equal to EntryID_1. Every _2 range property below
        /// repeats this rule against its own _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _entryid_2; }
            set { _entryid_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _schoolyearfk_2;
        [Display(Name = "SchoolYearFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SchoolYearFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? SchoolYearFK_2
        {
            get { return _schoolyearfk_2; }
            set { _schoolyearfk_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _billitemfk_2;
        [Display(Name = "BillItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillItemFK_2
        {
            get { return _billitemfk_2; }
            set { _billitemfk_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _amount_2;
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? Amount_2
        {
            get { return _amount_2; }
            set { _amount_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _datestarted_2;
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2
        {
            get { return _datestarted_2; }
            set { _datestarted_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _datestopped_2;
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2
        {
            get { return _datestopped_2; }
            set { _datestopped_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _onceperyear_2;
        [Display(Name = "OncePerYear")]
        public bool? OncePerYear_2
        {
            get { return _onceperyear_2; }
            set { _onceperyear_2 = value;  }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _onceperacademicperiod_2;
        [Display(Name = "OncePerAcademicPeriod")]
        public bool? OncePerAcademicPeriod_2
        {
            get { return _onceperacademicperiod_2; }
            set { _onceperacademicperiod_2 = value;  }
        }


        /// <summary>
        /// Returns the EXEC text, not the results, so the caller has to run it.
        /// </summary>
        #if REPEAT // built in SchoolFeesYear_Search.cs
        public string Search()
        {

            // Only non-null filters add an argument, so any parameter left out keeps the
            // procedure's own default. All arguments are passed by name, so SQL Server does not
            // depend on their order here. User and session fall back to "0" when the session holds
            // no value. Dates go through Utils.ToDateString before valNull. Numbers and flags are
            // passed as their ToString text with the valNull flag set to true.
            return "exec " + QuoteProcedureName(SysDataSP) + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +
                                (EntryID_1 == null ? "": ", @SchoolFeesYear_EntryID_start = " + Utils.valNull(EntryID_1.ToString(), true)) +
                                (EntryID_2 == null ? "": ", @SchoolFeesYear_EntryID_end = " + Utils.valNull(EntryID_2.ToString(), true)) +
                                (SchoolYearFK_1 == null ? "": ", @SchoolFeesYear_SchoolYearFK_start = " + Utils.valNull(SchoolYearFK_1.ToString(), true)) +
                                (SchoolYearFK_2 == null ? "": ", @SchoolFeesYear_SchoolYearFK_end = " + Utils.valNull(SchoolYearFK_2.ToString(), true)) +
                                (BillItemFK_1 == null ? "": ", @SchoolFeesYear_BillItemFK_start = " + Utils.valNull(BillItemFK_1.ToString(), true)) +
                                (BillItemFK_2 == null ? "": ", @SchoolFeesYear_BillItemFK_end = " + Utils.valNull(BillItemFK_2.ToString(), true)) +
                                (Amount_1 == null ? "": ", @SchoolFeesYear_Amount_start = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                (Amount_2 == null ? "": ", @SchoolFeesYear_Amount_end = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                (DateStarted_1 == null ? "": ", @SchoolFeesYear_DateStarted_start = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                                (DateStarted_2 == null ? "": ", @SchoolFeesYear_DateStarted_end = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                                (DateStopped_1 == null ? "": ", @SchoolFeesYear_DateStopped_start = " + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                                (DateStopped_2 == null ? "": ", @SchoolFeesYear_DateStopped_end = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
                                (OncePerYear_1 == null ? "": ", @SchoolFeesYear_OncePerYear_start = " + Utils.valNull(OncePerYear_1.ToString(), true)) +
                                (OncePerAcademicPeriod_1 == null ? "": ", @SchoolFeesYear_OncePerAcademicPeriod_start = " + Utils.valNull(OncePerAcademicPeriod_1.ToString(), true));
        }
        #endif

        /// <summary>
        /// Quotes each part of a name that may include a schema. For example,
        /// "dbo.SysRepo_SchoolFeesYear_Search" becomes "[dbo].[SysRepo_SchoolFeesYear_Search]".
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // A null or empty name is returned as it is, without quoting.
            if (string.IsNullOrEmpty(name))
                return name;
            // The builder is used only for QuoteIdentifier. It wraps a part in square brackets and
            // doubles any closing bracket inside it, and it needs no connection.
            using (var builder = new SqlCommandBuilder())
            {
                string[] parts = name.Split('.');
                // Each part is trimmed before quoting, so "dbo . Proc" becomes "[dbo].[Proc]" with
                // no spaces inside the brackets.
                for (int i = 0; i < parts.Length; i++)
                    parts[i] = builder.QuoteIdentifier(parts[i].Trim());
                return string.Join(".", parts);
            }
        }

    }


}
