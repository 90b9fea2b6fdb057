/*
 * Holds optional filter values for agent rows on a tax audit team and turns the ones that are set
 * into the text of a call to a search stored procedure. Callers set the filters, then call Search
 * to get the command text; nothing is run against the database here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TaxAuditTeamAgent_Search
    {
        /// <summary>
        /// Each filter is nullable and comes as a _1/_2 pair; a null value keeps its parameter out
        /// of the command entirely, so it is not sent at all.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _TaxAuditFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _TaxAuditFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _Agent_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32? _Agent_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateStarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateStarted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateEnded_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime? _DateEnded_2;
        /// <summary>
        /// The boolean filters are nullable so that null can mean no filter, kept apart from an
        /// actual false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean? _IsTeamLeader_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean? _IsTeamLeader_2;

        private string _ModelName = "TaxAuditTeamAgent_Search";

        /// <summary>
        /// Leaves every filter null, so Search on a fresh object sends only the user and session
        /// parameters.
        /// </summary>
        public TaxAuditTeamAgent_Search()
        {
        }

        /// <summary>
        /// Builds the Exec text by appending one named parameter for each filter that has a value;
        /// each piece starts with its own comma, so any mix of set filters still gives a
        /// well-formed list.
        /// </summary>
        public string Search()
        {
            // With only Agent_1 set to 7 and SysDataSP null, the text is Exec
            // sp_SearchTaxAuditTeamAgent, then the session user ID, the quoted session ID, and ,
            // @Agent_1 = whatever valNull gives for 7; numbers and booleans go through valNull
            // with true, and dates pass through ToDateString first.
            return "Exec sp_Search" + SysDataSP + "TaxAuditTeamAgent "
                + "  @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ""
                + ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (!EntryID_1.HasValue ? ""
                    : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? ""
                    : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!TaxAuditFK_1.HasValue ? ""
                    : ", @TaxAuditFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_1.ToString(), true))
                + (!TaxAuditFK_2.HasValue ? ""
                    : ", @TaxAuditFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuditFK_2.ToString(), true))
                + (!Agent_1.HasValue ? ""
                    : ", @Agent_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Agent_1.ToString(), true))
                + (!Agent_2.HasValue ? ""
                    : ", @Agent_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Agent_2.ToString(), true))
                + (!DateStarted_1.HasValue ? ""
                    : ", @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
                + (!DateStarted_2.HasValue ? ""
                    : ", @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
                + (!DateEnded_1.HasValue ? ""
                    : ", @DateEnded_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateEnded_1)))
                + (!DateEnded_2.HasValue ? ""
                    : ", @DateEnded_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateEnded_2)))
                + (!IsTeamLeader_1.HasValue ? ""
                    : ", @IsTeamLeader_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsTeamLeader_1.ToString(), true))
                ;
        }
    }
}
