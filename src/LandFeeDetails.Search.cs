/*
 * Holds optional filter values for searching land fee detail rows and turns them into one text
 * command that calls a stored procedure. Each numeric column has a pair of nullable bounds, _1 for
 * the low end and _2 for the high end, and the description has a contains match. Search reads
 * these properties plus two session values and appends one condition per bound that is set.
 * Callers therefore fill the properties first and then call Search.
 */
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LandFeeDetails_Search 
    {
        #region Model
        /// <summary>
        /// Each _1/_2 pair forms an inclusive range. A null side adds no condition, so setting one
        /// side alone gives an open-ended range.
        /// </summary>
        private int? _EntryID_1;
        private int? _EntryID_2;
        private int? _LandFeeHeaderFK_1;
        private int? _LandFeeHeaderFK_2;
        /// <summary>
        /// Search matches ItemDescription_1 as a substring rather than using it as a bound.
        /// </summary>
        private string _ItemDescription_1;
        private string _ItemDescription_2;
        private decimal? _Amount_1;
        private decimal? _Amount_2;
        private int? _PostingChartFK_1;
        private int? _PostingChartFK_2;
        /// <summary>
        /// This is the name of the procedure that Search calls. The Bind attribute on the class
        /// stops MVC model binding from filling it from posted values, so only code changes it.
        /// </summary>
        private string _SysDataSP = "LandFeeDetails_SysDataSP";


        public LandFeeDetails_Search()
        {
        }        

        #region Generated Properties
        public int? EntryID_1
        {
            get => _EntryID_1;
            set {
                // Compare-then-assign leaves the field as it is when the value already matches,
                // with no other side effect. Every setter below works the same way.
                if (_EntryID_1 != value)
                {
                        _EntryID_1 = value;
                }
            }
        }
        public int? EntryID_2
        {
            get => _EntryID_2;
            set {
                if (_EntryID_2 != value)
                {
                        _EntryID_2 = value;
                }
            }
        }
        public int? LandFeeHeaderFK_1
        {
            get => _LandFeeHeaderFK_1;
            set {
                if (_LandFeeHeaderFK_1 != value)
                {
                        _LandFeeHeaderFK_1 = value;
                }
            }
        }
        public int? LandFeeHeaderFK_2
        {
            get => _LandFeeHeaderFK_2;
            set {
                if (_LandFeeHeaderFK_2 != value)
                {
                        _LandFeeHeaderFK_2 = value;
                }
            }
        }
        public string ItemDescription_1
        {
            get => _ItemDescription_1;
            set {
                if (_ItemDescription_1 != value)
                {
                        _ItemDescription_1 = value;
                }
            }
        }
        public decimal? Amount_1
        {
            get => _Amount_1;
            set {
                if (_Amount_1 != value)
                {
                        _Amount_1 = value;
                }
            }
        }
        public decimal? Amount_2
        {
            get => _Amount_2;
            set {
                if (_Amount_2 != value)
                {
                        _Amount_2 = value;
                }
            }
        }
        public int? PostingChartFK_1
        {
            get => _PostingChartFK_1;
            set {
                if (_PostingChartFK_1 != value)
                {
                        _PostingChartFK_1 = value;
                }
            }
        }
        public int? PostingChartFK_2
        {
            get => _PostingChartFK_2;
            set {
                if (_PostingChartFK_2 != value)
                {
                        _PostingChartFK_2 = value;
                }
            }
        }
        #endregion

        #region Html Properties

        #endregion Html

        #region Helpers

        #endregion

        #region Methods
        /// <summary>
        /// Starts with the procedure name and the caller's user entry ID and session ID from
        /// session state. It then adds each filter in a fixed order: EntryID, LandFeeHeaderFK,
        /// ItemDescription, Amount, PostingChartFK.
        /// </summary>
        public string Search()
        {
            // Example: with EntryID_1 = 5, Amount_2 = 100 and the rest null, only "and EntryID >=
            // " plus Utils.valNull("5", true) and "and Amount <= " plus Utils.valNull("100", true)
            // are added. Numbers pass true to valNull; the description passes false and is wrapped
            // in N'%' + ... + '%'.
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)}{(!EntryID_1.HasValue ? "" : $"and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : $"and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))}{(!LandFeeHeaderFK_1.HasValue ? "" : $"and LandFeeHeaderFK >= " + Utils.valNull(LandFeeHeaderFK_1.ToString(), true))}{(!LandFeeHeaderFK_2.HasValue ? "" : $"and LandFeeHeaderFK <= " + Utils.valNull(LandFeeHeaderFK_2.ToString(), true))}{(ItemDescription_1 == null ? "" : $"and ItemDescription LIKE N'%' + " + Utils.valNull(ItemDescription_1, false) + " + '%'")}{(!Amount_1.HasValue ? "" : $"and Amount >= " + Utils.valNull(Amount_1.ToString(), true))}{(!Amount_2.HasValue ? "" : $"and Amount <= " + Utils.valNull(Amount_2.ToString(), true))}{(!PostingChartFK_1.HasValue ? "" : $"and PostingChartFK >= " + Utils.valNull(PostingChartFK_1.ToString(), true))}{(!PostingChartFK_2.HasValue ? "" : $"and PostingChartFK <= " + Utils.valNull(PostingChartFK_2.ToString(), true))}";
        }
        #endregion
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
