/*
 * Turns the rows of a SQL result into a list of StaffLoanRepayment objects, one per row. Both
 * string overloads end in the reader overload: the async one awaits a reader from Utils.V, and the
 * _X one passes the result of Utils.W straight through. The reader overload takes over the reader,
 * disposes it, and reads only its first result set.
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
		public static async Task<List<StaffLoanRepayment>> StaffLoanRepayment(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
				return DTO.StaffLoanRepayment(rdr);
		}
		
		public static List<StaffLoanRepayment> StaffLoanRepayment_X(string sql)
		{
			return StaffLoanRepayment(Utils.W(sql));
		}
		
		public static List<StaffLoanRepayment> StaffLoanRepayment(SqlDataReader rdr)
		{
			using (rdr)
			{
				// A using block accepts a null resource and simply skips Dispose, so this check
				// can sit inside it. A null reader gives callers null rather than an empty list.
				if (rdr == null)
					return null;
				
				List<StaffLoanRepayment> lst = new List<StaffLoanRepayment>();
				
				while (rdr.Read())
				{
					var m = new StaffLoanRepayment
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						StaffLoanDetailFK = Utils.GetDBInt32(rdr["StaffLoanDetailFK"], 0),
						Amount = Utils.GetDBDecimal(rdr["Amount"], decimal.Zero),
						CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
						pYear = Utils.GetDBInt16(rdr["pYear"], 0),
						pMonth = Utils.GetDBByte(rdr["pMonth"], 0),
						PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"], 0),
						IsLoanAmount = Utils.GetDBBool(rdr["IsLoanAmount"], false),
						IsPrincipalRepayment = Utils.GetDBBool(rdr["IsPrincipalRepayment"], false),
						IsInterestRepayment = Utils.GetDBBool(rdr["IsInterestRepayment"], false),
						PayHistoryFK = Utils.GetDBInt32Null(rdr["PayHistoryFK"]),
						Notes = Utils.GetDBString(rdr["Notes"], String.Empty),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						SysRef = Utils.GetDBString(rdr["SysRef"], String.Empty),
						TerminationDate = Utils.GetDBDateTimeNull(rdr["TerminationDate"])
					};

					lst.Add(m);
				}

				return lst;
			}
		}
	}
}
