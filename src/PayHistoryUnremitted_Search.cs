/*
 * Holds optional start and end bounds for an entry ID, a pay-history key and an unremitted amount,
 * posted from an MVC form and checked by the attributes below. Search then joins these bounds, the
 * SysDataSP value and two session values into one string. Each unset bound adds the same fixed
 * piece in place of its value.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    using System.Web;
    using ErpWeb.Services.MyCode;
    using System.Web.Mvc;


    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Model binding skips SysDataSP, so a posted form can never set it; only code calling the
    /// setter can change it.
    /// </summary>
    [Bind(Exclude = @"SysDataSP")]
    public class PayHistoryUnremitted_Search
    {
        public PayHistoryUnremitted_Search()
        {
        }

        /// <summary>
        /// This default stays in place unless the setter is called, and Search puts it right after
        /// the opening piece.
        /// </summary>
        private string _SysDataSP = global::A.OTWB.B(1461047);

        /// <summary>
        /// The _1 properties are range starts and the _2 properties are range ends; null means that
        /// bound was left empty.
        /// </summary>
        [Display(Name=@"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage =@"Please enter only numbers")]

        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name=@"PayHistoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage =@"Please enter only numbers")]

        public Nullable<int> PayHistoryFK_1 { get; set; }

        /// <summary>
        /// The amount is shown with two decimals even while editing, so 12.5 appears as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name=@"AmountUnremitted")]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> AmountUnremitted_1 { get; set; }

        /// <summary>
        /// Each end must be greater than or equal to its start, so start 10 with end 5 fails
        /// validation.
        /// </summary>
        [Display(Name=@"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage =@"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = @"EntryID_1", ErrorMessage=@"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name=@"PayHistoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage =@"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = @"PayHistoryFK_1", ErrorMessage=@"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> PayHistoryFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name=@"AmountUnremitted")]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = @"AmountUnremitted_1", ErrorMessage=@"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> AmountUnremitted_2 { get; set; }

        public string SysDataSP {
            // The private getter means only Search can read the value.
            private get
            {
                return _SysDataSP;
            }
            set                                                                                                                                 { _SysDataSP = value; }
        }

        /// <summary>
        /// The parts are joined in a fixed order. With only EntryID_1 = 7 set, that bound adds its
        /// piece plus 7 through valNull. Each of the other five bounds adds the A.OTWB.B(1010)
        /// piece instead.
        /// </summary>
        public string Search()
        {
            return global::A.OTWB.B(5722)  + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))+(EntryID_1.HasValue? global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(),true):global::A.OTWB.B(1010))+(EntryID_2.HasValue?global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(),true):global::A.OTWB.B(1010))+(PayHistoryFK_1.HasValue?global::A.OTWB.B(600318) + MyCode.Utils.valNull(PayHistoryFK_1.ToString(),true):global::A.OTWB.B(1010))+(PayHistoryFK_2.HasValue?global::A.OTWB.B(600359) + MyCode.Utils.valNull(PayHistoryFK_2.ToString(),true):global::A.OTWB.B(1010))+(AmountUnremitted_1.HasValue?global::A.OTWB.B(1461100) + MyCode.Utils.valNull(AmountUnremitted_1.ToString(),true):global::A.OTWB.B(1010))+(AmountUnremitted_2.HasValue?global::A.OTWB.B(1461149) + MyCode.Utils.valNull(AmountUnremitted_2.ToString(),true):global::A.OTWB.B(1010));
        }
    }
}
