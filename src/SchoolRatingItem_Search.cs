 
/*
 * Builds the SQL "exec" command text for the stored procedure named in SysDataSP. The session's
 * user ID and session ID are the first two quoted positional arguments. After them come named
 * parameters, but only for filter properties that are non-null, and each value passes through
 * Utils.valNull.
 */
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolRatingItem_Search
    {            
 
        //Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SchoolRatingItemName_1=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2=null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SchoolRatingItemName_2=null; 

        //Properties used in string search
        private string _SysDataSP = "tsSchoolRatingItem_Search"; 
        /// <summary>
        /// The getter is private, so only Search reads the procedure name. The class's Bind
        /// attribute keeps MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

 
        //Constructor
        public SchoolRatingItem_Search(){} 
        public string Search()
        {
            // A null filter adds nothing. For example, with only EntryID_1 = 5 set, the text ends
            // with ",@EntryID_1=" followed by the result of valNull("5", true).
            return "exec " + SysDataSP +
                       " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                       ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
                        (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +  
                        (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (SchoolRatingItemName_1 == null ? "" : ",@SchoolRatingItemName_1=" + Utils.valNull(SchoolRatingItemName_1, false));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Search passes this value to valNull with false as the second argument, while the ID
        /// filters pass true.
        /// </summary>
        public string SchoolRatingItemName_1 { get { return _SchoolRatingItemName_1; } set { _SchoolRatingItemName_1 = value; } }
    }
 }
