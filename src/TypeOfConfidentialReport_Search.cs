using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public class TypeOfConfidentialReport_Search
    {
        private string SysDataSP = "spTypeOfConfidentialReport";

        //Properties
        /// <summary>
        /// FILTER: EntryID (number)
        /// </summary>
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// FILTER: EntryID (number)
        /// </summary>
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// FILTER: TypeOfConfidentialReportName
        /// </summary>
        public string TypeOfConfidentialReportName_1 { get; set; }
        /// <summary>
        /// FILTER: TypeOfConfidentialReportName
        /// </summary>
        public string TypeOfConfidentialReportName_2 { get; set; }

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
