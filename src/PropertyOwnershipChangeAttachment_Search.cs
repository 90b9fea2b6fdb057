using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#pragma warning disable 1591
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyOwnershipChangeAttachment_Search
    {
        private string sysDataSP = "PropertyOwnershipChangeAttachment_DataSet";

        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public string Search() {
            string sSearch = "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +", @SessionID='"+ Utils.GetSessionValue(Sessions.SessionID) + "'";
			sSearch += EntryID_1.HasValue? ", @EntryID_1="+Utils.valNull(EntryID_1.ToString(), true): "";
			sSearch += EntryID_2.HasValue? ", @EntryID_2="+Utils.valNull(EntryID_2.ToString(), true): "";
			sSearch += PropertyOwnershipChangeFK_1.HasValue ? ", @PropertyOwnershipChangeFK_1=" + Utils.valNull(PropertyOwnershipChangeFK_1.ToString(), true) : "";
            sSearch += PropertyOwnershipChangeFK_2.HasValue ? ", @PropertyOwnershipChangeFK_2=" + Utils.valNull(PropertyOwnershipChangeFK_2.ToString(), true) : "";
            sSearch += Filename_1 != null? ", @Filename_1="+Utils.valNull(Filename_1): "";
            sSearch += FileSize_1.HasValue? ", @FileSize_1="+Utils.valNull(FileSize_1.ToString(), true): "";
            sSearch += FileSize_2.HasValue? ", @FileSize_2="+Utils.valNull(FileSize_2.ToString(), true): "";
			sSearch += MimeType_1 != null ? ", @MimeType_1=" + Utils.valNull(MimeType_1) : "";
            sSearch += Notes_1 != null? ", @Notes_1="+Utils.valNull(Notes_1): "";
            sSearch += AttachmentType_1.HasValue? ", @AttachmentType_1="+Utils.valNull(AttachmentType_1.ToString(), true): "";
            sSearch += AttachmentType_2.HasValue ? ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "";
            return sSearch;
        }
		#endif
	}
}
#pragma warning restore 1591
