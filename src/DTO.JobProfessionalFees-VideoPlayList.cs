using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each method here awaits a reader for the given argument and hands it to the same-named
        /// overload that takes a SqlDataReader. The compiler picks that mapper by parameter type,
        /// so the string and SqlDataReader signatures must stay distinct.
        /// </summary>
        public async static Task<List<JobProfessionalFees>> JobProfessionalFees(string arg)
        {
            // ConfigureAwait(false) is not used, so the mapping resumes on the captured request
            // context. Callers should await these methods rather than block on Result.
            SqlDataReader reader = await Utils.V(arg);
            // The reader is never closed or disposed in this method, so the mapping overload owns
            // it once it is passed on.
            return JobProfessionalFees(reader);
        }

        #if REPEAT // built in DTO.ProbateAssetsLandDistribution-ProbateExpensesDistribution.cs
        public async static Task<List<ProbateExpenses>> ProbateExpenses(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            // Passing arg here instead of reader would bind to this same method and recurse
            // without end.
            return ProbateExpenses(reader);
        }
        public async static Task<List<ProbateExpensesDistribution>> ProbateExpensesDistribution(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ProbateExpensesDistribution(reader);
        }
        #endif
        public async static Task<List<ProbateLiabilities>> ProbateLiabilities(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ProbateLiabilities(reader);
        }
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ProbateLiabilitiesDistribution(reader);
        }

        public async static Task<List<ProbateNotice>> ProbateNotice(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ProbateNotice(reader);
        }

        public async static Task<List<ProbateRelatives>> ProbateRelatives(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ProbateRelatives(reader);
        }

        public async static Task<List<ProbateRole>> ProbateRole(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ProbateRole(reader);
        }

        public async static Task<List<CollectionTrend>> CollectionTrend(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return CollectionTrend(reader);
        }

        public async static Task<List<DataChangeRequestInsert>> DataChangeRequestInsert(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return DataChangeRequestInsert(reader);
        }
        public async static Task<List<DataChangeRequestUpdate>> DataChangeRequestUpdate(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return DataChangeRequestUpdate(reader);
        }

        public async static Task<List<ServiceType>> ServiceType(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return ServiceType(reader);
        }

        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmt(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return WsBrarerexAccountStmt(reader);
        }
        public async static Task<List<WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTrans(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return WsBrarerexAccountStmtTrans(reader);
        }

        public async static Task<List<PlayList>> PlayList(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return PlayList(reader);
        }

        public async static Task<List<VideoPlayList>> VideoPlayList(string arg)
        {
            SqlDataReader reader = await Utils.V(arg);
            return VideoPlayList(reader);
        }
    }
}
