/*
 * Collects optional filter values and turns them into the text of an exec call for a stored
 * procedure named by SysDataSP. Callers set the filter properties and then call Search. Search
 * runs nothing itself and only returns the command string.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GalriniaClientProjectFramework_Search
    {
        /// <summary>
        /// The Bind attribute keeps MVC model binding from filling this property, and the private
        /// getter means only Search reads it. The procedure name therefore comes from this
        /// initializer or from code that sets it directly, not from posted values.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(1338585);
        public string Search()
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} "
                    + $",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +  (EntryID_1 == null ? "" : $",@EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
                    +  (EntryID_2 == null ? "" : $",@EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
                    +  (GalriniaClientProjectFK_1 == null ? "" : $",@GalriniaClientProjectFK_1={MyCode.Utils.valNull(GalriniaClientProjectFK_1.ToString(), true)}")
                    +  (GalriniaClientProjectFK_2 == null ? "" : $",@GalriniaClientProjectFK_2={MyCode.Utils.valNull(GalriniaClientProjectFK_2.ToString(), true)}")
                    +  (GalriniaFrameworkFK_1 == null ? "" : $",@GalriniaFrameworkFK_1={MyCode.Utils.valNull(GalriniaFrameworkFK_1.ToString(), true)}")
                    +  (GalriniaFrameworkFK_2 == null ? "" : $",@GalriniaFrameworkFK_2={MyCode.Utils.valNull(GalriniaFrameworkFK_2.ToString(), true)}")
                    +  (FolderPath_1 == null ? "" : $",@FolderPath_1={MyCode.Utils.valNull(FolderPath_1)}")
                    +  (ReferenceUrl_1 == null ? "" : $",@ReferenceUrl_1={MyCode.Utils.valNull(ReferenceUrl_1)}")
                    ;
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? GalriniaClientProjectFK_1 { get; set; }
        public int? GalriniaClientProjectFK_2 { get; set; }
        public int? GalriniaFrameworkFK_1 { get; set; }
        public int? GalriniaFrameworkFK_2 { get; set; }
        public string ReferenceUrl_1 { get; set; }
        public string FolderPath_1 { get; set; }
    }
}
