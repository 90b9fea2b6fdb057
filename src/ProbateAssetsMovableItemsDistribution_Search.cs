using System.Globalization;
namespace ErpWeb.Services.Models
{
    #region ProbateAssetsMovableItemsDistribution_Search

    public partial class ProbateAssetsMovableItemsDistribution_Search
    {
        string _sysDataSP = Constant.Schema + ".ProbateStuffDistribution_X";

        public ProbateAssetsMovableItemsDistribution_Search() { }

        #region Properties

        #if REPEAT // built in ProbateAssetsMovableItemsDistribution_Search.Criteria.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif

        #endregion

        #if REPEAT // built in ProbateAssetsMovableItemsDistribution_Search.Criteria.cs
        public string Search()
        {
            var fldEntryID_1 = EntryID_1.HasValue ? Constant.And + "EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "";
            var fldEntryID_2 = EntryID_2.HasValue ? Constant.And + "EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "";
            var fldProbateAssetsMovableItemsFK_1 = ProbateAssetsMovableItemsFK_1.HasValue ? Constant.And + "ProbateAssetsMovableItemsFK >= " + MyCode.Utils.valNull(ProbateAssetsMovableItemsFK_1.ToString(), true) : "";
            var fldProbateAssetsMovableItemsFK_2 = ProbateAssetsMovableItemsFK_2.HasValue ? Constant.And + "ProbateAssetsMovableItemsFK <= " + MyCode.Utils.valNull(ProbateAssetsMovableItemsFK_2.ToString(), true) : "";
            var fldProbateRelativesFK_1 = ProbateRelativesFK_1.HasValue ? Constant.And + "ProbateRelativesFK >= " + MyCode.Utils.valNull(ProbateRelativesFK_1.ToString(), true) : "";
            var fldProbateRelativesFK_2 = ProbateRelativesFK_2.HasValue ? Constant.And + "ProbateRelativesFK <= " + MyCode.Utils.valNull(ProbateRelativesFK_2.ToString(), true) : "";
            var fldAmountDue_1 = AmountDue_1.HasValue ? Constant.And + "AmountDue >= " + MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            var fldAmountDue_2 = AmountDue_2.HasValue ? Constant.And + "AmountDue <= " + MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";

            return Constant.Exec + SysDataSP + Constant.Entry + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + Constant.Compress + MyCode.Utils.GetSessionValue(Sessions.SessionID) + fldEntryID_1 + fldEntryID_2 + fldProbateAssetsMovableItemsFK_1 + fldProbateAssetsMovableItemsFK_2 + fldProbateRelativesFK_1 + fldProbateRelativesFK_2 + fldAmountDue_1 + fldAmountDue_2;
        }
        #endif
    }

    #endregion
}
