/*
 * Builds the text of a stored-procedure call for a card search from optional filter properties and
 * session values. Search takes the procedure name from SysDataSP, which defaults to a constant and
 * can be replaced through its setter. It adds a named parameter only for each filter that holds a
 * value.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FsCard_Search
    {
        public FsCard_Search() { }
        private string _sysDataSP = StaticValuesAndConstants.SP_FsCard_Search;
        /// <summary>
        /// The getter is private, and the Bind attribute on the class leaves this property out of
        /// model binding.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public string Search()
        {
            // The user and session parameters always come first. Each filter follows with its own
            // leading comma only when set. For example, with only EntryID_1 = 5 the string ends in
            // ",@EntryID_1=" plus what Utils.valNull returns for "5".
            return
                $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"{(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")}" +
                $"{(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")}" +
                $"{(FsOwnerFK_1.HasValue ? ",@FsOwnerFK_1="+ Utils.valNull(FsOwnerFK_1.ToString(), true) : "")}" +
                $"{(FsOwnerFK_2.HasValue ? ",@FsOwnerFK_2="+ Utils.valNull(FsOwnerFK_2.ToString(), true) : "")}" +
                $"{((CardNumber_1 != null) ? ",@CardNumber_1="+Utils.valNull(CardNumber_1,false) : "")}" +
                $"{(ChatLoginFK_1.HasValue ? ",@ChatLoginFK_1="+ Utils.valNull(ChatLoginFK_1.ToString(), true) : "")}" +
                $"{(ChatLoginFK_2.HasValue ? ",@ChatLoginFK_2="+ Utils.valNull(ChatLoginFK_2.ToString(), true) : "")}" ;
            }
        /// <summary>
        /// This filter is added whenever it is not null, so an empty string is still sent; the
        /// integer filters are added only when HasValue is true.
        /// </summary>
        public string CardNumber_1 { get; set; }
        public int? ChatLoginFK_1 { get; set; }
        public int? ChatLoginFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FsOwnerFK_1 { get; set; }
        public int? FsOwnerFK_2 { get; set; }
    }

}
