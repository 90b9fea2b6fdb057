namespace ErpWeb.Services.Models
{
    using A;
    using ErpWeb.Services.MyCode;

    public partial class BirthsAttachment_Search
    {
        private string _entityName = OTWB.B(320139);

        #if REPEAT // built in BirthsAttachment.Mapped.cs
        public string Search()
        {
            string[] textArray2 = new string[] { OTWB.B(5722), SysDataSP, OTWB.B(16373), Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)), OTWB.B(16392), Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)), this.EntryID_1.HasValue ? (OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true)) : "", (this.EntryID_2 != null) ? (OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true)) : "", (this.BirthsFK_1 == null) ? "" : (OTWB.B(320184) + Utils.valNull(this.BirthsFK_1.ToString(), true)), (this.BirthsFK_2 == null) ? "" : (OTWB.B(320217) + Utils.valNull(this.BirthsFK_2.ToString(), true)), (this.Filename_1 == null) ? "" : (OTWB.B(24225) + Utils.valNull(this.Filename_1, false)), (this.FileSize_1 == null) ? "" : (OTWB.B(24258) + Utils.valNull(this.FileSize_1.ToString(), true)), (this.FileSize_2 == null) ? "" : (OTWB.B(24291) + Utils.valNull(this.FileSize_2.ToString(), true)), (this.MimeType_1 == null) ? "" : (OTWB.B(24324) + Utils.valNull(this.MimeType_1, false)), (this.Notes_1 == null) ? "" : (OTWB.B(17503) + Utils.valNull(this.Notes_1, false)), (this.AttachmentType_1 == null) ? "" : (OTWB.B(24357) + Utils.valNull(this.AttachmentType_1.ToString(), true)), (this.AttachmentType_2 == null) ? "" : (OTWB.B(24402) + Utils.valNull(this.AttachmentType_2.ToString(), true)) };
            return string.Concat(textArray2);
        }
        #endif
    }
}
