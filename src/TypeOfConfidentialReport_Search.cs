using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TypeOfConfidentialReport_Search
    {
        #if REPEAT // built in Security_Model.cs
        private string SysDataSP = "spTypeOfConfidentialReport";
        #endif

        //Properties
        /// <summary>
        /// FILTER: EntryID (number)
        /// </summary>
        #if REPEAT // built in Security_Model.cs
        public int? EntryID_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: EntryID (number)
        /// </summary>
        #if REPEAT // built in Security_Model.cs
        public int? EntryID_2 { get; set; }
        #endif
        /// <summary>
        /// FILTER: TypeOfConfidentialReportName
        /// </summary>
        #if REPEAT // built in Security_Model.cs
        public string TypeOfConfidentialReportName_1 { get; set; }
        #endif
        /// <summary>
        /// FILTER: TypeOfConfidentialReportName
        /// </summary>
        #if REPEAT // built in Security_Model.cs
        public string TypeOfConfidentialReportName_2 { get; set; }
        #endif

        #region Queries
        //SEARCH
        public string Search()
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ((this.EntryID_1==null)? "" : "" + ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) + "")
                + ((this.EntryID_2==null)? "" : "" + ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) + "")
                + ((this.TypeOfConfidentialReportName_1==null)? "" : "" + ",@TypeOfConfidentialReportName_1=" + Utils.valNull(TypeOfConfidentialReportName_1, false) + "")
                ;
        }
        #endregion //End queries
    } //EoF class
} //EoF namespace
