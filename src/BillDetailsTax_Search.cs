using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;




    using System.Web;

    using System.Web.Mvc;

    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel.DataAnnotations.Schema;

    using System.Web.UI.WebControls;









    using ErpWeb.Services.MyCode;

    using ErpWeb.Services.Controllers;





    /// <summary>

    /// This class represents the Search properties of the Table <see cref="BillDetailsTax"/>

    /// </summary>

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BillDetailsTax_Search

    {

        public BillDetailsTax_Search()

        {



        }





        /// <summary>

        /// Gets or sets the start value of EntryID.

        /// </summary>

        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        public int? EntryID_1 { get; set; }





        /// <summary>

        /// Gets or sets the start value of BillDetailsFK.

        /// </summary>

        [Display(Name = "BillDetailsFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        public int? BillDetailsFK_1 { get; set; }





        /// <summary>

        /// Gets or sets the start value of TaxTypeFK.

        /// </summary>

        [Display(Name = "TaxTypeFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        public int? TaxTypeFK_1 { get; set; }





        /// <summary>

        /// Gets or sets the start value of TaxAmount.

        /// </summary>

        [Display(Name = "TaxAmount")]

        [DataType(DataType.Currency)]

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]

        public decimal? TaxAmount_1 { get; set; }





        /// <summary>

        /// Gets or sets the start value of PostingChartFK.

        /// </summary>

        [Display(Name = "PostingChartFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        public int? PostingChartFK_1 { get; set; }





        /// <summary>

        /// Gets or sets Notes.

        /// </summary>

        [Display(Name = "Notes")]

        [MaxLength(150)]

        public string Notes_1 { get; set; }







        /// <summary>

        /// Gets or sets the end value of EntryID.

        /// </summary>

        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" +

            "")]

        public int? EntryID_2 { get; set; }





        /// <summary>

        /// Gets or sets the end value of BillDetailsFK.

        /// </summary>

        [Display(Name = "BillDetailsFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" +

            "")]

        public int? BillDetailsFK_2 { get; set; }





        /// <summary>

        /// Gets or sets the end value of TaxTypeFK.

        /// </summary>

        [Display(Name = "TaxTypeFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" +

            "")]

        public int? TaxTypeFK_2 { get; set; }





        /// <summary>

        /// Gets or sets the end value of TaxAmount.

        /// </summary>

        [Display(Name = "TaxAmount")]

        [DataType(DataType.Currency)]

        [GenericCompare(CompareToPropertyName = "TaxAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" +

            "")]

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]

        public decimal? TaxAmount_2 { get; set; }





        /// <summary>

        /// Gets or sets the end value of PostingChartFK.

        /// </summary>

        [Display(Name = "PostingChartFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" +

            "")]

        public int? PostingChartFK_2 { get; set; }





        /// <summary>

        /// Gets or sets Notes.

        /// </summary>

        [Display(Name = "Notes")]

        [MaxLength(150)]

        public string Notes_2 { get; set; }







        #region sysData

        String _SysDataSP = "spBillDetailsTax_Data";

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }



        /// <summary>

        /// Builds the call of the Search Stored Procedure

        /// </summary>

        public String Search()

        {

            return "EXEC " + SysDataSP + " " +

                        "@_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +

                        ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))  +

                        (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +

                        (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +

                        (BillDetailsFK_1.HasValue ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +

                        (BillDetailsFK_2.HasValue ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +

                        (TaxTypeFK_1.HasValue ? ",@TaxTypeFK_1=" + Utils.valNull(TaxTypeFK_1.ToString(), true) : "") +

                        (TaxTypeFK_2.HasValue ? ",@TaxTypeFK_2=" + Utils.valNull(TaxTypeFK_2.ToString(), true) : "") +

                        (TaxAmount_1.HasValue ? ",@TaxAmount_1=" + Utils.valNull(TaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +

                        (TaxAmount_2.HasValue ? ",@TaxAmount_2=" + Utils.valNull(TaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +

                        (PostingChartFK_1.HasValue ? ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "") +

                        (PostingChartFK_2.HasValue ? ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "") +

                        (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "");

        }



        #endregion

    }

}
