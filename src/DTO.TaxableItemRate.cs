/*
 * Builds a list of TaxableItemRate objects from a SQL result, one per row read. Callers pass SQL
 * text to the awaited overload or to the _X overload. Both feed their reader into the reader
 * overload, which disposes the reader when the loop ends or throws.
 */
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
		public static async Task<List<TaxableItemRate>> TaxableItemRate(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.TaxableItemRate(rdr);
		}
		
		public static List<TaxableItemRate> TaxableItemRate_X(string sql)
		{
			return TaxableItemRate(Utils.W(sql));
		}
		
		public static List<TaxableItemRate> TaxableItemRate(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				
				List<TaxableItemRate> lst = new List<TaxableItemRate>();
				
				while (rdr.Read())
				{
					var m = new TaxableItemRate
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						IncomeSourceFK = Utils.GetDBInt32(rdr["IncomeSourceFK"], 0),
						TaxableItemFK = Utils.GetDBInt32(rdr["TaxableItemFK"], 0),
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
						DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
						TaxableRatePercent = Utils.GetDBDecimalNull(rdr["TaxableRatePercent"], decimal.Zero),
						ApplyTaxTable = Utils.GetDBBool(rdr["ApplyTaxTable"], false),
						IsDeduction = Utils.GetDBBool(rdr["IsDeduction"], false),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], String.Empty)
					};

					// Rows are appended in the order the reader returns them and no sorting
					// happens here, so any ordering must come from the SQL.
					lst.Add(m);
				}

				return lst;
			}
		}
	}
}
