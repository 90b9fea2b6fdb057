using SD = System.Diagnostics;
using SDA = System.ComponentModel.DataAnnotations;
using SDAS = System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocationAttachment_Search
    {
        
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _AddressLocationFK_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _AddressLocationFK_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _Filename_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _Filename_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _FileSize_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _FileSize_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _MimeType_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _MimeType_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _Notes_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _Notes_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _AttachmentType_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _AttachmentType_2;

        #if REPEAT // built in AddressLocationAttachment_Search.Criteria.cs
        private string _SysDataSP = "dbo.SpAddressLocationAttachment_Search";
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        
        public string Search()
        {
            return
                @"EXEC " + SysDataSP + @" @UserEntryID="
                + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID="
                +Utils.GetSessionValue(Sessions.SessionID, @"1")
                        + ( EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "" )
                        + ( EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "" )
                        + ( AddressLocationFK_1.HasValue ? @", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true) : "" )
                        + ( AddressLocationFK_2.HasValue ? @", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true) : "" )
                        + ( Filename_1 != null ? @", @Filename_1=" + Utils.valNull(Filename_1, false) : "" )
                        + ( FileSize_1.HasValue ? @", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : "" )
                        + ( FileSize_2.HasValue ? @", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "" )
                        + ( MimeType_1 != null ? @", @MimeType_1=" + Utils.valNull(MimeType_1, false) : "" )
                        + ( Notes_1 != null ? @", @Notes_1=" + Utils.valNull(Notes_1, false) : "" )
                        + ( AttachmentType_1.HasValue ? @", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : "" )
                        + ( AttachmentType_2.HasValue ? @", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "" );
                        ;
        }
    }

}
