/*
 * Holds optional filter values for a playlist search and turns them into the text of one EXEC
 * statement. Search() takes the procedure name from SysDataSP and always passes the session's user
 * and session ID. It then adds one named parameter for each filter that is set and skips the null
 * ones. The string is only built here, so callers execute it elsewhere.
 */
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlayList_Search // Search Parameters
    {
        private System.Nullable<System.Int32> _EntryID_1;
        private System.String _PlayListName_1;
        private System.Nullable<System.Int32> _GarvaliaDeviceFK_1;
        private System.Nullable<System.Int32> _GarvaliaDeviceFK_2;
        /// <summary>
        /// Default procedure name. The class-level Bind attribute keeps SysDataSP out of MVC model
        /// binding, and the private getter means only Search reads it.
        /// </summary>
        private System.String _SysDataSP = "dbo.PlayList";

        public System.String SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }

        #region Fields Search
            public System.Nullable<System.Int32> EntryID_1 { get { return this._EntryID_1; } set { this._EntryID_1 = value; } } //InternalId
            public System.String PlayListName_1 { get { return this._PlayListName_1; } set { this._PlayListName_1 = value; } }
            public System.Nullable<System.Int32> GarvaliaDeviceFK_1 { get { return this._GarvaliaDeviceFK_1; } set { this._GarvaliaDeviceFK_1 = value; } }
            public System.Nullable<System.Int32> GarvaliaDeviceFK_2 { get { return this._GarvaliaDeviceFK_2; } set { this._GarvaliaDeviceFK_2 = value; } }
        #endregion

        public string Search()
        {
            // A set filter becomes ",@_Name=value". For example, EntryID_1 = 5 with all else null
            // appends ",@_EntryID_1=" plus valNull's output for "5" after the session parameters.
            // Numeric filters call valNull with true, and PlayListName_1 calls it with false.
            return "EXEC " + this.SysDataSP
                + " @_CreatedBy="   + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                + ",@_SessionID="   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                + (!EntryID_1.HasValue ? "" : ",@_EntryID_1="   + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@_EntryID_2="   + Utils.valNull(EntryID_2.ToString(), true))
                + (PlayListName_1 == null ? "" : ",@_PlayListName_1="   + Utils.valNull(PlayListName_1, false))
                + (!GarvaliaDeviceFK_1.HasValue ? "" : ",@_GarvaliaDeviceFK_1="   + Utils.valNull(GarvaliaDeviceFK_1.ToString(), true))
                + (!GarvaliaDeviceFK_2.HasValue ? "" : ",@_GarvaliaDeviceFK_2="   + Utils.valNull(GarvaliaDeviceFK_2.ToString(), true))
                ;
        }   //Search


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_2 { get; set; }
    }
}
