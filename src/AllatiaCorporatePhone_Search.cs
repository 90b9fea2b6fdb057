using System.Globalization;
using System.Web.Mvc;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class AllatiaCorporatePhone_Search
    {
        public AllatiaCorporatePhone_Search() { }

        #region "Class Properties"

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Id_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AllatiaAccountCorporateId")]
        public int? AllatiaAccountCorporateId_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AllatiaAccountCorporateFK")]
        public int? AllatiaAccountCorporateFK_1 { get; set; }

        [Display(Name = "CorporatePhone"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? CorporatePhone_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "Id_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Id_2 { get; set; }

        [Display(Name = "AllatiaAccountCorporateId"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AllatiaAccountCorporateId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AllatiaAccountCorporateId_2 { get; set; }

        [Display(Name = "AllatiaAccountCorporateFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AllatiaAccountCorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AllatiaAccountCorporateFK_2 { get; set; }

        [Display(Name = "CorporatePhone"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "CorporatePhone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CorporatePhone_2 { get; set; }

        #endregion

        #region "Additional Class Method(s)"

        #if REPEAT // built in AllatiaCorporatePhone.cs
        private string _SysDataSP = "myDataCorporatePhone";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                                    ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                                    (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                                    (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                                    (Id_1 == null ? "" : ", @Id_1=" + Utils.valNull(Id_1.ToString(), true)) +
                                    (Id_2 == null ? "" : ", @Id_2=" + Utils.valNull(Id_2.ToString(), true)) +
                                    (AllatiaAccountCorporateId_1 == null ? "" : ", @AllatiaAccountCorporateId_1=" + Utils.valNull(AllatiaAccountCorporateId_1.ToString(), true)) +
                                    (AllatiaAccountCorporateId_2 == null ? "" : ", @AllatiaAccountCorporateId_2=" + Utils.valNull(AllatiaAccountCorporateId_2.ToString(), true)) +
                                    (AllatiaAccountCorporateFK_1 == null ? "" : ", @AllatiaAccountCorporateFK_1=" + Utils.valNull(AllatiaAccountCorporateFK_1.ToString(), true)) +
                                    (AllatiaAccountCorporateFK_2 == null ? "" : ", @AllatiaAccountCorporateFK_2=" + Utils.valNull(AllatiaAccountCorporateFK_2.ToString(), true)) +
                                    (CorporatePhone_1 == null ? "" : ", @CorporatePhone_1=" + Utils.valNull(CorporatePhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                                    (CorporatePhone_2 == null ? "" : ", @CorporatePhone_2=" + Utils.valNull(CorporatePhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif

        #endregion

    }
}
