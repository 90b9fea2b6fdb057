/*
 * Converts the rows of a SQL query into ChatUserAttachment records. Two string overloads, async
 * through Utils.V and synchronous through Utils.W, feed a SqlDataReader to the reader overload.
 * That overload maps fourteen named columns per row and disposes the reader.
 */
using System.Data.SqlClient;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public static partial class DTO
  {
		public static async System.Threading.Tasks.Task<List<ChatUserAttachment>> ChatUserAttachment(string sql)
		{
				using (SqlDataReader rdr = await Utils.V(sql))
				{
					return ChatUserAttachment(rdr);
				};
		}

    public static List<ChatUserAttachment> ChatUserAttachment_X(string sql)
    {
			return ChatUserAttachment(Utils.W(sql));
    }


    /// <summary>
    /// FileSize and AttachmentType are read with the nullable Int32 helper, the same one used for
    /// CreatedBy and UpdatedBy. The text columns Filename, MimeType, Notes and SysRef are read with
    /// an empty string as the second argument.
    /// </summary>
    public static List<ChatUserAttachment> ChatUserAttachment(SqlDataReader rdr)
		{
				using (rdr)
				{
					if (rdr == null)
						return null;
					List<ChatUserAttachment> recs = new List<ChatUserAttachment>();
					while (rdr.Read())
					{
						ChatUserAttachment rec = new ChatUserAttachment
						{
									EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
									ChatUserFK = Utils.GetDBInt32(rdr["ChatUserFK"], 0),
									Filename = Utils.GetDBString(rdr["Filename"], ""),
									FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
									MimeType = Utils.GetDBString(rdr["MimeType"], ""),
									Notes = Utils.GetDBString(rdr["Notes"], ""),
									AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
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
