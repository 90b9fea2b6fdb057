using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AffidavitRecipient_Search
    {
        #if REPEAT // built in AffidavitRecipient_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AffidavitFK_1 { get; set; }
        public int? AffidavitFK_2 { get; set; }
        public int? Recipient_1 { get; set; }
        public int? Recipient_2 { get; set; }
        public string Notes_1 { get; set; }
        public int? RecipientTypeFK_1 { get; set; }
        public int? RecipientTypeFK_2 { get; set; }
        public int? CustomerEmailFK_1 { get; set; }
        public int? CustomerEmailFK_2 { get; set; }
        public int? CustomerPhoneFK_1 { get; set; }
        public int? CustomerPhoneFK_2 { get; set; }
        public int? NoncorporateLocationFK_1 { get; set; }
        public int? NoncorporateLocationFK_2 { get; set; }
        public int? CorporateLocationFK_1 { get; set; }
        public int? CorporateLocationFK_2 { get; set; }
        #endif
        public string SysRef_1 { get; set; }
        public AffidavitRecipient_Search()
        {
        }
        private string _SysDataSP = "Select s.* from dbo.tbAffidavitRecipient AS s";
        [JsonIgnore]
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in AffidavitRecipient_Search.Criteria.cs
        public string Search()
        {
            string search = "";
            search += @"EXEC dbo.SysDataSP @SQL='" + this.SysDataSP + @" WHERE 1=1 "
                + @"', @MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            +(this.EntryID_1==null?"" :@",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
            +(this.EntryID_2==null?"" :@",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
            +(this.AffidavitFK_1==null?"" :@",@AffidavitFK_1=" + Utils.valNull(this.AffidavitFK_1.ToString(), true))
            +(this.AffidavitFK_2==null?"" :@",@AffidavitFK_2=" + Utils.valNull(this.AffidavitFK_2.ToString(), true))
            +(this.Recipient_1==null?"" :@",@Recipient_1=" + Utils.valNull(this.Recipient_1.ToString(), true))
            +(this.Recipient_2==null?"" :@",@Recipient_2=" + Utils.valNull(this.Recipient_2.ToString(), true))
            +(this.Notes_1==null?"" :@",@Notes_1=" + Utils.valNull(this.Notes_1, false))
            +(this.RecipientTypeFK_1==null?"" :@",@RecipientTypeFK_1=" + Utils.valNull(this.RecipientTypeFK_1.ToString(), true))
            +(this.RecipientTypeFK_2==null?"" :@",@RecipientTypeFK_2=" + Utils.valNull(this.RecipientTypeFK_2.ToString(), true))
            +(this.CustomerEmailFK_1==null?"" :@",@CustomerEmailFK_1=" + Utils.valNull(this.CustomerEmailFK_1.ToString(), true))
            +(this.CustomerEmailFK_2==null?"" :@",@CustomerEmailFK_2=" + Utils.valNull(this.CustomerEmailFK_2.ToString(), true))
            +(this.CustomerPhoneFK_1==null?"" :@",@CustomerPhoneFK_1=" + Utils.valNull(this.CustomerPhoneFK_1.ToString(), true))
            +(this.CustomerPhoneFK_2==null?"" :@",@CustomerPhoneFK_2=" + Utils.valNull(this.CustomerPhoneFK_2.ToString(), true))
            +(this.NoncorporateLocationFK_1==null?"" :@",@NoncorporateLocationFK_1=" + Utils.valNull(this.NoncorporateLocationFK_1.ToString(), true))
            +(this.NoncorporateLocationFK_2==null?"" :@",@NoncorporateLocationFK_2=" + Utils.valNull(this.NoncorporateLocationFK_2.ToString(), true))
            +(this.CorporateLocationFK_1==null?"" :@",@CorporateLocationFK_1=" + Utils.valNull(this.CorporateLocationFK_1.ToString(), true))
            +(this.CorporateLocationFK_2==null?"" :@",@CorporateLocationFK_2=" + Utils.valNull(this.CorporateLocationFK_2.ToString(), true));
            return search;
        }
        #endif
    }
}
