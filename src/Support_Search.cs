using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;

// Model Support_Search
namespace ErpWeb.Services.Models
{
    public partial class Support_Search
    {
        private string _SelectSQL;
        #region Fields and Properties
        // Search Properties

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif
        private Int32? _EntryID_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif
        private Int32? _EntryID_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ReportedBy_1 { get { return _ReportedBy_1; } set { _ReportedBy_1 = value; } }
        #endif
        private Int32? _ReportedBy_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ReportedBy_2 { get { return _ReportedBy_2; } set { _ReportedBy_2 = value; } }
        #endif
        private Int32? _ReportedBy_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? CustomerAffectedFK_1 { get { return _CustomerAffectedFK_1; } set { _CustomerAffectedFK_1 = value; } }
        #endif
        private Int32? _CustomerAffectedFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? CustomerAffectedFK_2 { get { return _CustomerAffectedFK_2; } set { _CustomerAffectedFK_2 = value; } }
        #endif
        private Int32? _CustomerAffectedFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? IssueCategoryFK_1 { get { return _IssueCategoryFK_1; } set { _IssueCategoryFK_1 = value; } }
        #endif
        private Int32? _IssueCategoryFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? IssueCategoryFK_2 { get { return _IssueCategoryFK_2; } set { _IssueCategoryFK_2 = value; } }
        #endif
        private Int32? _IssueCategoryFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public String IssueSummary_1 { get { return _IssueSummary_1; } set { _IssueSummary_1 = value; } }
        #endif
        private String _IssueSummary_1;


        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ParentFK_1 { get { return _ParentFK_1; } set { _ParentFK_1 = value; } }
        #endif
        private Int32? _ParentFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ParentFK_2 { get { return _ParentFK_2; } set { _ParentFK_2 = value; } }
        #endif
        private Int32? _ParentFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? PriorityFK_1 { get { return _PriorityFK_1; } set { _PriorityFK_1 = value; } }
        #endif
        private Int32? _PriorityFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? PriorityFK_2 { get { return _PriorityFK_2; } set { _PriorityFK_2 = value; } }
        #endif
        private Int32? _PriorityFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ChatGroupFK_1 { get { return _ChatGroupFK_1; } set { _ChatGroupFK_1 = value; } }
        #endif
        private Int32? _ChatGroupFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ChatGroupFK_2 { get { return _ChatGroupFK_2; } set { _ChatGroupFK_2 = value; } }
        #endif
        private Int32? _ChatGroupFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public DateTime? DateResolved_1 { get { return _DateResolved_1; } set { _DateResolved_1 = value; } }
        #endif
        private DateTime? _DateResolved_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public DateTime? DateResolved_2 { get { return _DateResolved_2; } set { _DateResolved_2 = value; } }
        #endif
        private DateTime? _DateResolved_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ReviewedByFK_1 { get { return _ReviewedByFK_1; } set { _ReviewedByFK_1 = value; } }
        #endif
        private Int32? _ReviewedByFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ReviewedByFK_2 { get { return _ReviewedByFK_2; } set { _ReviewedByFK_2 = value; } }
        #endif
        private Int32? _ReviewedByFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public DateTime? DateReviewed_1 { get { return _DateReviewed_1; } set { _DateReviewed_1 = value; } }
        #endif
        private DateTime? _DateReviewed_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public DateTime? DateReviewed_2 { get { return _DateReviewed_2; } set { _DateReviewed_2 = value; } }
        #endif
        private DateTime? _DateReviewed_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ConfirmedBy_1 { get { return _ConfirmedBy_1; } set { _ConfirmedBy_1 = value; } }
        #endif
        private Int32? _ConfirmedBy_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ConfirmedBy_2 { get { return _ConfirmedBy_2; } set { _ConfirmedBy_2 = value; } }
        #endif
        private Int32? _ConfirmedBy_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public DateTime? DateConfirmed_1 { get { return _DateConfirmed_1; } set { _DateConfirmed_1 = value; } }
        #endif
        private DateTime? _DateConfirmed_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public DateTime? DateConfirmed_2 { get { return _DateConfirmed_2; } set { _DateConfirmed_2 = value; } }
        #endif
        private DateTime? _DateConfirmed_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ProjectFK_1 { get { return _ProjectFK_1; } set { _ProjectFK_1 = value; } }
        #endif
        private Int32? _ProjectFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ProjectFK_2 { get { return _ProjectFK_2; } set { _ProjectFK_2 = value; } }
        #endif
        private Int32? _ProjectFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? AddressLocationFK_1 { get { return _AddressLocationFK_1; } set { _AddressLocationFK_1 = value; } }
        #endif
        private Int32? _AddressLocationFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? AddressLocationFK_2 { get { return _AddressLocationFK_2; } set { _AddressLocationFK_2 = value; } }
        #endif
        private Int32? _AddressLocationFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ClientFK_1 { get { return _ClientFK_1; } set { _ClientFK_1 = value; } }
        #endif
        private Int32? _ClientFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? ClientFK_2 { get { return _ClientFK_2; } set { _ClientFK_2 = value; } }
        #endif
        private Int32? _ClientFK_2;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? BillDetailsFK_1 { get { return _BillDetailsFK_1; } set { _BillDetailsFK_1 = value; } }
        #endif
        private Int32? _BillDetailsFK_1;

