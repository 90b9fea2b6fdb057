using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
    
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NewsComment.Mapped.cs
    [Table("tbNewsComment", Schema = "dbo")]
    #endif
    public partial class NewsComment
    {    
        
        #if REPEAT // built in NewsComment.Mapped.cs
        public string _ModelName                    	            { get { return "NewsComment"; } }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public string _TableName         			                { get { return "dbo.tbNewsComment"; } }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public string _SelectSQL            	                    { get { return "SELECT * FROM dbo_NewsComment_ALL()"; } }
        #endif

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _UserDataFK;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _NewsFK;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Title;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Body;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _upVoteCount;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _downVoteCount;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private UserData _UserDataFK1;

        private News _NewsFK1;

        #if REPEAT // built in NewsComment.Mapped.cs
        private static string _SysDataSP = " Search_DB ";
        #endif


        #if REPEAT // built in NewsComment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&&", "&").Replace("&&", "");
        }
        #endif
      
        #if REPEAT // built in NewsComment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&&", "&").Replace("&EntryID", "{EntryID").Replace("&&", "&").Replace("&}", "}");
        }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID.ToString() + "")
            + (UserDataFK < 1 ? "" : withParents ? "&UserDataFK=,{UserData:{" + (UserDataUserDataFK.ToStringUrlParameters(withParents)) + "}}" : "&UserDataFK={UserData:{EntryID:" + UserDataFK.ToString() + "}}")
            + (NewsFK < 1 ? "" : withParents ? "&NewsFK=,{News:{" + (NewsNewsFK.ToStringUrlParameters(withParents)) + "}}" : "&NewsFK={News:{EntryID:" + NewsFK.ToString() + "}}")
            + (string.IsNullOrEmpty(Title) ? "&Title=null" : "&Title=" + Title + "")
            + (string.IsNullOrEmpty(Body) ? "&Body=null" : "&Body=" + Body + "")
            + (!upVoteCount.HasValue ? "&upVoteCount=null" : "&upVoteCount=" + upVoteCount.ToString() + "")
            + (!downVoteCount.HasValue ? "&downVoteCount=null" : "&downVoteCount=" + downVoteCount.ToString() + "")
            + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" +  IsDeleted
            + "&SysRowVersion=" +  SysRowVersion + ""
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
            + "}";
        }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("}", "").Replace("&&", "");
        }
        #endif

        [ForeignKey("UserDataFK")]
        [InverseProperty("NewsCommentUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                return (UserDataFK >= 1) ? _UserDataFK1 ?? (_UserDataFK1 = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK.ToString()).FirstOrDefault()) : null;
            }
        }
        
        [ForeignKey("NewsFK")]
        [InverseProperty("NewsCommentNewsFKs")]
        public virtual News NewsNewsFK
        {
            get
            {
                return (NewsFK >= 1) ? _NewsFK1 ?? (_NewsFK1 = DTO.News_X("SELECT * FROM tbNews WHERE EntryID = " + NewsFK.ToString()).FirstOrDefault()) : null;
            }
        }
        

        #if REPEAT // built in NewsComment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @Action='NewsComment_ALL'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }
        #endif
        
        #if REPEAT // built in NewsComment.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsComment_RowFirst'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsComment_RowLast'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsComment_RowPrevious'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in NewsComment.Mapped.cs
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @Action='NewsComment_RowNext'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + @", @Id=" + id.ToString(CultureInfo.InvariantCulture); }
        #endif


    }
    
    public partial class NewsComment_Search
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1; // "EntryID_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserDataFK_1; // "UserDataFK_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NewsFK_1; // "NewsFK_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Title_1; // "Title_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body_1; // "Body_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _upVoteCount_1; // "upVoteCount_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _downVoteCount_1; // "downVoteCount_1"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2; // "EntryID"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserDataFK_2; // "UserDataFK"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NewsFK_2; // "NewsFK"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Title_2;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Body_2;
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _upVoteCount_2; // "upVoteCount"
	
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _downVoteCount_2; // "downVoteCount"

        private string _SysDataSP = " Search_DB ";
    
        #if REPEAT // built in NewsComment.Mapped.cs
        public NewsComment_Search()
        {
        }
        #endif
        
        #if REPEAT // built in NewsComment.Mapped.cs
        public string Search() { return "EXEC " + SysDataSP + " @Action='NewsComment_Search'"
                + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ 
                (!EntryID_1.HasValue ? "" : (" , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)))+
(!EntryID_2.HasValue ? "" : (" , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)))+
(!UserDataFK_1.HasValue ? "" : (" , @UserDataFK_1=" + Utils.valNull(UserDataFK_1.ToString(), true)))+
(!UserDataFK_2.HasValue ? "" : (" , @UserDataFK_2=" + Utils.valNull(UserDataFK_2.ToString(), true)))+
(!NewsFK_1.HasValue ? "" : (" , @NewsFK_1=" + Utils.valNull(NewsFK_1.ToString(), true)))+
(!NewsFK_2.HasValue ? "" : (" , @NewsFK_2=" + Utils.valNull(NewsFK_2.ToString(), true)))+
(Title_1 == null ? "" : (" , @Title_1=" + Utils.valNull(Title_1, false)))+
(Body_1 == null ? "" : (" , @Body_1=" + Utils.valNull(Body_1, false)))+
(!upVoteCount_1.HasValue ? "" : (" , @upVoteCount_1=" + Utils.valNull(upVoteCount_1.ToString(), true)))+
(!upVoteCount_2.HasValue ? "" : (" , @upVoteCount_2=" + Utils.valNull(upVoteCount_2.ToString(), true)))+
(!downVoteCount_1.HasValue ? "" : (" , @downVoteCount_1=" + Utils.valNull(downVoteCount_1.ToString(), true)))+
(!downVoteCount_2.HasValue ? "" : (" , @downVoteCount_2=" + Utils.valNull(downVoteCount_2.ToString(), true)));
                    }
        #endif
        
    }
}
