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
		public static async Task<List<RestrictedIp>> RestrictedIp(string sql)
		{
			// Awaits the reader and maps the restricted IP rows.
			return RestrictedIp(await SqlHelper.W(sql));
		}
		#endif

		//TryParseX Operations
		public static List<RestrictedIp> RestrictedIp_X(string sql)
		{
			// Synchronous variant reading through Utils.W.
			return RestrictedIp(Utils.W(sql));
		}

		//GetRecordsList
		public static List<RestrictedIp> RestrictedIp(SqlDataReader rdr)
		{
			// The reader is disposed when this block ends.
			using (rdr)
			{
				if (rdr == null)
				{
					// Null means no reader was supplied; no rows gives an empty list.
					return null; // No records were found.
				}

				List<RestrictedIp> list = new List<RestrictedIp>();
				while (rdr.Read())
				{
					// Cidr is read as a byte with 0 as the fallback, while EntryCount stays a
					// nullable byte. UserDataFK, CustomerFK and NoncorporateFK are all nullable.
					RestrictedIp entity = new RestrictedIp
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						UserDataFK = Utils.GetDBInt32Null(rdr[Constants._UserDataFK]),
						CustomerFK = Utils.GetDBInt32Null(rdr[Constants._CustomerFK]),
						IpAddress = Utils.GetDBString(rdr[Constants._IpAddress], ""),
						Cidr = Utils.GetDBByte(rdr[Constants._Cidr], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[Constants._SysRef], ""),
						EntryCount = Utils.GetDBByteNull(rdr[Constants._EntryCount]),
						NoncorporateFK = Utils.GetDBInt32Null(rdr[Constants._NoncorporateFK]),
						
					};
					// Each row is appended without filtering on IsDeleted.
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