        #if REPEAT // built in Support_Search.Criteria.cs
        public Int32? BillDetailsFK_2 { get { return _BillDetailsFK_2; } set { _BillDetailsFK_2 = value; } }
        #endif
        private Int32? _BillDetailsFK_2;
        #endregion

        public string Search()
        {
            return $@"set dateformat mdy exec {SysDataSP}_SEARCH_Support @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}'
            {(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}
            {(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}
            {(!ReportedBy_1.HasValue ? "" : ",@ReportedBy_1=" + Utils.valNull(ReportedBy_1.ToString(), true))}
            {(!ReportedBy_2.HasValue ? "" : ",@ReportedBy_2=" + Utils.valNull(ReportedBy_2.ToString(), true))}
            {(!CustomerAffectedFK_1.HasValue ? "" : ",@CustomerAffectedFK_1=" + Utils.valNull(CustomerAffectedFK_1.ToString(), true))}
            {(!CustomerAffectedFK_2.HasValue ? "" : ",@CustomerAffectedFK_2=" + Utils.valNull(CustomerAffectedFK_2.ToString(), true))}
            {(!IssueCategoryFK_1.HasValue ? "" : ",@IssueCategoryFK_1=" + Utils.valNull(IssueCategoryFK_1.ToString(), true))}
            {(!IssueCategoryFK_2.HasValue ? "" : ",@IssueCategoryFK_2=" + Utils.valNull(IssueCategoryFK_2.ToString(), true))}
            {(IssueSummary_1 is null ? "" : ",@IssueSummary_1 = " + Utils.valNull(IssueSummary_1, false))}
             {(!ParentFK_1.HasValue ? "" : ",@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))}
            {(!ParentFK_2.HasValue ? "" : ",@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))}
            {(!PriorityFK_1.HasValue ? "" : ",@PriorityFK_1=" + Utils.valNull(PriorityFK_1.ToString(), true))}
            {(!PriorityFK_2.HasValue ? "" : ",@PriorityFK_2=" + Utils.valNull(PriorityFK_2.ToString(), true))}
            {(!ChatGroupFK_1.HasValue ? "" : ",@ChatGroupFK_1=" + Utils.valNull(ChatGroupFK_1.ToString(), true))}
            {(!ChatGroupFK_2.HasValue ? "" : ",@ChatGroupFK_2=" + Utils.valNull(ChatGroupFK_2.ToString(), true))}
            {(!DateResolved_1.HasValue ? "" : ",@DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)))}
            {(!DateResolved_2.HasValue ? "" : ",@DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)))}
            {(!ReviewedByFK_1.HasValue ? "" : ",@ReviewedByFK_1=" + Utils.valNull(ReviewedByFK_1.ToString(), true))}
            {(!ReviewedByFK_2.HasValue ? "" : ",@ReviewedByFK_2=" + Utils.valNull(ReviewedByFK_2.ToString(), true))}
            {(!DateReviewed_1.HasValue ? "" : ",@DateReviewed_1=" + Utils.valNull(Utils.ToDateString(DateReviewed_1)))}
            {(!DateReviewed_2.HasValue ? "" : ",@DateReviewed_2=" + Utils.valNull(Utils.ToDateString(DateReviewed_2)))}
            {(!ConfirmedBy_1.HasValue ? "" : ",@ConfirmedBy_1=" + Utils.valNull(ConfirmedBy_1.ToString(), true))}
            {(!ConfirmedBy_2.HasValue ? "" : ",@ConfirmedBy_2=" + Utils.valNull(ConfirmedBy_2.ToString(), true))}
            {(!DateConfirmed_1.HasValue ? "" : ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))}
            {(!DateConfirmed_2.HasValue ? "" : ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))}
            {(!ProjectFK_1.HasValue ? "" : ",@ProjectFK_1=" + Utils.valNull(ProjectFK_1.ToString(), true))}
            {(!ProjectFK_2.HasValue ? "" : ",@ProjectFK_2=" + Utils.valNull(ProjectFK_2.ToString(), true))}
            {(!AddressLocationFK_1.HasValue ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true))}
            {(!AddressLocationFK_2.HasValue ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true))}
            {(!ClientFK_1.HasValue ? "" : ",@ClientFK_1=" + Utils.valNull(ClientFK_1.ToString(), true))}
            {(!ClientFK_2.HasValue ? "" : ",@ClientFK_2=" + Utils.valNull(ClientFK_2.ToString(), true))}
            {(!BillDetailsFK_1.HasValue ? "" : ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true))}
            {(!BillDetailsFK_2.HasValue ? "" : ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true))}
            ";
        }
    }
}
