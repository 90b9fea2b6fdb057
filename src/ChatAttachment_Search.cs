using ErpWeb.Services.MyCode;
using System.Linq;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Instance to be initialized from request query 
    /// &#97;&#110;&#100; used to run Selects from Database and return results.
    /// Can also be used for json serialization.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatAttachment_Search
    {
        string _SysDataSP = "sp_ChatAttachment_Search";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        private static string QuoteName(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }
        #if REPEAT // built in ChatAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ChatFK_1 { get; set; }
        public int? ChatFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif


        #if REPEAT // built in ChatAttachment.Mapped.cs
        public string Search()
        {
            return "DECLARE @return_value Int "+
                   "EXEC    \"dbo\"." + QuoteName(SysDataSP) + " "+
                   "@UserEntryID = "+Utils.GetSessionValue(Sessions.UserEntryID, "0") +", "+
                   "@SessionID = "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (!EntryID_1.HasValue  ?                  "" : ",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true)                                    )+
                (!EntryID_2.HasValue  ?                  "" : ",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true)                                    )+
                (!ChatFK_1.HasValue  ?                   "" : ",@ChatFK_1="+Utils.valNull(ChatFK_1.ToString(), true)                                      )+
                (!ChatFK_2.HasValue  ?                   "" : ",@ChatFK_2="+Utils.valNull(ChatFK_2.ToString(), true)                                      )+
                (Filename_1==null  ?                     "" : ",@Filename_1="+Utils.valNull(Filename_1, false)                                            )+
                (!FileSize_1.HasValue  ?                 "" : ",@FileSize_1="+Utils.valNull(FileSize_1.ToString(), true)                                  )+
                (!FileSize_2.HasValue  ?                 "" : ",@FileSize_2="+Utils.valNull(FileSize_2.ToString(), true)                                  )+
                (MimeType_1==null  ?                     "" : ",@MimeType_1="+Utils.valNull(MimeType_1, false)                                            )+
                (Notes_1==null  ?                        "" : ",@Notes_1="+Utils.valNull(Notes_1, false)                                                  )+
                (!AttachmentType_1.HasValue  ?           "" : ",@AttachmentType_1="+Utils.valNull(AttachmentType_1.ToString(), true)                      )+
                (!AttachmentType_2.HasValue  ?           "" : ",@AttachmentType_2="+Utils.valNull(AttachmentType_2.ToString(), true)                      );
        }
        #endif
    }
}
