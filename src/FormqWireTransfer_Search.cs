/*
 * Builds a search request string for wire-transfer records. It names the procedure in SysDataSP
 * and the session's user and session IDs, then appends ", Name:value" for each criterion that is
 * set. Bind(Exclude) keeps model binding from setting SysDataSP from request data.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FormqWireTransfer_Search
    {
        

        #region Properties
        
        public string SysDataSP
        {
            private get
            {
                return __SysDataSP;
            }

            set
            {
                __SysDataSP = value;
            }
        }
        private string __SysDataSP = "OBVAVO_Runtime_App";
        #endregion

        
        #region Functions
        
        public FormqWireTransfer_Search()
        {


             
        }

        /// <summary>
        /// Numeric keys go through Utils.valNull with true and TransferRef_1 with false, and dates
        /// are first turned into strings by Utils.ToDateString. An empty TransferRef_1 is still
        /// sent, because only null is skipped.
        /// </summary>
        public string Search()
        {
            // Amounts use the invariant culture, so 1234.5 is written as 1234.5 even where the
            // server locale would write 1234,5.
            return "{sp:'"+ SysDataSP + "'"
                + ",UserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",SessionID:" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? ", EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? ", EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (FormqFK_1.HasValue ? ", FormqFK_1:" + Utils.valNull(FormqFK_1.ToString(), true) : "")
                + (FormqFK_2.HasValue ? ", FormqFK_2:" + Utils.valNull(FormqFK_2.ToString(), true) : "")
                + (TransferDate_1.HasValue ? ", TransferDate_1:" +
                            Utils.valNull(Utils.ToDateString(TransferDate_1)) : "")
                + (TransferDate_2.HasValue ? ", TransferDate_2:" +
                            Utils.valNull(Utils.ToDateString(TransferDate_2)) : "")
                + (Amount_1.HasValue ? ", Amount_1:" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Amount_2.HasValue ? ", Amount_2:" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (TransferRef_1 != null ? ", TransferRef_1:" + Utils.valNull(TransferRef_1, false) : "") + "}";
        }
        
        #endregion
    }
}
