/*
 * Holds a telecom mast search filter as pairs of start (_1) and end (_2) bounds, and turns the
 * bounds that are filled in into the text of a T-SQL stored procedure call. MVC model binding
 * fills the properties from the request. DataAnnotations attributes then check for digits-only
 * numbers, string lengths and end-versus-start comparisons. Search reads the properties and two
 * session values and joins them into a named-parameter exec statement, leaving out every filter
 * whose value is null. The procedure name sits in a field that request binding cannot set, so only
 * server code can replace it before Search is called.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind with Exclude stops the MVC model binder from setting SysDataSP from form or query
    /// values. The procedure name in the generated statement therefore comes from the field default
    /// or from a setter call in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TelecomMast_Search
    {
        int? _EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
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

        int? _BilledPropertyFK_1;
        [Display(Name = "BilledPropertyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? BilledPropertyFK_1
        {
            get
            {
                return _BilledPropertyFK_1;
            }
            set
            {
                _BilledPropertyFK_1 = value;
            }
        }

        string _MastId;
        /// <summary>
        /// MastId_1 is backed by _MastId, not a field with the _1 suffix. MaxLength(50) caps the
        /// text at 50 characters. Search tests this string against null rather than for emptiness,
        /// so any non-null value, even an empty one set in code, is sent.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "MastId")]
        public string MastId_1
        {
            get
            {
                return _MastId;
            }
            set
            {
                _MastId = value;
            }
        }

        DateTime? _DateErected;
        /// <summary>
        /// With ApplyFormatInEditMode, the date is shown as a two-digit day, abbreviated month name
        /// and four-digit year both in display and in edit fields. Search does not use this format;
        /// it passes the value through Utils.ToDateString instead.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateErected")]
        public DateTime? DateErected_1
        {
            get
            {
                return _DateErected;
            }
            set
            {
                _DateErected = value;
            }
        }

        int? _ErectedByFK;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ErectedByFK")]
        public int? ErectedByFK_1
        {
            get
            {
                return _ErectedByFK;
            }
            set
            {
                _ErectedByFK = value;
            }
        }

        int? _HeightInMetres;
        [Display(Name = "HeightInMetres")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? HeightInMetres_1
        {
            get
            {
                return _HeightInMetres;
            }
            set
            {
                _HeightInMetres = value;
            }
        }

        bool? _IsPotable;
        [Display(Name = "IsPotable")]
        public bool? IsPotable_1
        {
            get
            {
                return _IsPotable;
            }
            set
            {
                _IsPotable = value;
            }
        }

        DateTime? _DateAbandoned;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateAbandoned")]
        public DateTime? DateAbandoned_1
        {
            get
            {
                return _DateAbandoned;
            }
            set
            {
                _DateAbandoned = value;
            }
        }

        DateTime? _LastInspectionDate;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LastInspectionDate")]
        public DateTime? LastInspectionDate_1
        {
            get
            {
                return _LastInspectionDate;
            }
            set
            {
                _LastInspectionDate = value;
            }
        }

        int? _EntryID_2;
        /// <summary>
        /// GenericCompare is given EntryID_1 as the property to compare with and GreaterThanOrEqual
        /// as the operator, plus a message for an end value below the start, as with start 12 and
        /// end 10. The same pattern is set on each numeric and date end bound, each pointing at its
        /// own _1 partner.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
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

        int? _BilledPropertyFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyFK")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledPropertyFK_2
        {
            get
            {
                return _BilledPropertyFK_2;
            }
            set
            {
                _BilledPropertyFK_2 = value;
            }
        }

        /// <summary>
        /// The end-bound string has the same 50-character limit as MastId_1 but carries no
        /// comparison attribute.
        /// </summary>
        string _MastId_2;
        [MaxLength(50)]
        [Display(Name = "MastId")]
        public string MastId_2
        {
            get
            {
                return _MastId_2;
            }
            set
            {
                _MastId_2 = value;
            }
        }

        DateTime? _DateErected_2;

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateErected")]
        [GenericCompare(CompareToPropertyName = "DateErected_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateErected_2
        {
            get
            {
                return _DateErected_2;
            }
            set
            {
                _DateErected_2 = value;
            }
        }

        int? _ErectedByFK_2;
        [GenericCompare(CompareToPropertyName = "ErectedByFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ErectedByFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? ErectedByFK_2
        {
            get
            {
                return _ErectedByFK_2;
            }
            set
            {
                _ErectedByFK_2 = value;
            }
        }

        int? _HeightInMetres_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HeightInMetres_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "HeightInMetres")]
        public int? HeightInMetres_2
        {
            get
            {
                return _HeightInMetres_2;
            }
            set
            {
                _HeightInMetres_2 = value;
            }
        }

        bool? _IsPotable_2;
        [Display(Name = "IsPotable")]
        public bool? IsPotable_2
        {
            get
            {
                return _IsPotable_2;
            }
            set
            {
                _IsPotable_2 = value;
            }
        }

        DateTime? _DateAbandoned_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateAbandoned")]
        [GenericCompare(CompareToPropertyName = "DateAbandoned_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateAbandoned_2
        {
            get
            {
                return _DateAbandoned_2;
            }
            set
            {
                _DateAbandoned_2 = value;
            }
        }

        DateTime? _LastInspectionDate_2;
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "LastInspectionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LastInspectionDate")]
        public DateTime? LastInspectionDate_2
        {
            get
            {
                return _LastInspectionDate_2;
            }
            set
            {
                _LastInspectionDate_2 = value;
            }
        }
        /// <summary>
        /// Default stored procedure name placed after exec in Search. It is a mutable field so that
        /// the SysDataSP setter can replace it.
        /// </summary>
        string sysDataSP = "spTelecomMast_Data";

        public string Search()
        {
            string str;
            // The leading space before exec and the ", " in front of each optional argument keep
            // the pieces separated however many are included. Numbers go to valNull with true,
            // MastId_1 with false, and dates through ToDateString and then the one-argument
            // valNull. A new parameter should follow the call shape used for its type.
            str = " exec " + SysDataSP + " @UserID = null" + ", @UserEntryID = " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (BilledPropertyFK_1.HasValue ? ", @BilledPropertyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true) : "") +
                (BilledPropertyFK_2.HasValue ? ", @BilledPropertyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true) : "") +
                (MastId_1 != null ? ", @MastId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MastId_1, false) : "") +
                (DateErected_1.HasValue ? ", @DateErected_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateErected_1)) : "") +
                (DateErected_2.HasValue ? ", @DateErected_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateErected_2)) : "") +
                (ErectedByFK_1.HasValue ? ", @ErectedByFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErectedByFK_1.ToString(), true) : "") +
                (ErectedByFK_2.HasValue ? ", @ErectedByFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErectedByFK_2.ToString(), true) : "") +
                (HeightInMetres_1.HasValue ? ", @HeightInMetres_1 = " + ErpWeb.Services.MyCode.Utils.valNull(HeightInMetres_1.ToString(), true) : "") +
                (HeightInMetres_2.HasValue ? ", @HeightInMetres_2 = " + ErpWeb.Services.MyCode.Utils.valNull(HeightInMetres_2.ToString(), true) : "") +
                (IsPotable_1.HasValue ? ", @IsPotable_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsPotable_1.ToString(), true) : "") +
                (DateAbandoned_1.HasValue ? ", @DateAbandoned_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAbandoned_1)) : "") +
                (DateAbandoned_2.HasValue ? ", @DateAbandoned_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAbandoned_2)) : "") +

                (LastInspectionDate_1.HasValue ? ", @LastInspectionDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastInspectionDate_1)) : "") +
                (LastInspectionDate_2.HasValue ? ", @LastInspectionDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastInspectionDate_2)) : "");
            return str;
        }
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but only Search reads
        /// it. The setter must run before Search for the new name to appear in the statement.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

    }
}
