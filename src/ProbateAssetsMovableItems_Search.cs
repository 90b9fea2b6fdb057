/*
 * Builds a command string that runs a schema-qualified stored procedure with the current session's
 * user entry ID and session ID, followed by optional filter clauses taken from the nullable search
 * properties. A property left null adds nothing, and a set one appends a clause joined by
 * Constant.And. Paired _1/_2 properties give an inclusive lower and upper bound.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    #region ProbateAssetsMovableItems_Search

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsMovableItems_Search
    {
        /// <summary>
        /// This is the default procedure name. The Bind attribute keeps MVC model binding from
        /// setting SysDataSP from the request, though code can still replace it through the setter.
        /// </summary>
        string _sysDataSP = Constant.Schema + ".ProbateAssetsMovableItems_X";

        public ProbateAssetsMovableItems_Search() { }

        #region Properties

        /// <summary>
        /// The getter is private, so only Search reads the value.
        /// </summary>
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        #endregion

        public string Search()
        {
            // For example, EntryID_1 = 5 with EntryID_2 unset adds only the clause "EntryID >= "
            // with 5 passed through valNull.
            var fldEntryID_1 = EntryID_1.HasValue ? Constant.And + "EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "";
            var fldEntryID_2 = EntryID_2.HasValue ? Constant.And + "EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "";
            var fldProbateFK_1 = ProbateFK_1.HasValue ? Constant.And + "ProbateFK >= " + MyCode.Utils.valNull(ProbateFK_1.ToString(), true) : "";
            var fldProbateFK_2 = ProbateFK_2.HasValue ? Constant.And + "ProbateFK <= " + MyCode.Utils.valNull(ProbateFK_2.ToString(), true) : "";
            // Text filters use LIKE with the value as supplied; an empty string still adds a
            // clause, and only null skips it.
            var fldItemDescription = ItemDescription_1 != null ? Constant.And + "ItemDescription LIKE " + MyCode.Utils.valNull(ItemDescription_1) : "";
            // InvariantCulture keeps the decimal separator independent of the server culture, so
            // 1234.5 is written as "1234.5" and not "1234,5".
            var fldCurrentValuation_1 = CurrentValuation_1.HasValue ? Constant.And + "CurrentValuation >= " + MyCode.Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            var fldCurrentValuation_2 = CurrentValuation_2.HasValue ? Constant.And + "CurrentValuation <= " + MyCode.Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            var fldNotes = Notes_1 != null ? Constant.And + "Notes LIKE " + MyCode.Utils.valNull(Notes_1) : "";
            var fldProbateAttachmentFK_1 = ProbateAttachmentFK_1.HasValue ? Constant.And + "ProbateAttachmentFK >= " + MyCode.Utils.valNull(ProbateAttachmentFK_1.ToString(), true) : "";
            var fldProbateAttachmentFK_2 = ProbateAttachmentFK_2.HasValue ? Constant.And + "ProbateAttachmentFK <= " + MyCode.Utils.valNull(ProbateAttachmentFK_2.ToString(), true) : "";

            // The session values come first, then the clauses in a fixed property order.
            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.GetSessionValue(Sessions.SessionID) + fldEntryID_1 + fldEntryID_2 + fldProbateFK_1 + fldProbateFK_2 + fldItemDescription + fldCurrentValuation_1 + fldCurrentValuation_2 + fldNotes + fldProbateAttachmentFK_1 + fldProbateAttachmentFK_2;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? CurrentValuation_1 { get; set; }
        public decimal? CurrentValuation_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ItemDescription_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? ProbateAttachmentFK_1 { get; set; }
        public int? ProbateAttachmentFK_2 { get; set; }
        public int? ProbateFK_1 { get; set; }
        public int? ProbateFK_2 { get; set; }
    }

    #endregion
}
