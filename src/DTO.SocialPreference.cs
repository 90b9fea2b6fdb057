/*
 * Turns the rows of an already executed query reader into a list of SocialPreference entities, one
 * per row, and disposes the reader when done.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		//GetRecordsList
		public static List<SocialPreference> SocialPreference(SqlDataReader rdr)
		{
			// The reader is disposed on every exit; a null reader in a using block is simply
			// skipped at disposal.
			using (rdr)
			{
				// A null reader yields null, while a reader with no rows yields an empty list, so
				// callers must tell these apart.
				if (rdr == null)
				{
					return null; // No records were found.
				}

				List<SocialPreference> list = new List<SocialPreference>();
				while (rdr.Read())
				{
					// Columns are read by name through Constants, so each named column must exist
					// in the query's result set.
					SocialPreference entity = new SocialPreference
					{
						EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
						SocialPreferenceTypeFK = Utils.GetDBInt32(rdr[Constants._SocialPreferenceTypeFK], 0),
						Notes = Utils.GetDBString(rdr[Constants._Notes], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[Constants._CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[Constants._CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[Constants._UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[Constants._UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[Constants._IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[Constants._SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[Constants._SysRef], ""),
						
					};
					list.Add(entity);
				}
				return list;
			}
		}
	}
}
