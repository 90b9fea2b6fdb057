using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class KeyPerformanceIndicator_Search 
    {
        #region Model
        private int? _EntryID_1;
        private int? _EntryID_2;
        private string _IndicatorName_1;
        private string _IndicatorName_2;
        private string _SysDataSP = "KeyPerformanceIndicator_SysDataSP";


        public KeyPerformanceIndicator_Search()
        {
        }        

        #region Generated Properties
        public int? EntryID_1
        {
            get => _EntryID_1;
            set {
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
        public string IndicatorName_1
        {
            get => _IndicatorName_1;
            set {
                if (_IndicatorName_1 != value)
                {
                        _IndicatorName_1 = value;
                }
            }
        }
        #endregion

        #region Html Properties

        #endregion Html

        #region Helpers

        #endregion

        #region Methods
        #if REPEAT // built in KeyPerformanceIndicator_Search.cs
        public string Search()
        {
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)}{(!EntryID_1.HasValue ? "" : $"and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : $"and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))}{(IndicatorName_1 == null ? "" : $"and IndicatorName LIKE N'%' + " + Utils.valNull(IndicatorName_1, false) + " + '%'")}";
        }
        #endif
        #endregion
        #endregion
    }
}
