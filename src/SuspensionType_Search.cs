/*
 * Holds the criteria of a SuspensionType search form as pairs of optional bounds per column,
 * suffix _1 for the start and _2 for the end. GenericCompare on EntryID_2 and
 * PayDeductionPercent_2 rejects an end below its start. Search turns the filled criteria into one
 * exec statement for the procedure named in SysDataSP, along with the current user and session
 * ids. The Bind exclusion keeps model binding from setting SysDataSP from posted form data, so
 * only code can change it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SuspensionType_Search
{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private int? _EntryID_1;        [Display(Name = "EntryID")]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        public int? EntryID_1        {            get            {                return _EntryID_1;            }            set            {                _EntryID_1 = value;            }        }

        /// <summary>
        /// Search leaves this parameter out only when it is null; any other string, including an
        /// empty one, is sent through Utils.valNull.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private string _SuspensionTypeName_1;        [Display(Name = "SuspensionTypeName")]        [MaxLength(150)]        public string SuspensionTypeName_1        {            get            {                return _SuspensionTypeName_1;            }            set            {                _SuspensionTypeName_1 = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private byte? _PayDeductionPercent_1;        [Display(Name = "PayDeductionPercent")]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        public byte? PayDeductionPercent_1        {            get            {                return _PayDeductionPercent_1;            }            set            {                _PayDeductionPercent_1 = value;            }        }

        /// <summary>
        /// Nullable so the form can leave the flag unset; only a set value is sent by Search, and
        /// it is written as True or False.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private bool? _IsNokRequired_1;        [Display(Name = "IsNokRequired")]        public bool? IsNokRequired_1        {            get            {                return _IsNokRequired_1;            }            set            {                _IsNokRequired_1 = value;            }        }

        /// <summary>
        /// End of the id range; with EntryID_1 set to 10, an EntryID_2 of 5 fails validation with
        /// the end-before-start message.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private int? _EntryID_2;        [Display(Name = "EntryID")]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        [GenericCompare(CompareToPropertyName="EntryID_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]        public int? EntryID_2        {            get            {                return _EntryID_2;            }            set            {                _EntryID_2 = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private string _SuspensionTypeName_2;        [Display(Name = "SuspensionTypeName")]        [MaxLength(150)]        public string SuspensionTypeName_2        {            get            {                return _SuspensionTypeName_2;            }            set            {                _SuspensionTypeName_2 = value;            }        }

        /// <summary>
        /// Same range check as EntryID_2, applied to the deduction bound; both bounds are bytes, so
        /// 0 to 255.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private byte? _PayDeductionPercent_2;        [Display(Name = "PayDeductionPercent")]        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]        [GenericCompare(CompareToPropertyName="PayDeductionPercent_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]        public byte? PayDeductionPercent_2        {            get            {                return _PayDeductionPercent_2;            }            set            {                _PayDeductionPercent_2 = value;            }        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]        private bool? _IsNokRequired_2;        [Display(Name = "IsNokRequired")]        public bool? IsNokRequired_2        {            get            {                return _IsNokRequired_2;            }            set            {                _IsNokRequired_2 = value;            }        }
        /// <summary>
        /// An instance field, unlike the static one in SuspensionType, so each search object
        /// carries its own procedure name.
        /// </summary>
        private string _SysDataSP = "May be changed per-model if required.";
        /// <summary>
        /// The getter is private, so only Search reads the name; the setter stays public for code,
        /// while the Bind exclusion blocks form posts.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set
            {
                _SysDataSP = value;
            }
        }
        //Search Form
        public string Search()
        {
            // Each parameter is added only when its criterion has a value, so an empty form sends
            // just the action, user and session. The criteria that can be added are EntryID_1,
            // EntryID_2, SuspensionTypeName_1, PayDeductionPercent_1, PayDeductionPercent_2 and
            // IsNokRequired_1. Numeric and flag values go through Utils.valNull with true as the
            // second argument, while the name goes through the one-argument form. For example,
            // EntryID_1 = 3 adds ", @EntryID_1=" followed by valNull("3", true).
            return "exec [" + SysDataSP + "] @Action='Search', @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (SuspensionTypeName_1 == null ? "" : ", @SuspensionTypeName_1=" + Utils.valNull(SuspensionTypeName_1)) + (!PayDeductionPercent_1.HasValue ? "" : ", @PayDeductionPercent_1=" + Utils.valNull(PayDeductionPercent_1.ToString(), true)) + (!PayDeductionPercent_2.HasValue ? "" : ", @PayDeductionPercent_2=" + Utils.valNull(PayDeductionPercent_2.ToString(), true)) + (!IsNokRequired_1.HasValue ? "" : ", @IsNokRequired_1=" + Utils.valNull(IsNokRequired_1.ToString(), true));
        }

}
}
