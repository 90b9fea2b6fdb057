using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class SkypeTopic_Search { // tbSkypeTopic;

private string _sysDataSP = "";

        #if REPEAT // built in SkypeTopic.Mapped.cs
        public SkypeTopic_Search()
        {
        }
        #endif


        public string Search()
        {
            return "" 
            
 + "EXEC " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
 + (EntryID_1 == null ? "" : "  , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric:true))
 + (EntryID_2 == null ? "" : "  , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric:true))
 + (TopicName_1 == null ? "" : "  , @TopicName_1 = " + Utils.valNull(TopicName_1, isNumeric:false))
 + (StartedBy_1 == null ? "" : "  , @StartedBy_1 = " + Utils.valNull(StartedBy_1.ToString(), isNumeric:true))
 + (StartedBy_2 == null ? "" : "  , @StartedBy_2 = " + Utils.valNull(StartedBy_2.ToString(), isNumeric:true))
 + (DateStarted_1 == null ? "" : "  , @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
 + (DateStarted_2 == null ? "" : "  , @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
 + (ConversationsID_1 == null ? "" : "  , @ConversationsID_1 = " + Utils.valNull(ConversationsID_1.ToString(), isNumeric:true))
 + (ConversationsID_2 == null ? "" : "  , @ConversationsID_2 = " + Utils.valNull(ConversationsID_2.ToString(), isNumeric:true))
 + (IsExternal_1 == null ? "" : "  , @IsExternal_1 = " + Utils.valNull(IsExternal_1.ToString(), isNumeric:true))
 ;

        }





    }

}
