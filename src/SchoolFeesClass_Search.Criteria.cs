using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolFeesClass_Search
    {

        #if REPEAT // built in SchoolFeesClass_Search.cs
        public SchoolFeesClass_Search() { }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "SchoolClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SchoolClassFK_1 { get; set; }

        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillItemFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Amount_1 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStarted_1 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStopped_1 { get; set; }

        [Display(Name = "OncePerYear")]
        public Nullable<bool> OncePerYear_1 { get; set; }

        [Display(Name = "OncePerAcademicPeriod")]
        public Nullable<bool> OncePerAcademicPeriod_1 { get; set; }



        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "SchoolClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SchoolClassFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SchoolClassFK_2 { get; set; }

        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> BillItemFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> Amount_2 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateStarted_2 { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> DateStopped_2 { get; set; }

        [Display(Name = "OncePerYear")]
        public Nullable<bool> OncePerYear_2 { get; set; }

        [Display(Name = "OncePerAcademicPeriod")]
        public Nullable<bool> OncePerAcademicPeriod_2 { get; set; }


        private string _SysDataSP = "sp_List_Search_SchoolFeesClass";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            return @"exec " + QuoteProcedureName(SysDataSP)
                + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                             + (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (SchoolClassFK_1 == null ? "" : ",@SchoolClassFK_1=" + MyCode.Utils.valNull(SchoolClassFK_1.ToString(), true))
                + (SchoolClassFK_2 == null ? "" : ",@SchoolClassFK_2=" + MyCode.Utils.valNull(SchoolClassFK_2.ToString(), true))
                + (BillItemFK_1 == null ? "" : ",@BillItemFK_1=" + MyCode.Utils.valNull(BillItemFK_1.ToString(), true))
                + (BillItemFK_2 == null ? "" : ",@BillItemFK_2=" + MyCode.Utils.valNull(BillItemFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ",@Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ",@Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DateStarted_1 == null ? "" : ",@DateStarted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ",@DateStarted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)))
                + (DateStopped_1 == null ? "" : ",@DateStopped_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ",@DateStopped_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStopped_2)))
                 + (OncePerYear_1 == null ? "" : ",@OncePerYear_1=" + MyCode.Utils.valNull(OncePerYear_1.ToString(), true))
                + (OncePerAcademicPeriod_1 == null ? "" : ",@OncePerAcademicPeriod_1=" + MyCode.Utils.valNull(OncePerAcademicPeriod_1.ToString(), true))
                ;

        }

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }


    }
}
