using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DealerPlateNumber_Search
    {
        #region PublicVariables
        /// <summary>
        /// The EntryID of the dealer plate number to be searched. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// The staff who issued the dealer plate number. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedBy")]
        public int? IssuedBy_1 { get; set; }

        /// <summary>
        /// The dealer for whom the dealer plate number was issued. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedTo")]
        public int? IssuedTo_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedAt")]
        public int? IssuedAt_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Who registered the dealer plate number. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Staff")]
        public int? Staff_1 { get; set; }

        /// <summary>
        /// The EntryID of the dealer plate number to be searched. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// The staff who issued the dealer plate number. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedBy")]
        [GenericCompare(CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IssuedBy_2 { get; set; }

        /// <summary>
        /// The dealer for whom the dealer plate number was issued. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedTo")]
        [GenericCompare(CompareToPropertyName = "IssuedTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IssuedTo_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedAt")]
        [GenericCompare(CompareToPropertyName = "IssuedAt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IssuedAt_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Who registered the dealer plate number. Supports range search using the ENd value.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Staff")]
        [GenericCompare(CompareToPropertyName = "Staff_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Staff_2 { get; set; }

        private string _SysDataSP = "DealerPlateNumber_Ajax";
        #if REPEAT // built in DealerPlateNumber.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        #endregion

        #region PublicMethods
        public string Search()
        {
            return "EXEC [dbo].[" + SysDataSP + @"_Search] "
                    + "@sys_user_fk = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0").Replace("'", "''") + "', "
                    + "@sys_sess_fk = '" + Utils.GetSessionValue(Sessions.SessionID, "x").Replace("'", "''") + "' "
                    + (EntryID_1 == null ? "" : ", @entry_id_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @entry_id_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                    + (IssuedBy_1 == null ? "" : ", @issued_by_1 = " + Utils.valNull(IssuedBy_1.ToString(), true))
                    + (IssuedBy_2 == null ? "" : ", @issued_by_2 = " + Utils.valNull(IssuedBy_2.ToString(), true))
                    + (IssuedTo_1 == null ? "" : ", @issued_to_1 = " + Utils.valNull(IssuedTo_1.ToString(), true))
                    + (IssuedTo_2 == null ? "" : ", @issued_to_2 = " + Utils.valNull(IssuedTo_2.ToString(), true))
                    + (IssuedAt_1 == null ? "" : ", @issued_at_1 = " + Utils.valNull(IssuedAt_1.ToString(), true))
                    + (IssuedAt_2 == null ? "" : ", @issued_at_2 = " + Utils.valNull(IssuedAt_2.ToString(), true))
                    + (Reference_1 == null ? "" : ", @ref_1 = " + Utils.valNull(Reference_1, false))
                    + (Notes_1 == null ? "" : ", @notes_1 = " + Utils.valNull(Notes_1, false))
                    + (Staff_1 == null ? "" : ", @staff_1 = " + Utils.valNull(Staff_1.ToString(), true))
                    + (Staff_2 == null ? "" : ", @staff_2 = " + Utils.valNull(Staff_2.ToString(), true));
        }
        #endregion
    }
}
