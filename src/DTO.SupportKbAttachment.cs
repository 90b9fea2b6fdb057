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
		public static async Task<List<SupportKbAttachment>> SupportKbAttachment(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.SupportKbAttachment(rdr);
		}
		#endif
		
		/// <summary>
		/// Synchronous load through Utils.W.
		/// </summary>
		public static List<SupportKbAttachment> SupportKbAttachment_X(string sql)
		{
			return SupportKbAttachment(Utils.W(sql));
		}
		
		public static List<SupportKbAttachment> SupportKbAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				// Null reader gives null; an empty result gives an empty list.
				if (rdr == null)
					return null;
				
				List<SupportKbAttachment> lst = new List<SupportKbAttachment>();
				
				while (rdr.Read())
				{
					// A null SupportKbFK maps to 0, which cannot be told apart from a real key of
					// 0. FileSize and AttachmentType stay nullable, so an unknown size is null
					// rather than 0.
					var m = new SupportKbAttachment
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						SupportKbFK = Utils.GetDBInt32(rdr["SupportKbFK"], 0),
						Filename = Utils.GetDBString(rdr["Filename"], String.Empty),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"], String.Empty),
						Notes = Utils.GetDBString(rdr["Notes"], String.Empty),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], String.Empty)
					};

					lst.Add(m);
				}

				return lst;
			}
		}
	}
}
