/*
 * Builds the EXEC text for a filtered listing of email folders from optional range and text
 * criteria. It appends an AND condition for every criterion that is set and nothing for those left
 * null. SysDataSP and the criteria are read when Search runs, so they must be set first.
 */
namespace ErpWeb.Services.Models
{
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;
    using System.Net.Http;
    using System.Xml.Serialization;

    public partial class EmailFolder_Search
    {
        public string Search()
        {
            // Each _1/_2 pair is an inclusive lower/upper bound on EntryID, ParentFK or
            // NoncorporateFK, and FolderName_1 matches anywhere through LIKE. Setting ParentFK_1
            // and ParentFK_2 both to 4 appends AND ParentFK >= and AND ParentFK <=, each followed
            // by the Utils.valNull result for "4".
            return " EXEC " + SysDataSP + " 'ALL', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 != null? " AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2 != null? " AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (FolderName_1 != null ? " AND FolderName LIKE '%' + " + ErpWeb.Services.MyCode.Utils.valNull(FolderName_1, false) + " + '%'" : "") + (ParentFK_1 != null? " AND ParentFK >= " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "") + (ParentFK_2 != null? " AND ParentFK <= " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "") + (NoncorporateFK_1 != null? " AND NoncorporateFK >= " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "") + (NoncorporateFK_2 != null? " AND NoncorporateFK <= " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "");

        }

    	public EmailFolder_Search()
    	{
    	}
    }
}
