using System;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Async load; the reader overload owns and disposes the reader.
		/// </summary>
		#if REPEAT // built in DTO.PayHistoryRemitted-TaxFilingPaymentsDetails.cs
		public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentType(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.SupportKbAttachmentType(rdr);
		}
		#endif
		
		/// <summary>
		/// Synchronous load through Utils.W.
		/// </summary>
		public static List<SupportKbAttachmentType> SupportKbAttachmentType_X(string sql)
		{
			return SupportKbAttachmentType(Utils.W(sql));
		}
		
		public static List<SupportKbAttachmentType> SupportKbAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				// Null reader gives null; an empty result gives an empty list.
				if (rdr == null)
					return null;
				
				List<SupportKbAttachmentType> lst = new List<SupportKbAttachmentType>();
				
				while (rdr.Read())
				{
					// A null IsRequired reads as false, so a type with no stored flag is treated
					// as optional. Every column named here must be present in the query, or the
					// indexer throws.
					var m = new SupportKbAttachmentType
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						SupportKbAttachmentTypeName = Utils.GetDBString(rdr["SupportKbAttachmentTypeName"], String.Empty),
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L)
					};

					lst.Add(m);
				}

				return lst;
			}
		}
	}
}
