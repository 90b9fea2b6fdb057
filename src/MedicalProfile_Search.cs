namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    //Search Model
    public partial class MedicalProfile_Search
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _NoncorporateFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _NoncorporateFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _MedicalItemFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _MedicalItemFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _EntryDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _EntryDate_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;

        private string _SysDataSP = "dbo.pSysData";

        public MedicalProfile_Search()
        {
        }//Ctor

        #if REPEAT // built in MedicalProfile_Search.Criteria.cs
        public string Search()
        {
            return "EXECUTE " + this.SysDataSP + " 'MedicalProfile_S', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") + (!this.EntryID_1.HasValue ? "" : (", @EntryID_1= "+MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) + (!this.EntryID_2.HasValue ? "" : (", @EntryID_2= "+MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) + (!this.NoncorporateFK_1.HasValue ? "" : (", @MemberFK_1= "+MyCode.Utils.valNull(this.NoncorporateFK_1.ToString(), true))) + (!this.NoncorporateFK_2.HasValue ? "" : (", @MemberFK_2= "+MyCode.Utils.valNull(this.NoncorporateFK_2.ToString(), true))) + (!this.MedicalItemFK_1.HasValue ? "" : (", @MedicalItemFK_1= "+MyCode.Utils.valNull(this.MedicalItemFK_1.ToString(), true))) + (!this.MedicalItemFK_2.HasValue ? "" : (", @MedicalItemFK_2= "+MyCode.Utils.valNull(this.MedicalItemFK_2.ToString(), true))) + (!this.EntryDate_1.HasValue ? "" : (", @EntryDate_1="+MyCode.Utils.valNull(MyCode.Utils.ToDateString((System.DateTime?)this.EntryDate_1)))) + (!this.EntryDate_2.HasValue ? "" : (", @EntryDate_2="+MyCode.Utils.valNull(MyCode.Utils.ToDateString((System.DateTime?)this.EntryDate_2)))) + (this.Notes_1 == null ? "" : ", @Notes_1=" + MyCode.Utils.valNull(this.Notes_1, false))
            ;
        }
        #endif
    } //MedicalProfile_Search
} // ErpWeb.Services.Models
