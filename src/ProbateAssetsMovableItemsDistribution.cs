/*
 * Maps one row linking a movable item to a relative with an amount due, and builds text and
 * stored-procedure calls from it. ToStringUrlParameters is the single serializer, and ToString,
 * ToStringUrl and ToStringJson only post-process its output. The two navigation properties load
 * their parent rows on first read through DTO queries and cache them per instance. The static
 * command builders all share the settable SysDataSP procedure name and read the user and session
 * ids from the current session on every call.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #region ProbateAssetsMovableItemsDistribution

    [Table("tbProbateAssetsMovableItemsDistribution", Schema = "dbo")]
    public class ProbateAssetsMovableItemsDistribution
    {
        #region Properties

        #region Columns

        #region Primary Key

        public int EntryID { get; set; }

        #endregion

        public int ProbateAssetsMovableItemsFK { get; set; }

        public int ProbateRelativesFK { get; set; }

        /// <summary>
        /// Defaults to 0, which ToStringUrlParameters treats as unset and leaves out.
        /// </summary>
        public decimal AmountDue { get; set; } = 0;

        public int? CreatedBy { get; set; } = null;

        public System.DateTime? CreatedOn { get; set; } = null;

        public int? UpdatedBy { get; set; } = null;

        public System.DateTime? UpdatedOn { get; set; } = null;

        public bool IsDeleted { get; set; } = false;

        public long SysRowVersion { get; set; } = 0;

        public string SysRef { get; set; } = null;
        #endregion

        #region Model

        public string _ModelName
        {
            get
            {
                return "ProbateAssetsMovableItemsDistribution";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbProbateAssetsMovableItemsDistribution";
            }
        }

        /// <summary>
        /// Built from Constant.Schema plus the model name, not from _TableName.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM " + Constant.Schema + ".ProbateAssetsMovableItemsDistribution";
            }
        }

        #endregion

        #region Conversion

        public override string ToString()
        {
            // Strips every brace and comma, so the pairs run together with no separator; EntryID 5
            // with nothing else set gives "EntryID": 5"IsDeleted": false"SysRowVersion": 0.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so parent rows are read through the navigation
            // properties and nested; after the braces go, ":null," becomes ":," and doubled commas
            // collapse to one.
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace(":null,", ":,").Replace("{ \"0\"", "[ {\"0\"").Replace(",,", ",");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A column is written only when it holds a value: ids below 1, a zero AmountDue, null
            // audit fields and an empty SysRef are skipped, while IsDeleted (lowercased) and
            // SysRowVersion always appear. Every pair ends with a comma, so EntryID 5 alone gives
            // {"EntryID": 5,"IsDeleted": false,"SysRowVersion": 0,}. With withParents set, each
            // foreign key is replaced by the parent's own serialization, passing the flag down.
            var str = "{" +
            (EntryID < 1 ? "" : "\"EntryID\": " + EntryID.ToString() + ",") +
            (ProbateAssetsMovableItemsFK < 1 ? "" : withParents ? "\"ProbateAssetsMovableItemsProbateAssetsMovableItemsFK\": " + ProbateAssetsMovableItemsProbateAssetsMovableItemsFK.ToStringUrlParameters(withParents) + "," : "\"ProbateAssetsMovableItemsFK\": " + ProbateAssetsMovableItemsFK.ToString() + ",") +
            (ProbateRelativesFK < 1 ? "" : withParents ? "\"ProbateRelativesProbateRelativesFK\": " + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "," : "\"ProbateRelativesFK\": " + ProbateRelativesFK.ToString() + ",") +
            (AmountDue == 0M ? "" : "\"AmountDue\": " + AmountDue.ToString() + ",") +
            (CreatedBy == null ? "" : "\"CreatedBy\": " + CreatedBy.ToString() + ",") +
            (CreatedOn == null ? "" : "\"CreatedOn\": " + CreatedOn.ToString() + ",") +
            (UpdatedBy == null ? "" : "\"UpdatedBy\": " + UpdatedBy.ToString() + ",") +
            (UpdatedOn == null ? "" : "\"UpdatedOn\": " + UpdatedOn.ToString() + ",") +
            "\"IsDeleted\": " + IsDeleted.ToString().ToLower() + "," +
            "\"SysRowVersion\": " + SysRowVersion.ToString() + "," +
            (string.IsNullOrEmpty(SysRef) ? "" : ",\"SysRef\": \"" + SysRef + "\",") +
            "}";

            return str;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
        }

        #endregion

        #endregion

        #region Navigation

        [InverseProperty("ProbateAssetsMovableItemsDistributionProbateAssetsMovableItemsFKs")]
        [ForeignKey("ProbateAssetsMovableItemsFK")]
        public virtual ProbateAssetsMovableItems ProbateAssetsMovableItemsProbateAssetsMovableItemsFK
        {
            // Loads the parent by EntryID on first read and stores it in the private field; if no
            // row is found the field stays null and the next read queries again.
            get
            {
                // A key below 1 means no parent is set, so no query runs.
                if (ProbateAssetsMovableItemsFK < 1)
                {
                    return null;
                }
                else return _ProbateAssetsMovableItemsProbateAssetsMovableItemsFK = _ProbateAssetsMovableItemsProbateAssetsMovableItemsFK == null ? DTO.ProbateAssetsMovableItems_X("SELECT * FROM tbProbateAssetsMovableItems WHERE EntryID = " + ProbateAssetsMovableItemsFK.ToString()).FirstOrDefault() : _ProbateAssetsMovableItemsProbateAssetsMovableItemsFK;
            }
        }
        /// <summary>
        /// Cache for the getter above; nothing in this class clears it.
        /// </summary>
        private ProbateAssetsMovableItems _ProbateAssetsMovableItemsProbateAssetsMovableItemsFK;

        [InverseProperty("ProbateAssetsMovableItemsDistributionProbateRelativesFKs")]
        [ForeignKey("ProbateRelativesFK")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            // Same load-once pattern as the movable item parent, keyed on ProbateRelativesFK.
            get
            {
                if (ProbateRelativesFK < 1)
                {
                    return null;
                }
                else return _ProbateRelativesProbateRelativesFK = _ProbateRelativesProbateRelativesFK == null ? DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID = " + ProbateRelativesFK.ToString()).FirstOrDefault() : _ProbateRelativesProbateRelativesFK;
            }
        }
        private ProbateRelatives _ProbateRelativesProbateRelativesFK;


        #endregion

        #region Constant

        /// <summary>
        /// Static, so setting it changes the procedure used by every instance and every later call
        /// in the process; the getter is private, so only this class's builders read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = Constant.Schema + ".ProbateStuffDistribution_X";

        #endregion

        #region Standard SP calls

        /// <summary>
        /// Builds the paged listing call: procedure, user id, quoted session id, search text
        /// through valNull, then page number and size in invariant culture; the defaults ask for
        /// page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The Row methods share the prefix of ALL and differ only in the direction token written
        /// before the id: RowFirst "&gt;", RowLast "&lt;", RowPrevious "&lt;&lt;", RowNext
        /// "&gt;&gt;".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", >, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", <, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", <<, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", >>, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }

    #endregion
}
