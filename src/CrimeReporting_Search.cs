using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CrimeReporting_Search
    {
        /// <summary>The select list and FROM of tbCrimeReporting, after "SELECT " (CrimeReporting.cs).</summary>
        public const string _SELECT = "* FROM tbCrimeReporting";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CrimeScene_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CrimeScene_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TypeOfCrimeFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TypeOfCrimeFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateOfCrime_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateOfCrime_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateReportedPolice_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateReportedPolice_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PoliceStationReportedTo_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PoliceStationReportedTo_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _LegalProceedingFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _LegalProceedingFK_2;
        #if REPEAT // built in CrimeReporting_Search.Criteria.cs
        string SysDataSP = "[dbo].[SysData_ia_CrimeReporting_ApiApp_exec]";
        #endif

        public CrimeReporting_Search() { }


        public string Search()
            => $@"
                    exec {SysDataSP}
                         @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
                        ,@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}{(!EntryID_1.HasValue ? "" : $@"
                        ,@EntryID_1 = {MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}{(!EntryID_2.HasValue ? "" : $@"
                        ,@EntryID_2 = {MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(!CrimeScene_1.HasValue ? "" : $@"
                        ,@CrimeScene_1 = {MyCode.Utils.valNull(CrimeScene_1.ToString(), true)}")}{(!CrimeScene_2.HasValue ? "" : $@"
                        ,@CrimeScene_2 = {MyCode.Utils.valNull(CrimeScene_2.ToString(), true)}")}{(!TypeOfCrimeFK_1.HasValue ? "" : $@"
                        ,@TypeOfCrimeFK_1 = {MyCode.Utils.valNull(TypeOfCrimeFK_1.ToString(), true)}")}{(!TypeOfCrimeFK_2.HasValue ? "" : $@"
                        ,@TypeOfCrimeFK_2 = {MyCode.Utils.valNull(TypeOfCrimeFK_2.ToString(), true)}")}{(!DateOfCrime_1.HasValue ? "" : $@"
                        ,@DateOfCrime_1 = {MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfCrime_1))}")}{(!DateOfCrime_2.HasValue ? "" : $@"
                        ,@DateOfCrime_2 = {MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfCrime_2))}")}{(!DateReportedPolice_1.HasValue ? "" : $@"
                        ,@DateReportedPolice_1 = {MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReportedPolice_1))}")}{(!DateReportedPolice_2.HasValue ? "" : $@"
                        ,@DateReportedPolice_2 = {MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateReportedPolice_2))}")}{(!PoliceStationReportedTo_1.HasValue ? "" : $@"
                        ,@PoliceStationReportedTo_1 = {MyCode.Utils.valNull(PoliceStationReportedTo_1.ToString(), true)}")}{(!PoliceStationReportedTo_2.HasValue ? "" : $@"
                        ,@PoliceStationReportedTo_2 = {MyCode.Utils.valNull(PoliceStationReportedTo_2.ToString(), true)}")}{(!LegalProceedingFK_1.HasValue ? "" : $@"
                        ,@LegalProceedingFK_1 = {MyCode.Utils.valNull(LegalProceedingFK_1.ToString(), true)}")}{(!LegalProceedingFK_2.HasValue ? "" : $@"
                        ,@LegalProceedingFK_2 = {MyCode.Utils.valNull(LegalProceedingFK_2.ToString(), true)}")}";
    }
}
