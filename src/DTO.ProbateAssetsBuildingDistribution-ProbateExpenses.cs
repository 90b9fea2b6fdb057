/*
 * Each public async method here takes one string S, awaits Utils.V(S) for a SqlDataReader, and
 * hands that reader to the DTO member named after its row type, returning that member's List
 * unchanged. The methods share no state and need no call order. They differ only in which row type
 * the reader is mapped to: the probate asset categories, each with a matching distribution list,
 * plus expenses. Utils.V is the only awaited step in each call, because the mapping call is
 * synchronous.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// In the return statement, ProbateAssetsBuildingDistribution is invoked with the reader,
        /// so it names the DTO method of that name rather than the model type of the same name.
        /// </summary>
        public async static Task<List<ProbateAssetsBuildingDistribution>> TRIB(string S)
        {
            // S is passed to Utils.V unchanged with no check here, so a null or empty S reaches V
            // as is.
            SqlDataReader SqlDataReader = await Utils.V(S);
            // Nothing here checks or disposes the reader; whatever V returns, null included, is
            // handed whole to the mapping call.
            return ProbateAssetsBuildingDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsDebtors>> URIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsDebtors(SqlDataReader);
        }
        /// <summary>
        /// A debtors list and its distribution list come from separate calls, each with its own S
        /// and reader, so fetching both takes two awaits.
        /// </summary>
        public async static Task<List<ProbateAssetsDebtorsDistribution>> VRIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsDebtorsDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsEquipment>> WRIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsEquipment(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsEquipmentDistribution>> XRIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsEquipmentDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsLand>> YRIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsLand(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsLandDistribution>> ZRIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsLandDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsLifeInsurancePolicy>> ASIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsLifeInsurancePolicy(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsLifeInsurancePolicyDistribution>> BSIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsLifeInsurancePolicyDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsMovableItems>> CSIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsMovableItems(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsMovableItemsDistribution>> DSIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsMovableItemsDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsShares>> ESIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsShares(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsSharesDistribution>> FSIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsSharesDistribution(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsVehicles>> GSIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsVehicles(SqlDataReader);
        }
        public async static Task<List<ProbateAssetsVehiclesDistribution>> HSIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateAssetsVehiclesDistribution(SqlDataReader);
        }
        /// <summary>
        /// This is the one method whose row type is not an asset or distribution category, yet it
        /// follows the same reader-to-list path.
        /// </summary>
        public async static Task<List<ProbateExpenses>> ISIB(string S)
        {
            SqlDataReader SqlDataReader = await Utils.V(S);
            return ProbateExpenses(SqlDataReader);
        }
    }
}
