/*
 * Holds optional filters for the adjoining-street list and turns them into the text of one SQL
 * EXEC call. Search reads the procedure name through SysDataSP and adds the user entry and session
 * identifiers from the session. It then appends one named parameter for each filter property that
 * is set, so the text depends on which filters a caller fills in.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// For Search Parameters
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressStreetAdjoin_Search
    {
        #region Declarations

        /// <summary>
        /// Default procedure name. The Bind exclusion stops MVC model binding from filling
        /// SysDataSP from a request, so only code can replace it.
        /// </summary>
        private string _SysDataSP = "usp_AddressStreetAdjoin_List";

        #endregion

        #region Properties

        public string SysDataSP
        {
            // The getter is private, so outside code can set the name but only Search reads it
            // back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region Constructors

        public AddressStreetAdjoin_Search()
        {
        }

        #endregion

        public string Search()
        {
            // Null filters are left out rather than passed as NULL. For example, with only
            // EntryID_1 set to 5, the text is the EXEC line, both session parameters, then
            // ",@EntryID_1=" followed by what valNull returns for "5" with true.
            return "\nEXEC " + SysDataSP +
                " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (Adjoin0_1 == null ? "" : ",@Adjoin0_1=" + MyCode.Utils.valNull(Adjoin0_1.ToString(), true)) +
                (Adjoin0_2 == null ? "" : ",@Adjoin0_2=" + MyCode.Utils.valNull(Adjoin0_2.ToString(), true)) +
                (Adjoin1_1 == null ? "" : ",@Adjoin1_1=" + MyCode.Utils.valNull(Adjoin1_1.ToString(), true)) +
                (Adjoin1_2 == null ? "" : ",@Adjoin1_2=" + MyCode.Utils.valNull(Adjoin1_2.ToString(), true)) +
                (Adjoin2_1 == null ? "" : ",@Adjoin2_1=" + MyCode.Utils.valNull(Adjoin2_1.ToString(), true)) +
                (Adjoin2_2 == null ? "" : ",@Adjoin2_2=" + MyCode.Utils.valNull(Adjoin2_2.ToString(), true)) +
                (AdjoinCount_1 == null ? "" : ",@AdjoinCount_1=" + MyCode.Utils.valNull(AdjoinCount_1.ToString(), true)) +
                (AdjoinCount_2 == null ? "" : ",@AdjoinCount_2=" + MyCode.Utils.valNull(AdjoinCount_2.ToString(), true));
        }
        /// <summary>
        /// Each nullable filter maps by its exact name to an @-parameter in Search, so renaming one
        /// changes the parameter sent.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Adjoin0_1 { get; set; }
        public int? Adjoin0_2 { get; set; }
        public int? Adjoin1_1 { get; set; }
        public int? Adjoin1_2 { get; set; }
        public int? Adjoin2_1 { get; set; }
        public int? Adjoin2_2 { get; set; }
        public int? AdjoinCount_1 { get; set; }
        public int? AdjoinCount_2 { get; set; }
    }
}
