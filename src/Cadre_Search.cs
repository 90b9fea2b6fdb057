/*
 * Builds one search text by joining a settable leading value, two session values and up to three
 * optional filters. Each filter adds its own piece only when it has a value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using A;
using ErpWeb.Services.MyCode;

#nullable disable

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so a request cannot set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Cadre_Search
    {
        #region Properties

        public string SysDataSP
        {
            // The getter is private, so only Search reads the value.
            private get => _SysDataSP;
            set
            {
                _SysDataSP = value;
            }
        }
        string _SysDataSP = OTWB.B(1231528);

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string CadreName_1 { get; set; }
        #endregion

        #region Constructor

        public Cadre_Search()
        {
        }
        #endregion

        #region Main SP

        /// <summary>
        /// A null filter adds the OTWB.B(110) piece instead. With EntryID_1 = 5 and the other two
        /// filters null, the text has EntryID_1's piece followed by valNull("5", true), then
        /// OTWB.B(110) twice.
        /// </summary>
        public string Search() => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? OTWB.B(110) : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? OTWB.B(110) : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (CadreName_1 == null ? OTWB.B(110) : OTWB.B(1231551) + Utils.valNull(CadreName_1, false));
        #endregion
    }
}
