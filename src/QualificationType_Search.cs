using System.Web;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QualificationType_Search
    {
        #region  [ Start of Searching ]

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "QualificationTypeName")]
        public string QualificationTypeName_1 { get; set; }

        [Display(Name = "CompanyEquivalent")]
        [MaxLength(200)]
        public string CompanyEquivalent_1 { get; set; }

        [Display(Name = "IsPrimary")]

        public bool? IsPrimary_1 { get; set; }

        [Display(Name = "IsSecondary")]

        public bool? IsSecondary_1 { get; set; }

        [Display(Name = "IsTertiary")]

        public bool? IsTertiary_1 { get; set; }

        [Display(Name = "IsProfessional")]

        public bool? IsProfessional_1 { get; set; }

        [Display(Name = "IsVocational")]

        public bool? IsVocational_1 { get; set; }

        [Display(Name = "IsPostGraduate")]

        public bool? IsPostGraduate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1"
             , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
             , ErrorMessage = "End value must be greater than or equal to start value")]

        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "QualificationTypeName")]
        [MaxLength(150)]
        public string QualificationTypeName_2 { get; set; }

        [MaxLength(200)]
        [Display(Name = "CompanyEquivalent")]
        public string CompanyEquivalent_2 { get; set; }

        [Display(Name = "IsPrimary")]

        public bool? IsPrimary_2 { get; set; }

        [Display(Name = "IsSecondary")]

        public bool? IsSecondary_2 { get; set; }

        [Display(Name = "IsTertiary")]

        public bool? IsTertiary_2 { get; set; }

        [Display(Name = "IsProfessional")]

        public bool? IsProfessional_2 { get; set; }

        [Display(Name = "IsVocational")]

        public bool? IsVocational_2 { get; set; }

        [Display(Name = "IsPostGraduate")]

        public bool? IsPostGraduate_2 { get; set; }


        #region [ Base Variables ]
        //--------------[ Base Variables ]----------------------
        public string SysDataSP { private get; set; } = "tbl_QualificationTypes_Sel"; //stored procedure Name;

        #endregion


        #region [ Search Function ]
        //--------------[ General Functions ]---------------------

        #if REPEAT // built in QualificationType.cs
        public string Search()
        {
            return ""
                + " Exec " + SysDataSP
                + " @Exec = 1"
                + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (QualificationTypeName_1 == null ? "" : ",@QualificationTypeName_1 = " + Utils.valNull(QualificationTypeName_1, false))
                + (CompanyEquivalent_1 == null ? "" : ",@CompanyEquivalent_1 = " + Utils.valNull(CompanyEquivalent_1, false))
                + (IsPrimary_1 == null ? "" : ",@IsPrimary_1 = " + Utils.valNull(IsPrimary_1.ToString(), true))
                + (IsSecondary_1 == null ? "" : ",@IsSecondary_1 = " + Utils.valNull(IsSecondary_1.ToString(), true))
                + (IsTertiary_1 == null ? "" : ",@IsTertiary_1 = " + Utils.valNull(IsTertiary_1.ToString(), true))
                + (IsProfessional_1 == null ? "" : ",@IsProfessional_1 = " + Utils.valNull(IsProfessional_1.ToString(), true))
                + (IsVocational_1 == null ? "" : ",@IsVocational_1 = " + Utils.valNull(IsVocational_1.ToString(), true))
                + (IsPostGraduate_1 == null ? "" : ",@IsPostGraduate_1 = " + Utils.valNull(IsPostGraduate_1.ToString(), true))

            ;
        }
        #endif

        #endregion [ End of Search Function ]
        #endregion  [ End Searching ]
    }

}
