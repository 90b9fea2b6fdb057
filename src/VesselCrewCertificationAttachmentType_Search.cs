/*
 * Builds a SQL query string that reads rows from a function-style source named by SysDataSP and
 * narrows them with optional range and match filters. Callers set the filter properties and then
 * call Search, which leaves out each filter that is null.
 */
using System.Data.SqlClient;
using System.Diagnostics;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselCrewCertificationAttachmentType_Search
    {

        /// <summary>
        /// The getter is private and Bind excludes this property, so MVC model binding won't set it
        /// from request data. Only code can assign it, and Search reads it as the FROM source.
        /// </summary>
        public string SysDataSP { private get; set; } = "pgVesselCrewCertificationAttachmentTypeRows";

        /// <summary>
        /// Backing fields are hidden from the debugger, so only the public properties show during
        /// inspection.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VesselCrewCertificationAttachmentTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VesselCrewCertificationAttachmentTypeName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;




        public VesselCrewCertificationAttachmentType_Search()
        {
        }





        public string Search()
        {
            // The source is called with the session's user entry ID and the quoted session ID,
            // each falling back to "-1" when absent. WHERE 1 = 1 lets every optional filter start
            // with AND. For example, EntryID_1 = 5 and EntryID_2 = 10 with the rest null add only
            // p.EntryID >= and p.EntryID <= conditions, with values passed through valNull.
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}) p WHERE 1 = 1" +
                $"{(!EntryID_1.HasValue ? "" : $" AND p.EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(!EntryID_2.HasValue ? "" : $" AND p.EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(VesselCrewCertificationAttachmentTypeName_1 == null ? "" : $" AND p.VesselCrewCertificationAttachmentTypeName LIKE " + MyCode.Utils.valNull(VesselCrewCertificationAttachmentTypeName_1, false))}" +
                $"{(!IsRequired_1.HasValue ? "" : $" AND p.IsRequired = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true))}";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// Upper bound of the EntryID range. Both bounds are inclusive, and either can be set
        /// alone.
        /// </summary>
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        /// <summary>
        /// Matched with LIKE rather than equality.
        /// </summary>
        public string VesselCrewCertificationAttachmentTypeName_1 { get { return _VesselCrewCertificationAttachmentTypeName_1; } set { _VesselCrewCertificationAttachmentTypeName_1 = value; } }
    }
}
