using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
    {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QualificationVerification_Search
        {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "QualificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QualificationFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerifiedByFK")]
        public int? VerifiedByFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "VerifiedOn")]
        [DataType(DataType.Date)]
        public DateTime? VerifiedOn_1 { get; set; }

        [Display(Name = "IsVerifiedOk")]
        public bool? IsVerifiedOk_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]


        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(QualificationFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "QualificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QualificationFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(VerifiedByFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerifiedByFK")]
        public int? VerifiedByFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = nameof(VerifiedOn_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "VerifiedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? VerifiedOn_2 { get; set; }

        [Display(Name = "IsVerifiedOk")]
        public bool? IsVerifiedOk_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        public string SysDataSP { private get; set; } = "dbo.QualificationVerification_Search";
        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        public string Search()
            {
            return
                "Exec " + SysDataSP +

                "\n@SessionUserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',\n@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                (EntryID_1.HasValue ?                 (("',\n@EntryID='"                 + MyCode.Utils.valNull(EntryID_1.ToString(), true))) : "")
                + (EntryID_2.HasValue ?               ("',\n@EntryID_2='"               + MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
                + (QualificationFK_1.HasValue ?       ("',\n@QualificationFK='"        + MyCode.Utils.valNull(QualificationFK_1.ToString(), true)) : "")
                + (QualificationFK_2.HasValue ?       ("',\n@QualificationFK_2='"      + MyCode.Utils.valNull(QualificationFK_2.ToString(), true)) : "")
                + (VerifiedByFK_1.HasValue ?          ("',\n@VerifiedByFK='"           + MyCode.Utils.valNull(VerifiedByFK_1.ToString(), true)) : "")
                + (VerifiedByFK_2.HasValue ?          ("',\n@VerifiedByFK_2='"         + MyCode.Utils.valNull(VerifiedByFK_2.ToString(), true)) : "")
                + (VerifiedOn_1.HasValue ?            ("',\n@VerifiedOn='"             + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VerifiedOn_1))) : "")
                + (VerifiedOn_2.HasValue ?            ("',\n@VerifiedOn_2='"           + MyCode.Utils.valNull(MyCode.Utils.ToDateString(VerifiedOn_2))) : "")
                + (IsVerifiedOk_1.HasValue ?          ("',\n@IsVerifiedOk='"           + MyCode.Utils.valNull(IsVerifiedOk_1.ToString(), true)) : "")
                + (Notes_1 != null ?                  ("',\n@Notes='"                  + MyCode.Utils.valNull(Notes_1)) : "")
                + "'"
                ;

            }
        #endif
        }
    }
