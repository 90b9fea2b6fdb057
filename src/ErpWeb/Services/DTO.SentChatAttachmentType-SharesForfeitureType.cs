using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services
{
	namespace Models
	{
		public static partial class DTO
		{
			/// <summary>
			/// Every loader in this class has the same two steps: await V for a reader, then pass
			/// it to the same-named DTO overload that takes a SqlDataReader. Because the argument
			/// is a SqlDataReader, not a string, the call binds to that overload and never recurses
			/// into this one.
			/// </summary>
			public async static Task<List<SentChatAttachmentType>> SentChatAttachmentType(string connectionString)
			{
				// The only asynchronous step is V. If it throws, the exception surfaces through
				// the returned task and no mapping runs.
				SqlDataReader sqlDataReader = await V(connectionString);
				// The mapping runs synchronously after the await. This wrapper adds no filtering,
				// so row order and what an empty result returns are up to the reader overload.
				return DTO.SentChatAttachmentType(sqlDataReader);
			}

			/// <summary>
			/// Same pattern as above. A new record list needs both this wrapper and its reader
			/// overload.
			/// </summary>
			public async static Task<List<ChatBlockedList>> ChatBlockedList(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.ChatBlockedList(sqlDataReader);
			}

			public async static Task<List<ChatLogin>> ChatLogin(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.ChatLogin(sqlDataReader);
			}

			public async static Task<List<ChatUser>> ChatUser(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.ChatUser(sqlDataReader);
			}

			public async static Task<List<ExpatriateQuota>> ExpatriateQuota(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.ExpatriateQuota(sqlDataReader);
			}

			public async static Task<List<TravelHistory>> TravelHistory(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.TravelHistory(sqlDataReader);
			}

			public async static Task<List<IceCheckMandate>> IceCheckMandate(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.IceCheckMandate(sqlDataReader);
			}

			public async static Task<List<IcePaymentEscrow>> IcePaymentEscrow(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.IcePaymentEscrow(sqlDataReader);
			}

			public async static Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.IcePaymentEscrowAttachment(sqlDataReader);
			}

			public async static Task<List<IcePaymentEscrowAttachmentType>> IcePaymentEscrowAttachmentType(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.IcePaymentEscrowAttachmentType(sqlDataReader);
			}

			#if REPEAT // built in DTO.IceCheckDate.cs
			public async static Task<List<IceCheckDate>> IceCheckDate(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.IceCheckDate(sqlDataReader);
			}
			#endif

			#if REPEAT // built in DTO.IcePaymentDate.cs
			public async static Task<List<IcePaymentDate>> IcePaymentDate(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.IcePaymentDate(sqlDataReader);
			}
			#endif

			#if REPEAT // built in DTO.CacCapitalAllotmentCallUp.cs
			public async static Task<List<CacCapitalAllotmentCallUp>> CacCapitalAllotmentCallUp(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.CacCapitalAllotmentCallUp(sqlDataReader);
			}
			#endif

			#if REPEAT // built in DTO.CacCapitalChangeDiscount.cs
			public async static Task<List<CacCapitalChangeDiscount>> CacCapitalChangeDiscount(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.CacCapitalChangeDiscount(sqlDataReader);
			}
			#endif

			#if REPEAT // built in DTO.CacCompanyLienDiscount.cs
			public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.CacCompanyLienDiscount(sqlDataReader);
			}
			#endif

			#if REPEAT // built in DTO.SharesForfeitureType.cs
			public async static Task<List<SharesForfeitureType>> SharesForfeitureType(string connectionString)
			{
				SqlDataReader sqlDataReader = await V(connectionString);
				return DTO.SharesForfeitureType(sqlDataReader);
			}
			#endif
		}
	}
}
