using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using Utils = ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerFullName_Search
    {
        #region Properties

        /// <summary>
        /// SP that should be used to get all or one row.
        /// </summary>
        public string SysDataSP { private get; set; } = default!;


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "FullName")]
        [MaxLength(500)]
        public string FullName_1 { get; set; }


        [Display(Name = "Gender")]
        [MaxLength(1)]
        public string Gender_1 { get; set; }


        [Display(Name = "Birthdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Birthdate_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
                ErrorMessage = "End value must be greater than or equal to start value",
                OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [Display(Name = "FullName")]
        [MaxLength(500)]
        public string FullName_2 { get; set; }


        [Display(Name = "Gender")]
        [MaxLength(1)]
        public string Gender_2 { get; set; }


        [Display(Name = "Birthdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Birthdate_1",
                ErrorMessage = "End value must be greater than or equal to start value",
                OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? Birthdate_2 { get; set; }

        #endregion

        #region Code Search
        #if REPEAT // built in CustomerFullName_Search.cs
        public string Search()
        {
            return "EXECUTE " + SysDataSP + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.UserEntryID) + " {your Options.SessionPhrase} " + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? " {your Options.SessionPhrase} " + Utils.valNull(EntryID_1.ToString(), isNumber: true) : "")
                + (!EntryID_2.HasValue ? "" : " {your Options.SessionPhrase} " + Utils.valNull(EntryID_2.ToString(), isNumber: true))
                + (FullName_1 == null ? "" : " {your Options.SessionPhrase} " + Utils.valNull(FullName_1, isNumber: false))
                + (Gender_1 == null ? "" : " {your Options.SessionPhrase} " + Utils.valNull(Gender_1, isNumber: false))
                + (!Birthdate_1.HasValue ? "" : " {your Options.SessionPhrase} " + Utils.valNull(Utils.ToDateString(Birthdate_1)))
                + (!Birthdate_2.HasValue ? "" : " {your Options.SessionPhrase} " + Utils.valNull(Utils.ToDateString(Birthdate_2)))
                ;
        }
        #endif
        #endregion
    }
}
