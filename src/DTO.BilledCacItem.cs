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
		public static async Task<List<BilledCacItem>> BilledCacItem(string sql)
		{
			// Awaits the reader, then maps every row with the overload below.
			return BilledCacItem(await SqlHelper.W(sql));
		}
		#endif

		//TryParseX Operations
		public static List<BilledCacItem> BilledCacItem_X(string sql)
		{
			// Synchronous variant; the result is the same shape as the async loader's.
			return BilledCacItem(Utils.W(sql));
		}

		//GetRecordsList
		public static List<BilledCacItem> BilledCacItem(SqlDataReader rdr)
		{
			// The reader is owned by this method and closed on return or on an exception.
			using (rdr)
			{
				if (rdr == null)
				{
					// Null here means no reader was supplied, which is distinct from a query that
					// matched no rows.
					return null; // No records were found.
				}

				List<BilledCacItem> list = new List<BilledCacItem>();
				while (rdr.Read())
				{
					// A NULL in a nullable decimal column such as FixedAmount or PricePerUnit is
					// read with 0M as the fallback passed in, so absent and zero amounts may not
					// be distinguishable here. DateStarted uses the non-nullable date reader,
					// unlike DateStopped, so its column is expected to hold a value.
					BilledCacItem entity = new BilledCacItem
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						ParentFK = Utils.GetDBInt32Null(rdr[Constants._ParentFK]),
						BillGroupFK = Utils.GetDBInt32(rdr[Constants._BillGroupFK], 0),
						BillItemFK = Utils.GetDBInt32(rdr[Constants._BillItemFK], 0),
						DateStarted = Utils.GetDBDateTime(rdr[Constants._DateStarted]),
						DateStopped = Utils.GetDBDateTimeNull(rdr[Constants._DateStopped]),
						FixedAmount = Utils.GetDBDecimalNull(rdr[Constants._FixedAmount], 0M),
						MinAmount = Utils.GetDBDecimalNull(rdr[Constants._MinAmount], 0M),
						MaxAmount = Utils.GetDBDecimalNull(rdr[Constants._MaxAmount], 0M),
						CurrencyFK = Utils.GetDBInt32Null(rdr[Constants._CurrencyFK]),
						ParentPercent = Utils.GetDBDecimalNull(rdr[Constants._ParentPercent], 0M),
						PricePerUnit = Utils.GetDBDecimalNull(rdr[Constants._PricePerUnit], 0M),
						UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr[Constants._UnitsOfMeasureFK]),
						IsDeduction = Utils.GetDBBool(rdr[Constants._IsDeduction], false),
						IsOnceAtStart = Utils.GetDBBool(rdr[Constants._IsOnceAtStart], false),
						IsOnceAtEnd = Utils.GetDBBool(rdr[Constants._IsOnceAtEnd], false),
						IsMonthly = Utils.GetDBBool(rdr[Constants._IsMonthly], false),
						IsYearly = Utils.GetDBBool(rdr[Constants._IsYearly], false),
						IsMonth01 = Utils.GetDBBool(rdr[Constants._IsMonth01], false),
						IsMonth02 = Utils.GetDBBool(rdr[Constants._IsMonth02], false),
						IsMonth03 = Utils.GetDBBool(rdr[Constants._IsMonth03], false),
						IsMonth04 = Utils.GetDBBool(rdr[Constants._IsMonth04], false),
						IsMonth05 = Utils.GetDBBool(rdr[Constants._IsMonth05], false),
						IsMonth06 = Utils.GetDBBool(rdr[Constants._IsMonth06], false),
						IsMonth07 = Utils.GetDBBool(rdr[Constants._IsMonth07], false),
						IsMonth08 = Utils.GetDBBool(rdr[Constants._IsMonth08], false),
						IsMonth09 = Utils.GetDBBool(rdr[Constants._IsMonth09], false),
						IsMonth10 = Utils.GetDBBool(rdr[Constants._IsMonth10], false),
						IsMonth11 = Utils.GetDBBool(rdr[Constants._IsMonth11], false),
						IsMonth12 = Utils.GetDBBool(rdr[Constants._IsMonth12], false),
						IsBySchedule = Utils.GetDBBool(rdr[Constants._IsBySchedule], false),
						MinViolationCount = Utils.GetDBInt32Null(rdr[Constants._MinViolationCount]),
						MaxViolationCount = Utils.GetDBInt32Null(rdr[Constants._MaxViolationCount]),
						PostingChartFK = Utils.GetDBInt32Null(rdr[Constants._PostingChartFK]),
						Notes = Utils.GetDBString(rdr[Constants._Notes], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[Constants._SysRef], ""),
						
					};
					// Rows are added in the order the query returns them; no sorting or
					// de-duplication happens here.
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
