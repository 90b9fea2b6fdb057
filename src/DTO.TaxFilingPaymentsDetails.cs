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
		public static async Task<List<TaxFilingPaymentsDetails>> TaxFilingPaymentsDetails(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.TaxFilingPaymentsDetails(rdr);
		}
		#endif
		
		/// <summary>
		/// Synchronous load through Utils.W.
		/// </summary>
		public static List<TaxFilingPaymentsDetails> TaxFilingPaymentsDetails_X(string sql)
		{
			return TaxFilingPaymentsDetails(Utils.W(sql));
		}
		
		public static List<TaxFilingPaymentsDetails> TaxFilingPaymentsDetails(SqlDataReader rdr)
		{
			using (rdr)
			{
				// Null reader gives null; an empty result gives an empty list.
				if (rdr == null)
					return null;
				
				List<TaxFilingPaymentsDetails> lst = new List<TaxFilingPaymentsDetails>();
				
				while (rdr.Read())
				{
					// A null ReconciledAmount becomes 0, so summing the rows counts it as nothing
					// reconciled. Null keys also become 0 and must not be taken as valid links.
					var m = new TaxFilingPaymentsDetails
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						TaxFilingPaymentsFK = Utils.GetDBInt32(rdr["TaxFilingPaymentsFK"], 0),
						TaxFilingDetailsFK = Utils.GetDBInt32(rdr["TaxFilingDetailsFK"], 0),
						ReconciledAmount = Utils.GetDBDecimal(rdr["ReconciledAmount"], decimal.Zero),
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
