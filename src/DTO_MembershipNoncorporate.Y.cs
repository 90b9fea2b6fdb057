using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	//------------------------------------------------------------
	//
	//MembershipNoncorporate
	//
	//------------------------------------------------------------

	public static partial class DTO
	{
		/// <summary>
		/// The async form awaits the reader and then maps it on the calling thread. The SQL must
		/// select every column named in the mapper below.
		/// </summary>
		#if REPEAT // built in DTO.MembershipCategoryType-MissingVehicleReportAttachmentType.cs
		public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(string sql)
		{
			return MembershipNoncorporate(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// This is the synchronous counterpart. It has no await, so it blocks the caller until
		/// mapping finishes.
		/// </summary>
		public static List<MembershipNoncorporate> MembershipNoncorporate_X(string sql)
		{
			return MembershipNoncorporate(Utils.W(sql));
		}

		/// <summary>
		/// Null means no reader was supplied. An empty list means the query returned no rows.
		/// </summary>
		public static List<MembershipNoncorporate> MembershipNoncorporate(SqlDataReader rdr)
		{
			// A using block on a null reference is allowed and disposes nothing. The reader is
			// always disposed on return, so callers cannot read it again.
			using (rdr)
			{
				if (rdr == null) return null;

				var s = new List<MembershipNoncorporate>();
				while (rdr.Read())
				{
					var ba = new MembershipNoncorporate();

					// Each column is looked up by name. A column missing from the query throws
					// when it is read, not when the query runs.
					ba.EntryID = GetDBInt32(rdr["EntryID"], 0);
					ba.MemberNoncorporateFK = GetDBInt32(rdr["MemberNoncorporateFK"], 0);
					ba.AssociationFK = GetDBInt32(rdr["AssociationFK"], 0);
					ba.DateJoined = GetDBDateTime(rdr["DateJoined"]);
					ba.MembershipCategoryFK = GetDBInt32Null(rdr["MembershipCategoryFK"]);
					ba.DateLeft = GetDBDateTimeNull(rdr["DateLeft"]);
					ba.CreatedBy = GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted = GetDBBool(rdr["IsDeleted"], false);
					ba.SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0);
					ba.SysRef = GetDBString(rdr["SysRef"], "");
					s.Add(ba);
				}

				return s;
			}
		}

	}
}
