/*
 * Exposes async list loaders, F through U, one per entity type, all public and static on the
 * partial DTO class. Each loader passes its query string unchanged to V, awaits the result, and
 * hands it to the DTO member named after the entity, such as JobTelephone, returning that member's
 * list. The loaders hold no state of their own, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static System.Convert;
using static System.Reflection.MethodBase;
using static System.DateTime;
using static System.String;
using static System.Math;
// ReSharper disable InconsistentNaming
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// There is no try/catch, so an exception thrown by V or by the mapping call reaches the
		/// caller's await unchanged.
		/// </summary>
		public static async Task<List<JobTelephone>> FJobTelephone(string query)
		{
			var dr = await V(query);
			return JobTelephone(dr);
		}

		public static async Task<List<JobTransportFare>> GJobTransportFare(string query)
		{
			var dr = await V(query);
			return JobTransportFare(dr);
		}

		public static async Task<List<JobVehicleFuel>> HJobVehicleFuel(string query)
		{
			var dr = await V(query);
			return JobVehicleFuel(dr);
		}
		public static async Task<List<JobVehicleMtce>> IJobVehicleMtce(string query)
		{
			var dr = await V(query);
			return JobVehicleMtce(dr);
		}

		public static async Task<List<PowerGenerator>> JPowerGenerator(string query)
		{
			var dr = await V(query);
			return PowerGenerator(dr);
		}
		public static async Task<List<SuppliesType>> KSuppliesType(string query)
		{
			var dr = await V(query);
			return SuppliesType(dr);
		}
		public static async Task<List<TransportMode>> LTransportMode(string query)
		{
			var dr = await V(query);
			return TransportMode(dr);
		}

		/// <summary>
		/// The WsHeritage loaders below follow the same two steps as every other loader; only the
		/// entity type differs.
		/// </summary>
		public static async Task<List<WsHeritageAccountBalance>> MWsHeritageAccountBalance(string query)
		{
			var dr = await V(query);
			return WsHeritageAccountBalance(dr);
		}
		public static async Task<List<WsHeritageAccountStmt>> NWsHeritageAccountStmt(string query)
		{
			var dr = await V(query);
			return WsHeritageAccountStmt(dr);
		}
		public static async Task<List<WsHeritageAccountStmtTrans>> OWsHeritageAccountStmtTrans(string query)
		{
			var dr = await V(query);
			return WsHeritageAccountStmtTrans(dr);
		}
		public static async Task<List<WsHeritageApi>> PWsHeritageApi(string query)
		{
			var dr = await V(query);
			return WsHeritageApi(dr);
		}
		public static async Task<List<WsHeritageAuthorizationToken>> QWsHeritageAuthorizationToken(string query)
		{
			var dr = await V(query);
			return WsHeritageAuthorizationToken(dr);
		}
		public static async Task<List<ChatNotes>> RChatNotes(string query)
		{
			var dr = await V(query);
			return ChatNotes(dr);
		}
		/// <summary>
		/// The WsAccess loaders repeat that two-step shape for their own entity types.
		/// </summary>
		public static async Task<List<WsAccessAccountBalance>> SWsAccessAccountBalance(string query)
		{
			var dr = await V(query);
			return WsAccessAccountBalance(dr);
		}
		public static async Task<List<WsAccessAccountStmt>> TWsAccessAccountStmt(string query)
		{
			var dr = await V(query);
			return WsAccessAccountStmt(dr);
		}
		public static async Task<List<WsAccessAccountStmtTrans>> UWsAccessAccountStmtTrans(string query)
		{
			var dr = await V(query);
			// Mapping starts only after V's task completes, because the awaited result is the
			// mapper's only input.
			return WsAccessAccountStmtTrans(dr);
		}
	}
}
