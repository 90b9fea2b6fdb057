/*
 * Holds the search form for notice types: optional start and end values for EntryID and
 * NoticeTypeName, validated by MVC. Search turns the values that are set into an exec statement
 * for the procedure in SysDataSP, prefixed with user and session ids read from the session.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoticeType_Search
    {
        [System.ComponentModel.DataAnnotations.Display(Name = @"EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"NoticeTypeName")]
        public string NoticeTypeName_1 { get; set; }

        /// <summary>
        /// GenericCompare requires EntryID_2 to be greater than or equal to EntryID_1, so a range
        /// of 3 to 8 passes and 8 to 3 is rejected.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = @"EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1),
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
        )]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"NoticeTypeName")]
        public string NoticeTypeName_2 { get; set; }


        /// <summary>
        /// Defaults to sysDataGetAll; it is excluded from model binding and readable only inside
        /// the class.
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
                (this.NoticeTypeName_1 == null ? "" : @", @NoticeTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.NoticeTypeName_1, false)),
                (this.NoticeTypeName_2 == null ? "" : @", @NoticeTypeName_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.NoticeTypeName_2, false))
            );
        }

    }
}
