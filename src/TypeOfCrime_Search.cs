using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // TypeOfCrime
    public partial class TypeOfCrime_Search
    {
        #region Methods
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "1")
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (TypeOfCrimeName_1 == null ? "" : ", @TypeOfCrimeName_1=" + Utils.valNull(TypeOfCrimeName_1, false));
        }
        #endregion
    }
}
