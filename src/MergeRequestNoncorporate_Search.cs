using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///Merge request for non-corporate
    ///</summary>
    public partial class MergeRequestNoncorporate_Search
    {
        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? A;

        ///<summary>
        ///C-150 {validation-}
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string B;

        ///<summary>
        ///C-150 {validation-}
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string C;

        ///<summary>
        ///E-38 {validation-Required} \ Non-Corporate 1
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? D;

        ///<summary>
        ///Non-Corproate 2
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? E;

        ///<summary>
        ///C
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string F;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? G;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? H;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? I;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? J;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? K;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? L;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string M;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string N;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? O;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? P;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string Q;

        ///<summary>
        ///E-0
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? R;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? S;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? T;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? U;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? V;

        private string W = "erp.pMergeRequestNoncorporate";

        ///<summary>
        ///Constructor
        ///</summary>
        #if REPEAT // built in MergeRequestNoncorporate_Search.Criteria.cs
        public MergeRequestNoncorporate_Search() { }
        #endif
        #region 0.2. Database SysDataSP enabled to update the stored procedure name for all 
        #if REPEAT // built in MergeRequestNoncorporate_Search.Criteria.cs
        public string SysDataSP { private get { return W; } set { W = value; } }
        #endif
        ///<summary>
        ///Function: Search
        ///Purpose: to render all set search parameters into the stored procedure call
        ///</summary>
        #if REPEAT // built in MergeRequestNoncorporate_Search.Criteria.cs
        public string Search() => "EXEC " + SysDataSP + " '[#Search]',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), Quotes: true)) : "") + (EntryID_2.HasValue ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), Quotes: true)) : "") + (OldNoncorporateFullName_1 != null ? (",@OldNoncorporateFullName_1=" + Utils.valNull(OldNoncorporateFullName_1, Quotes: false)) : "") + (NewNoncorporateFullName_1 != null ? (",@NewNoncorporateFullName_1=" + Utils.valNull(NewNoncorporateFullName_1, Quotes: false)) : "") + (OldEntryId_1.HasValue ? (",@OldEntryId_1=" + Utils.valNull(OldEntryId_1.ToString(), Quotes: true)) : "") + (OldEntryId_2.HasValue ? (",@OldEntryId_2=" + Utils.valNull(OldEntryId_2.ToString(), Quotes: true)) : "") + (NewEntryId_1.HasValue ? (",@NewEntryId_1=" + Utils.valNull(NewEntryId_1.ToString(), Quotes: true)) : "") + (NewEntryId_2.HasValue ? (",@NewEntryId_2=" + Utils.valNull(NewEntryId_2.ToString(), Quotes: true)) : "") + (ReasonForMerge_1 != null ? (",@ReasonForMerge_1=" + Utils.valNull(ReasonForMerge_1, Quotes: false)) : "") + (ReviewedBy_1.HasValue ? (",@ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), Quotes: true)) : "") + (ReviewedBy_2.HasValue ? (",@ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), Quotes: true)) : "") + (ReviewedOn_1.HasValue ? (",@ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1))) : "") + (ReviewedOn_2.HasValue ? (",@ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2))) : "") + (ApprovedBy_1.HasValue ? (",@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), Quotes: true)) : "") + (ApprovedBy_2.HasValue ? (",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), Quotes: true)) : "") + (ApprovedOn_1.HasValue ? (",@ApprovedOn_1=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1))) : "") + (ApprovedOn_2.HasValue ? (",@ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2))) : "") + (EmployeeQueriesFK_1.HasValue ? (",@EmployeeQueriesFK_1=" + Utils.valNull(EmployeeQueriesFK_1.ToString(), Quotes: true)) : "") + (EmployeeQueriesFK_2.HasValue ? (",@EmployeeQueriesFK_2=" + Utils.valNull(EmployeeQueriesFK_2.ToString(), Quotes: true)) : "");
        #endif
        #endregion 0.2.
    }
}
