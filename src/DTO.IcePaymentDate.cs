/*
 * Turns the rows of a SQL query into IcePaymentDate records. There are two ways in: an async path
 * through Utils.V and a synchronous one through Utils.W, and both end in the same reader mapper.
 * The mapper disposes the reader it is given and reads each column by name, so the query must
 * return every column it names.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		// SQL text of a null value, and messages of the CRUD checks (CRUD.AddressLocationOwner-AddressLocationValuation.cs).
		public const string Is_null = "null";
		public const string Choose_one_record = "Choose one record.";
		public const string Please_enter_a_valid_integer = "Please enter a valid integer.";
		public const string Please_enter_a_valid_datetime = "Please enter a valid date and time.";

		public static async System.Threading.Tasks.Task<List<IcePaymentDate>> IcePaymentDate(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return IcePaymentDate(rdr);
				};
		}

    public static List<IcePaymentDate> IcePaymentDate_X(string sql)
    {
			return IcePaymentDate(Utils.W(sql));
    }


    public static List<IcePaymentDate> IcePaymentDate(SqlDataReader rdr)
		{
				using (rdr)
				{
					// A null reader gives null instead of an empty list, so callers of all three
					// methods must handle both results.
					if (rdr == null)
						return null;
					List<IcePaymentDate> recs = new List<IcePaymentDate>();
					// A result with no rows skips the loop and returns an empty list.
					while (rdr.Read())
					{
						// Calls with a second argument pass a fallback value such as 0, false, 0L
						// or "". The Null variants fill nullable properties.
						IcePaymentDate rec = new IcePaymentDate
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									IcePaymentFK = Utils.GetDBInt32(rdr["IcePaymentFK"], 0),
									CurrentPaymentDate = Utils.GetDBDateTime(rdr["CurrentPaymentDate"]),
									NewPaymentDate = Utils.GetDBDateTime(rdr["NewPaymentDate"]),
									Notes = Utils.GetDBString(rdr["Notes"]),
									ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
									ReviewedOn = Utils.GetDBDateTimeNull(rdr["ReviewedOn"]),
									ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
									ApprovedOn = Utils.GetDBDateTimeNull(rdr["ApprovedOn"]),
									CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
									CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
									UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
									UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
									IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
									SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
									SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						};
						recs.Add(rec);
					}
					return recs;
				}
		}
  }
}
