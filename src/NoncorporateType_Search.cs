/*
 * Describes search criteria for noncorporate types as optional start/end pairs per field and turns
 * them into a stored-procedure call. MVC binds and validates the _1 and _2 properties from the
 * request. Search then reads whichever are set, together with the user and session ids from the
 * session, and concatenates an exec statement for the procedure named by SysDataSP.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateType_Search
    {
        /// <summary>
        /// Start of the EntryID range; when null, Search sends no EntryID_1 parameter at all.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = @"EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"NoncorporateTypeName")]
        public string NoncorporateTypeName_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = @"ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = @"AcctOfficer")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AcctOfficer_1 { get; set; }
        /// <summary>
        /// End of the EntryID range; GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so a start of 10 with an end of 5 fails validation with the message
        /// above.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = @"EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1),
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
        )]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"NoncorporateTypeName")]
        public string NoncorporateTypeName_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = @"ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ParentFK_1),
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
        )]
        public int? ParentFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = @"AcctOfficer")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(AcctOfficer_1),
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
        )]
        public int? AcctOfficer_2 { get; set; }


        /// <summary>
        /// Procedure name used by Search, defaulting to sysDataGetAll; the Bind exclusion on the
        /// class keeps request data from setting it, and the private getter makes it write-only
        /// from outside the class.
        /// </summary>
        private string sysDataSP = "sysDataGetAll";
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        public string Search()
        {
            return string.Concat(
                @" exec " + SysDataSP + @" " +
                @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
                @" @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (this.EntryID_1 == null ? "" : @", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)),
                (this.EntryID_2 == null ? "" : @", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)),
                (this.NoncorporateTypeName_1 == null ? "" : @", @NoncorporateTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.NoncorporateTypeName_1, false)),
                (this.ParentFK_1 == null ? "" : @", @ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_1.ToString(), true)),
                (this.ParentFK_2 == null ? "" : @", @ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.ParentFK_2.ToString(), true)),
                (this.AcctOfficer_1 == null ? "" : @", @AcctOfficer_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AcctOfficer_1.ToString(), true)),
                (this.AcctOfficer_2 == null ? "" : @", @AcctOfficer_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AcctOfficer_2.ToString(), true))
            );
        }

    }
}
