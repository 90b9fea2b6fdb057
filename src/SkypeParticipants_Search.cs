using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class SkypeParticipants_Search { // tbSkypeParticipants;

private string _sysDataSP = "";

        #if REPEAT // built in SkypeParticipants_Search.Criteria.cs
        public SkypeParticipants_Search()
        {
        }
        #endif


        public string Search()
        {
            return "" 
            
 + "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 + (EntryID_1 == null ? "" : "  , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
 + (EntryID_2 == null ? "" : "  , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
 + (SkypeTopicFK_1 == null ? "" : "  , @SkypeTopicFK_1 = " + Utils.valNull(SkypeTopicFK_1.ToString(), true))
 + (SkypeTopicFK_2 == null ? "" : "  , @SkypeTopicFK_2 = " + Utils.valNull(SkypeTopicFK_2.ToString(), true))
 + (SkypeUserFK_1 == null ? "" : "  , @SkypeUserFK_1 = " + Utils.valNull(SkypeUserFK_1.ToString(), true))
 + (SkypeUserFK_2 == null ? "" : "  , @SkypeUserFK_2 = " + Utils.valNull(SkypeUserFK_2.ToString(), true))
 + (DateAdded_1 == null ? "" : "  , @DateAdded_1 = " + Utils.valNull(Utils.ToDateString(DateAdded_1)))
 + (DateAdded_2 == null ? "" : "  , @DateAdded_2 = " + Utils.valNull(Utils.ToDateString(DateAdded_2)))
 + (ParticipantsID_1 == null ? "" : "  , @ParticipantsID_1 = " + Utils.valNull(ParticipantsID_1.ToString(), true))
 + (ParticipantsID_2 == null ? "" : "  , @ParticipantsID_2 = " + Utils.valNull(ParticipantsID_2.ToString(), true))
 ;

        }





    }

}
