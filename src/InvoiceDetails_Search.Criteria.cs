using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Holds optional from/to bounds for searching invoice detail rows. Model validation and
    /// Search() both use the properties in the same _1/_2 pairs.
    /// </summary>
    public partial class InvoiceDetails_Search
    {
        /// <summary>
        /// This default bypasses CheckSqlName because it is assigned to the field directly, not
        /// through the setter. It still matches the allowed name pattern.
        /// </summary>
        private string _SysDataSP = "sysDataSel";

        /// <summary>
        /// Lower bounds are the _1 properties. The ^\d+$ pattern allows digits only, so a minus
        /// sign, a decimal point or spaces fail validation, and negative numbers cannot be used as
        /// bounds.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "InvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> InvoiceFK_1 { get; set; }
        [Display(Name = "InvoiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> InvoiceItemFK_1 { get; set; }
        /// <summary>
        /// UnitPrice is the only field without the digits-only pattern, so decimal values are
        /// accepted. It is shown and edited with two decimal places.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UnitPrice")]
        public Nullable<decimal> UnitPrice_1 { get; set; }
        [Display(Name = "Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Quantity_1 { get; set; }
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UnitsOfMeasureFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public Nullable<int> EmployeeFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TelephoneNumber")]
        public Nullable<int> TelephoneNumber_1 { get; set; }
        [Display(Name = "FuelTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FuelTypeFK_1 { get; set; }
        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> GoodsReceivedNotesFK_1 { get; set; }
        [Display(Name = "Mileage")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Mileage_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Durationdays")]
        public Nullable<int> Durationdays_1 { get; set; }
        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PostingChartFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public Nullable<int> JobFK_1 { get; set; }
        /// <summary>
        /// Upper bounds are the _2 properties. GenericCompare checks each one against the _1
        /// property of the same field, so a range whose end is below its start fails model
        /// validation with the shared message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "InvoiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> InvoiceFK_2 { get; set; }
        [Display(Name = "InvoiceItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> InvoiceItemFK_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UnitPrice")]
        [GenericCompare(CompareToPropertyName = "UnitPrice_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> UnitPrice_2 { get; set; }
        [Display(Name = "Quantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> Quantity_2 { get; set; }
        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> UnitsOfMeasureFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EmployeeFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TelephoneNumber")]
        [GenericCompare(CompareToPropertyName = "TelephoneNumber_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> TelephoneNumber_2 { get; set; }
        [Display(Name = "FuelTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FuelTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> FuelTypeFK_2 { get; set; }
        [Display(Name = "GoodsReceivedNotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> GoodsReceivedNotesFK_2 { get; set; }
        [Display(Name = "Mileage")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Mileage_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> Mileage_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Durationdays")]
        [GenericCompare(CompareToPropertyName = "Durationdays_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> Durationdays_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> PostingChartFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> JobFK_2 { get; set; }

        /// <summary>
        /// The setter runs every new name through CheckSqlName before storing it, because the name
        /// is joined straight into the query text. The getter is private, so outside code can
        /// replace the function name but never read it back.
        /// </summary>
        #if REPEAT // built in InvoiceDetails_Search.cs
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = CheckSqlName(value); } }
        #endif

        /// <summary>
        /// This accepts one identifier or several joined by dots, each starting with a letter or
        /// underscore. For example, "dbo.sysDataSel" and "sysDataSel" match, while "1abc", "a b"
        /// and "a.(b" do not.
        /// </summary>
        private static readonly Regex SqlNamePattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$");

        /// <summary>
        /// A null or non-matching name throws ArgumentException named after the property setter's
        /// "value", and the stored name stays unchanged. A matching name is returned as given, with
        /// no trimming or case change.
        /// </summary>
        private static string CheckSqlName(string name)
        {
            if (name == null || !SqlNamePattern.IsMatch(name))
                throw new ArgumentException("Invalid data selection function name", "value");
            return name;
        }
        /// <summary>
        /// Returns the query text without running it. The current user entry ID and session ID are
        /// always the first two arguments to the selection function.
        /// </summary>
        #if REPEAT // built in InvoiceDetails_Search.cs
        public string Search()
        {
            // Each bound that is null adds nothing to the text, so the argument list holds the
            // user and session values followed only by the bounds that were set. The bounds always
            // appear in this fixed order, lower before upper for each field. For example, with
            // only Quantity_1 = 5 and JobFK_2 = 9 set, two bound arguments follow the session
            // values.
            string sp = "select * from InvoiceDetails_vw where " + this.SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.GetSessionValue(Sessions.SessionID) +
                    (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (InvoiceFK_1 == null ? "" : ", " + Utils.valNull(InvoiceFK_1.ToString(), true)) +
                    (InvoiceFK_2 == null ? "" : ", " + Utils.valNull(InvoiceFK_2.ToString(), true)) +
                    (InvoiceItemFK_1 == null ? "" : ", " + Utils.valNull(InvoiceItemFK_1.ToString(), true)) +
                    (InvoiceItemFK_2 == null ? "" : ", " + Utils.valNull(InvoiceItemFK_2.ToString(), true)) +
                    (UnitPrice_1 == null ? "" : ", " + Utils.valNull(UnitPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (UnitPrice_2 == null ? "" : ", " + Utils.valNull(UnitPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (Quantity_1 == null ? "" : ", " + Utils.valNull(Quantity_1.ToString(), true)) +
                    (Quantity_2 == null ? "" : ", " + Utils.valNull(Quantity_2.ToString(), true)) +
                    (UnitsOfMeasureFK_1 == null ? "" : ", " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true)) +
                    (UnitsOfMeasureFK_2 == null ? "" : ", " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true)) +
                    (EmployeeFK_1 == null ? "" : ", " + Utils.valNull(EmployeeFK_1.ToString(), true)) +
                    (EmployeeFK_2 == null ? "" : ", " + Utils.valNull(EmployeeFK_2.ToString(), true)) +
                    (TelephoneNumber_1 == null ? "" : ", " + Utils.valNull(TelephoneNumber_1.ToString(), true)) +
                    (TelephoneNumber_2 == null ? "" : ", " + Utils.valNull(TelephoneNumber_2.ToString(), true)) +
                    (FuelTypeFK_1 == null ? "" : ", " + Utils.valNull(FuelTypeFK_1.ToString(), true)) +
                    (FuelTypeFK_2 == null ? "" : ", " + Utils.valNull(FuelTypeFK_2.ToString(), true)) +
                    (GoodsReceivedNotesFK_1 == null ? "" : ", " + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true)) +
                    (GoodsReceivedNotesFK_2 == null ? "" : ", " + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true)) +
                    (Mileage_1 == null ? "" : ", " + Utils.valNull(Mileage_1.ToString(), true)) +
                    (Mileage_2 == null ? "" : ", " + Utils.valNull(Mileage_2.ToString(), true)) +
                    (Durationdays_1 == null ? "" : ", " + Utils.valNull(Durationdays_1.ToString(), true)) +
                    (Durationdays_2 == null ? "" : ", " + Utils.valNull(Durationdays_2.ToString(), true)) +
                    (PostingChartFK_1 == null ? "" : ", " + Utils.valNull(PostingChartFK_1.ToString(), true)) +
                    (PostingChartFK_2 == null ? "" : ", " + Utils.valNull(PostingChartFK_2.ToString(), true)) +
                    (JobFK_1 == null ? "" : ", " + Utils.valNull(JobFK_1.ToString(), true)) +
                    (JobFK_2 == null ? "" : ", " + Utils.valNull(JobFK_2.ToString(), true)) + ")";

            return sp;
        }
        #endif
    }
}
