using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PensionPayment_Search
    {
        #region Defines

        private int? EntryID_1_Value;
        private int? PensionerFK_1_Value;
        private Int16? pYear_1_Value;
        private byte? pMonth_1_Value;
        private DateTime? DueDate_1_Value;
        private DateTime? PaidDate_1_Value;
        private string PaymentRef_1_Value;
        private int? EntryID_2_Value;
        private int? PensionerFK_2_Value;
        private Int16? pYear_2_Value;
        private byte? pMonth_2_Value;
        private DateTime? DueDate_2_Value;
        private DateTime? PaidDate_2_Value;
        private string PaymentRef_2_Value;
        private String SysDataSP_Value = "Pension_PensionPayment_Search";

        #endregion Defines

        #region Constructor

        #if REPEAT // built in PensionPayment_Search.cs
        public PensionPayment_Search()
        {
        }
        #endif

        #endregion

        #region  Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return EntryID_1_Value;
            }

            set
            {
                EntryID_1_Value = value;
            }
        }
        [Display(Name = "PensionerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PensionerFK_1
        {
            get
            {
                return PensionerFK_1_Value;
            }

            set
            {
                PensionerFK_1_Value = value;
            }
        }
        [Display(Name = "pYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? pYear_1
        {
            get
            {
                return pYear_1_Value;
            }

            set
            {
                pYear_1_Value = value;
            }
        }
        [Display(Name = "pMonth")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? pMonth_1
        {
            get
            {
                return pMonth_1_Value;
            }

            set
            {
                pMonth_1_Value = value;
            }
        }
        [DataType(DataType.Date)]
        [Display(Name = "DueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DueDate_1
        {
            get
            {
                return DueDate_1_Value;
            }

            set
            {
                DueDate_1_Value = value;
            }
        }
        [DataType(DataType.Date)]
        [Display(Name = "PaidDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaidDate_1
        {
            get
            {
                return PaidDate_1_Value;
            }

            set
            {
                PaidDate_1_Value = value;
            }
        }
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1
        {
            get
            {
                return PaymentRef_1_Value;
            }

            set
            {
                PaymentRef_1_Value = value;
            }
        }
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get
            {
                return EntryID_2_Value;
            }

            set
            {
                EntryID_2_Value = value;
            }
        }
        [Display(Name = "PensionerFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PensionerFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PensionerFK_2
        {
            get
            {
                return PensionerFK_2_Value;
            }

            set
            {
                PensionerFK_2_Value = value;
            }
        }
        [Display(Name = "pYear")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? pYear_2
        {
            get
            {
                return pYear_2_Value;
            }

            set
            {
                pYear_2_Value = value;
            }
        }
        [Display(Name = "pMonth")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "pMonth_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? pMonth_2
        {
            get
            {
                return pMonth_2_Value;
            }

            set
            {
                pMonth_2_Value = value;
            }
        }
        [Display(Name = "DueDate")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DueDate_2
        {
            get
            {
                return DueDate_2_Value;
            }

            set
            {
                DueDate_2_Value = value;
            }
        }
        [Display(Name = "PaidDate")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PaidDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaidDate_2
        {
            get
            {
                return PaidDate_2_Value;
            }

            set
            {
                PaidDate_2_Value = value;
            }
        }
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2
        {
            get
            {
                return PaymentRef_2_Value;
            }

            set
            {
                PaymentRef_2_Value = value;
            }
        }

        /// <summary>
        /// Stored Procedure Name
        /// </summary>
        public string SysDataSP
        {
            private get { return SysDataSP_Value; }
            set { SysDataSP_Value = value; }
        }
        #endregion

        #region Public

        public string Search()
        {
            string SearchString = "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0");
            SearchString += " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));

            if (EntryID_1.HasValue)
                SearchString += ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true);
            if (EntryID_2.HasValue)
                SearchString += ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true);
            if (PensionerFK_1.HasValue)
                SearchString += ",@PensionerFK_1 = " + Utils.valNull(PensionerFK_1.ToString(), true);
            if (PensionerFK_2.HasValue)
                SearchString += ",@PensionerFK_2 = " + Utils.valNull(PensionerFK_2.ToString(), true);
            if (pYear_1.HasValue)
                SearchString += ",@pYear_1 = " + Utils.valNull(pYear_1.ToString(), true);
            if (pYear_2.HasValue)
                SearchString += ",@pYear_2 = " + Utils.valNull(pYear_2.ToString(), true);
            if (pMonth_1.HasValue)
                SearchString += ",@pMonth_1 = " + Utils.valNull(pMonth_1.ToString(), true);
            if (pMonth_2.HasValue)
                SearchString += ",@pMonth_2 = " + Utils.valNull(pMonth_2.ToString(), true);
            if (DueDate_1.HasValue)
                SearchString += ",@DueDate_1 = " + Utils.valNull(Utils.ToDateString(DueDate_1));
            if (DueDate_2.HasValue)
                SearchString += ",@DueDate_2 = " + Utils.valNull(Utils.ToDateString(DueDate_2));
            if (PaidDate_1.HasValue)
                SearchString += ",@PaidDate_1 = " + Utils.valNull(Utils.ToDateString(PaidDate_1));
            if (PaidDate_2.HasValue)
                SearchString += ",@PaidDate_2 = " + Utils.valNull(Utils.ToDateString(PaidDate_2));
            if (PaymentRef_1 != null)
                SearchString += ",@PaymentRef_1 = " + Utils.valNull(PaymentRef_1, false);

            return SearchString;
        }

        #endregion
    }
}
