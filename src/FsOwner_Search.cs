using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class FsOwner_Search
    {
        public FsOwner_Search() { }
        private string _sysDataSP = StaticValuesAndConstants.SP_FsOwner_Search;
        #if REPEAT // built in FsOwner.Search.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
            return
                $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"{(EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")}" +
                $"{(EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")}" +
                $"{((FullName_1 != null) ? ",@FullName_1="+Utils.valNull(FullName_1,false) : "")}" +
                $"{((EmailAddress_1 != null) ? ",@EmailAddress_1="+Utils.valNull(EmailAddress_1,false) : "")}" +
                $"{(PhoneNumber_1.HasValue ? ",@PhoneNumber_1="+ Utils.valNull(PhoneNumber_1.ToString(), true) : "")}" +
                $"{(PhoneNumber_2.HasValue ? ",@PhoneNumber_2="+ Utils.valNull(PhoneNumber_2.ToString(), true) : "")}" +
                $"{(CustomerFK_1.HasValue ? ",@CustomerFK_1="+ Utils.valNull(CustomerFK_1.ToString(), true) : "")}" +
                $"{(CustomerFK_2.HasValue ? ",@CustomerFK_2="+ Utils.valNull(CustomerFK_2.ToString(), true) : "")}" ;
            }
    }

}
