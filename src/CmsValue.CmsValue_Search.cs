using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.SqlServer;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CmsValue_Search
    {
        public CmsValue_Search() { }

        private string _SysDataSP = "";
        /// <summary>Setting for CmsValue Search on SQL Server</summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #region Public Methods

            #if REPEAT // built in CmsValue_Search.cs
            public string Search() {
                return "" + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (ValueName_1 == null ? "" : ",@ValueName_1 = " + Utils.valNull(ValueName_1, false)) + (!CmsFileFK_1.HasValue ? "" : ",@CmsFileFK_1 = " + Utils.valNull(CmsFileFK_1.ToString(), true)) + (!CmsFileFK_2.HasValue ? "" : ",@CmsFileFK_2 = " + Utils.valNull(CmsFileFK_2.ToString(), true)) + (!CmsSiteFK_1.HasValue ? "" : ",@CmsSiteFK_1 = " + Utils.valNull(CmsSiteFK_1.ToString(), true)) + (!CmsSiteFK_2.HasValue ? "" : ",@CmsSiteFK_2 = " + Utils.valNull(CmsSiteFK_2.ToString(), true)) + (!CmsClientFK_1.HasValue ? "" : ",@CmsClientFK_1 = " + Utils.valNull(CmsClientFK_1.ToString(), true)) + (!CmsClientFK_2.HasValue ? "" : ",@CmsClientFK_2 = " + Utils.valNull(CmsClientFK_2.ToString(), true)) + (Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(Notes_1, false)) + (!StartDisplay_1.HasValue ? "" : ",@StartDisplay_1 = " + Utils.valNull(Utils.ToDateString(StartDisplay_1))) + (!StartDisplay_2.HasValue ? "" : ",@StartDisplay_2 = " + Utils.valNull(Utils.ToDateString(StartDisplay_2))) + (!StopDisplay_1.HasValue ? "" : ",@StopDisplay_1 = " + Utils.valNull(Utils.ToDateString(StopDisplay_1))) + (!StopDisplay_2.HasValue ? "" : ",@StopDisplay_2 = " + Utils.valNull(Utils.ToDateString(StopDisplay_2)));
            }
            #endif

        #endregion


    }

}
