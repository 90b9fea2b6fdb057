using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;

namespace ErpWeb.Services.Models
{
    public partial class JobLegalFees_Search
    {
        private string _sysDataSP = global::A.OTWB.B(1181607);

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LawyerFK")]
        public int? LawyerFK_1 { get; set; }

        [Display(Name = "TeamSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? TeamSize_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JudicialCaseFK")]
        public int? JudicialCaseFK_1 { get; set; }

        [Display(Name = "BillingRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? BillingRate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillingFrequencyFK")]
        public int? BillingFrequencyFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CostAllocation")]
        public int? CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LawyerFK")]
        [GenericCompare(CompareToPropertyName = "LawyerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? LawyerFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "TeamSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TeamSize")]
        public byte? TeamSize_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "JudicialCaseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "JudicialCaseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudicialCaseFK_2 { get; set; }

        [Display(Name = "BillingRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "BillingRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? BillingRate_2 { get; set; }

        [Display(Name = "BillingFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillingFrequencyFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        [Display(Name = "CostAllocation")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_2 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ItemCount_2 { get; set; }

        #if REPEAT // built in JobLegalFees.cs
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endif

        private static string NumberFilter(string prefix, object value)
        {
            return value == null ? "" : prefix + Utils.valNull(value.ToString(), true);
        }

        private static string DateFilter(string prefix, DateTime? value)
        {
            return !value.HasValue ? "" : prefix + Utils.valNull(Utils.ToDateString(value));
        }

        private static string TextFilter(string prefix, string value)
        {
            return value == null ? "" : prefix + Utils.valNull(value, false);
        }

        public string Search()
        {
            var sql = new StringBuilder();
            sql.Append(global::A.OTWB.B(5722));
            sql.Append(SysDataSP);
            sql.Append(global::A.OTWB.B(16373));
            sql.Append(Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)));
            sql.Append(global::A.OTWB.B(16392));
            sql.Append(Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)));

            sql.Append(NumberFilter(global::A.OTWB.B(16669), EntryID_1));
            sql.Append(NumberFilter(global::A.OTWB.B(16700), EntryID_2));
            sql.Append(NumberFilter(global::A.OTWB.B(229591), JobFK_1));
            sql.Append(NumberFilter(global::A.OTWB.B(229618), JobFK_2));
            sql.Append(NumberFilter(global::A.OTWB.B(1181644), LawyerFK_1));
            sql.Append(NumberFilter(global::A.OTWB.B(1181677), LawyerFK_2));
            sql.Append(NumberFilter(global::A.OTWB.B(1177358), TeamSize_1));
            sql.Append(NumberFilter(global::A.OTWB.B(1177391), TeamSize_2));
            sql.Append(NumberFilter(global::A.OTWB.B(748752), JudicialCaseFK_1));
            sql.Append(NumberFilter(global::A.OTWB.B(748797), JudicialCaseFK_2));
            sql.Append(NumberFilter(global::A.OTWB.B(1177424), BillingRate_1));
            sql.Append(NumberFilter(global::A.OTWB.B(1177463), BillingRate_2));
            sql.Append(NumberFilter(global::A.OTWB.B(560324), BillingFrequencyFK_1));
            sql.Append(NumberFilter(global::A.OTWB.B(560377), BillingFrequencyFK_2));
            sql.Append(NumberFilter(global::A.OTWB.B(26928), Amount_1));
            sql.Append(NumberFilter(global::A.OTWB.B(26957), Amount_2));
            sql.Append(NumberFilter(global::A.OTWB.B(190519), CurrencyFK_1));
            sql.Append(NumberFilter(global::A.OTWB.B(190556), CurrencyFK_2));
            sql.Append(DateFilter(global::A.OTWB.B(184220), TransDate_1));
            sql.Append(DateFilter(global::A.OTWB.B(184255), TransDate_2));
            sql.Append(TextFilter(global::A.OTWB.B(353255), Reference_1));
            sql.Append(TextFilter(global::A.OTWB.B(17503), Notes_1));
            sql.Append(NumberFilter(global::A.OTWB.B(1163963), CostAllocation_1));
            sql.Append(NumberFilter(global::A.OTWB.B(1164008), CostAllocation_2));
            sql.Append(NumberFilter(global::A.OTWB.B(1164053), ItemCount_1));
            sql.Append(NumberFilter(global::A.OTWB.B(1164088), ItemCount_2));

            return sql.ToString();
        }
    }
}
