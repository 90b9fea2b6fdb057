/*
 * Builds one text command from search filters. Search joins fixed fragments, the SysDataSP value,
 * the session's user entry ID and session ID, and one fragment for each filter that has a value.
 */
namespace ErpWeb.Services.Models
{
    using A;
    using ErpWeb.Services.MyCode;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BirthsAttachmentType_Search
    {
        private string _entityName = OTWB.B(320539);

        public string Search()
        {
            // Each unset filter adds an empty string, so only filters with values reach the
            // result. The name filter passes false to Utils.valNull, and the others pass true.
            string[] textArray2 = new string[] { OTWB.B(5722), SysDataSP, OTWB.B(16373), Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)), OTWB.B(16392), Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)), this.EntryID_1.HasValue ? (OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true)) : "", (this.EntryID_2 != null) ? (OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true)) : "", (this.BirthsAttachmentTypeName_1 == null) ? "" : (OTWB.B(320592) + Utils.valNull(this.BirthsAttachmentTypeName_1, false)), !this.IsRequired_1.HasValue ? "" : (OTWB.B(25044) + Utils.valNull(this.IsRequired_1.ToString(), true)) };
            return string.Concat(textArray2);
        }
        public string BirthsAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string SysDataSP { get; set; }
    }
}
