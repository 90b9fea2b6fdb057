using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.Sql;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #region JobApplicant_Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobApplicant_Search
    {
        private string _SysDataSP = "Pr_Sys_Get_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #region Constructors
        public JobApplicant_Search()
        {
        }
        #endregion

        #region Properties

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "ApplicantFullName")]
        [MaxLength(250)]
        public string ApplicantFullName_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "FirstName")]
        [MaxLength(150)]
        public string FirstName_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "LastName")]
        [MaxLength(150)]
        public string LastName_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "TitleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleFK_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "BirthDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BirthDate_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "Sex")]
        [MaxLength(1)]
        public string Sex_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "PlacefBirth")]
        [MaxLength(150)]
        public string PlacefBirth_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "Nationality")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Nationality_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "ContactAddress")]
        [MaxLength(250)]
        public string ContactAddress_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(1000)]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "ApplicantFullName")]
        [MaxLength(250)]
        public string ApplicantFullName_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "FirstName")]
        [MaxLength(150)]
        public string FirstName_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "LastName")]
        [MaxLength(150)]
        public string LastName_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "TitleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TitleFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TitleFK_2 { get; set; }
        #endif

        [Display(Name = "BirthDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BirthDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? BirthDate_2 { get; set; }

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "Sex")]
        [MaxLength(1)]
        public string Sex_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "PlacefBirth")]
        [MaxLength(150)]
        public string PlacefBirth_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "Nationality")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Nationality_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Nationality_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "ContactAddress")]
        [MaxLength(250)]
        public string ContactAddress_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "Notes")]
        [MaxLength(1000)]
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in JobApplicant_Search.cs
        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }
        #endif

        #endregion

        #region Search
        #if REPEAT // built in JobApplicant_Search.cs
        public string Search()
        {
            return
                " Exec " + SysDataSP + @" 'JobApplicant' "
                            + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "'"
                            + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1") + "'"
                            + (EntryID_1 == null ? "" : ", 'EntryID_1*=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                            + (EntryID_2 == null ? "" : ", 'EntryID_2*=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                            + (ApplicantFullName_1 == null ? "" : ", 'ApplicantFullName_1|=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFullName_1, false))
                            + (FirstName_1 == null ? "" : ", 'FirstName_1|=" + ErpWeb.Services.MyCode.Utils.valNull(FirstName_1, false))
                            + (LastName_1 == null ? "" : ", 'LastName_1|=" + ErpWeb.Services.MyCode.Utils.valNull(LastName_1, false))
                            + (TitleFK_1 == null ? "" : ", 'TitleFK_1*=" + ErpWeb.Services.MyCode.Utils.valNull(TitleFK_1.ToString(), true))
                            + (TitleFK_2 == null ? "" : ", 'TitleFK_2*=" + ErpWeb.Services.MyCode.Utils.valNull(TitleFK_2.ToString(), true))
                            + (BirthDate_1 == null ? "" : ", 'BirthDate_1>=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BirthDate_1)))
                            + (BirthDate_2 == null ? "" : ", 'BirthDate_2<=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BirthDate_2)))
                            + (Sex_1 == null ? "" : ", 'Sex_1=" + ErpWeb.Services.MyCode.Utils.valNull(Sex_1, false))
                            + (PlacefBirth_1 == null ? "" : ", 'PlacefBirth_1|=" + ErpWeb.Services.MyCode.Utils.valNull(PlacefBirth_1, false))
                            + (Nationality_1 == null ? "" : ", 'Nationality_1*=" + ErpWeb.Services.MyCode.Utils.valNull(Nationality_1.ToString(), true))
                            + (Nationality_2 == null ? "" : ", 'Nationality_2*=" + ErpWeb.Services.MyCode.Utils.valNull(Nationality_2.ToString(), true))
                            + (ContactAddress_1 == null ? "" : ", 'ContactAddress_1=" + ErpWeb.Services.MyCode.Utils.valNull(ContactAddress_1, false))
                            + (Notes_1 == null ? "" : ", 'Notes_1|=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                            + (NoncorporateFK_1 == null ? "" : ", 'NoncorporateFK_1*=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                            + (NoncorporateFK_2 == null ? "" : ", 'NoncorporateFK_2*=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
            ;
        }
        #endif

        #endregion
    }
    #endregion

}
