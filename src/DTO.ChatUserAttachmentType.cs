/*
 * Loads ChatUserAttachmentType rows from a SQL query into a list, through the same async (Utils.V)
 * and _X (Utils.W) pair that feeds the reader overload. Only nine columns are read per row, and
 * SysRef is not among them. A query for this type therefore does not need to return that column.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<ChatUserAttachmentType>> ChatUserAttachmentType(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return ChatUserAttachmentType(rdr);
				};
		}

    public static List<ChatUserAttachmentType> ChatUserAttachmentType_X(string sql)
    {
			return ChatUserAttachmentType(Utils.W(sql));
    }


    public static List<ChatUserAttachmentType> ChatUserAttachmentType(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<ChatUserAttachmentType> recs = new List<ChatUserAttachmentType>();
					// If the reader is null the method returns null. If the query returns no rows,
					// the loop body never runs and an empty list comes back.
					while (rdr.Read())
					{
						ChatUserAttachmentType rec = new ChatUserAttachmentType
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									ChatUserAttachmentTypeName = Utils.GetDBString(rdr["ChatUserAttachmentTypeName"], ""),
									IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
									CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
									CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
									UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
									UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
									IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
									SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
						};
						recs.Add(rec);
					}
					return recs;
				}
		}
  }
}
