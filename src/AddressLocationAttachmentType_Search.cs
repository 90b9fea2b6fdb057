/*
 * Builds the text of a stored-procedure call that searches address-location attachment types,
 * filtered by optional properties set by the caller. Search starts with the procedure name held in
 * SysDataSP. It adds user and session identifiers read from session values, falling back to "1"
 * when they are absent. It then appends one named parameter for each filter that has a value, and
 * filters left unset are omitted from the call.
 */
using SD = System.Diagnostics;
using SDA = System.ComponentModel.DataAnnotations;
using SDAS = System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressLocationAttachmentType_Search
    {
        
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _AddressLocationAttachmentTypeName_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        string _AddressLocationAttachmentTypeName_2;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        bool? _IsRequired_1;
        [SD.DebuggerBrowsable(SD.DebuggerBrowsableState.Never)]
        bool? _IsRequired_2;

        private string _SysDataSP = "dbo.SpAddressLocationAttachmentType_Search";
        /// <summary>
        /// SysDataSP can be replaced from outside but read only inside the class, and the Bind
        /// attribute excludes it so model binding cannot set it from request data.
        /// </summary>
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        public string Search()
        {
            // Example: with only EntryID_1 = 5 set, the result is the EXEC of
            // dbo.SpAddressLocationAttachmentType_Search with @UserEntryID, @SessionID and
            // @EntryID_1 set to whatever Utils.valNull returns for "5".
            return
                @"EXEC " + SysDataSP + @" @UserEntryID="
                + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID="
                +Utils.GetSessionValue(Sessions.SessionID, @"1")
                        + ( EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "" )
                        + ( EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "" )
                        + ( AddressLocationAttachmentTypeName_1 != null ? @", @AddressLocationAttachmentTypeName_1=" + Utils.valNull(AddressLocationAttachmentTypeName_1, false) : "" )
                        + ( IsRequired_1.HasValue ? @", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true) : "" );
                        ;
        }
        /// <summary>
        /// Null means no filter, while an empty string still counts as set and is passed to the
        /// procedure.
        /// </summary>
        public string AddressLocationAttachmentTypeName_1 { get { return _AddressLocationAttachmentTypeName_1; } set { _AddressLocationAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }

}
