/*
 * Builds the text of a stored-procedure EXEC call that searches vessel operations from pairs of
 * optional criteria. The current user's entry id and session id always come first. After them,
 * each criterion that has a value adds one named parameter. Criteria left null add nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic; // List, IEnumerable<T>
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Linq.Expressions;


namespace ErpWeb.Services.Models
{
/// <summary>
/// MVC model binding never sets SysDataSP from request data, so only code can change which
/// procedure Search names.
/// </summary>
[Bind(Exclude = "SysDataSP")]
public class VesselOperation_Search
    {
        /// <summary>
        /// Each _1/_2 pair is nullable, and a null member is omitted from the EXEC text rather than
        /// sent as a parameter.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VesselFK_1 { get; set; }
        public int? VesselFK_2 { get; set; }
        public int? OperationalAreaFK_1 { get; set; }
        public int? OperationalAreaFK_2 { get; set; }
        /// <summary>
        /// Date criteria are passed through Utils.ToDateString and then valNull without the second
        /// argument, unlike the integer criteria, which use ToString and valNull(..., true).
        /// </summary>
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        /// <summary>
        /// The default procedure name, in brackets, is inserted verbatim right after "EXEC ".
        /// </summary>
        private string sysDataSP = "[usp_VesselOperation_Search]";
        public string SysDataSP
        {
            // Only Search reads the name; the public setter lets callers point the same criteria
            // at another procedure.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public VesselOperation_Search() { }
        public string Search()
        {
            return "EXEC " + SysDataSP +
            " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (!VesselFK_1.HasValue ? "" : ", @VesselFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VesselFK_1.ToString(), true)) +
            (!VesselFK_2.HasValue ? "" : ", @VesselFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VesselFK_2.ToString(), true)) +
            (!OperationalAreaFK_1.HasValue ? "" : ", @OperationalAreaFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OperationalAreaFK_1.ToString(), true)) +
            (!OperationalAreaFK_2.HasValue ? "" : ", @OperationalAreaFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(OperationalAreaFK_2.ToString(), true)) +
            (!DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) +
            (!DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) +
            (!DateStopped_1.HasValue ? "" : ", @DateStopped_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1))) +
            (!DateStopped_2.HasValue ? "" : ", @DateStopped_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)));
        }
    }
}
