/*
 * Builds one argument string for a goods-classification search from a system prefix, two session
 * values and whichever filter properties are set. Search reads the filters and only concatenates
 * them.
 */
namespace ErpWeb.Services.Models
{
    public partial class GoodsClassification_Search
    {
        //后端设定附加参数
        private string OpFlag = A.OTWB.B(425503);

        /// <summary>
        /// Returns the text; no query is run here.
        /// </summary>
        public string Search()
        {
            // Order is fixed: SysDataSP, user entry ID, session ID, then filters. A null filter is
            // dropped along with its leading " ,", so later values shift left. With only
            // Description_1 set, the result ends "sessionId ,<desc>". Numeric keys call valNull
            // with true, text fields with false.
            string out_string = " " + SysDataSP + " "
                + ' ' + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + ' ' + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + (EntryID_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) )
                + (EntryID_2 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) )
                + (ParentFK_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) )
                + (ParentFK_2 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) )
                + (Description_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(Description_1, false) )
                + (CustomCode1_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(CustomCode1_1, false) )
                + (CustomCode2_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(CustomCode2_1, false) )
                + (CustomCode3_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(CustomCode3_1, false) )
                + (CustomCode4_1 == null ? "" : " ," + ErpWeb.Services.MyCode.Utils.valNull(CustomCode4_1, false) )
                ;

            return out_string;
        }
    }


}
