using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		//Load Operations
		#if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
		public static async Task<List<SocialPreferenceType>> SocialPreferenceType(string sql)
		{
			// Awaits the reader from SqlHelper.W and maps it; the reader is disposed by the
			// mapping overload.
			return SocialPreferenceType(await SqlHelper.W(sql));
		}
		#endif

		//TryParseX Operations
		public static List<SocialPreferenceType> SocialPreferenceType_X(string sql)
		{
			// Blocking counterpart of the async loader, taking its reader from Utils.W instead.
			return SocialPreferenceType(Utils.W(sql));
		}

		//GetRecordsList
		public static List<SocialPreferenceType> SocialPreferenceType(SqlDataReader rdr)
		{
			// Disposing here closes the reader handed in, including one from either loader.
			using (rdr)
			{
				if (rdr == null)
				{
					// Callers must check for null as well as for an empty list.
					return null; // No records were found.
				}

				List<SocialPreferenceType> list = new List<SocialPreferenceType>();
				while (rdr.Read())
				{
					// Database NULLs map to the given defaults, such as 0 or an empty string, or
					// to null for nullable fields.
					SocialPreferenceType entity = new SocialPreferenceType
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						SocialPreferenceTypeName = Utils.GetDBString(rdr[Constants._SocialPreferenceTypeName], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						
					};
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
