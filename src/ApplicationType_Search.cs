using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ApplicationType_Search
    {
        #if REPEAT // built in ApplicationType_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo";
        #endif

        public string Search()
        {
            return
                $"SELECT * FROM {SysDataSP}_lstApplicationTypeExtended(" +
                $"'{Utils.GetSessionValue(Sessions.UserEntryID)}', " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, '', 1, 1 * 1000000000) WHERE 1=1" +
                $"{(this.EntryID_1 == null ? "" : " AND EntryID >= " + Utils.valNull(this.EntryID_1.ToString(), isInt: true))}" +
                $"{(this.EntryID_2 == null ? "" : " AND EntryID <= " + Utils.valNull(this.EntryID_2.ToString(), isInt: true))}" +
                $"{(this.ApplicationTypeName_1 == null ? "" : " AND ApplicationTypeName LIKE " + Utils.valNull(this.ApplicationTypeName_1, isInt: false))}" +
                $"{(this.ViewTemplate_1 == null ? "" : " AND ViewTemplate LIKE " + Utils.valNull(this.ViewTemplate_1, isInt: false))}" +
                $"{(this.ReportTemplate_1 == null ? "" : " AND ReportTemplate LIKE " + Utils.valNull(this.ReportTemplate_1, isInt: false))}";
        }
    }
}
