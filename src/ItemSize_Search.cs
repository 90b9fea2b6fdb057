/*
 * Builds the text of an EXEC call to an item-size search stored procedure from session values and
 * whichever filters are set.
 */
using System.Web;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// It is used 
    /// when calling DTO.ItemSize_Search(search_model , pageNo) with search parameters
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ItemSize_Search
    {
        /// <summary>
        /// MVC model binding skips SysDataSP because of the Bind exclusion, so this default stays
        /// unless code assigns another name.
        /// </summary>
        private string _sysDataSP = "ErpWeb.App_sp_and_functions.sp1_ItemSize";

        /// <summary>
        /// set name of data stored procedure 
        /// </summary>
        public string SysDataSP
        {
            // Only Search reads the name; outside code can replace it but not read it back.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // A null filter is left out of the call entirely. For example, if only EntryID_2 is
            // set, only ", @EntryID_2=" and its valNull result follow the session arguments.
            return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
                + $"{(EntryID_1.HasValue ? $", @EntryID_1={Utils.valNull(EntryID_1.ToString(),true)}" : "")}"
                + $"{(EntryID_2.HasValue ? $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "")}"
                + $"{(ItemSizeName_1 != null ? $", @ItemSizeName_1={Utils.valNull(ItemSizeName_1,false)}" : "")}";
        }

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ItemSizeName_1 { get; set; }
    }
}
