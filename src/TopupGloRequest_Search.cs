using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///  Search fields
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class TopupGloRequest_Search
    {

        [Display(Name ="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name ="RequestType")]
        [MaxLength(50)]
        public string RequestType_1 { get; set; }


        [Display(Name ="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name ="RequestType")]
        [MaxLength(50)]
        public string RequestType_2 { get; set; }

        private string sysDataSP { get; set; } = "TopupGloRequestsSP";
        #if REPEAT // built in TopupGloRequest.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif


        #if REPEAT // built in TopupGloRequest.cs
        public string Search()
        {
            return "Exec " + SysDataSP
                    + " @qry=1, @pageNo=1, @pageSize=10000, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    +(EntryID_1 == null ? "" : ", @EntryID_1=" + EntryID_1.ToString().valNull(true))
                    +(EntryID_2 == null ? "" : ", @EntryID_2=" + EntryID_2.ToString().valNull(true))
                    +((RequestType_1 ?? null) == null ? "" : ", @RequestType_1=" + RequestType_1.valNull(false))
                    ;
        }
        #endif
    }
}
