using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Fetch rows of [VerificationRole] class from [VerificationRole] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< VerificationRole>> VerificationRole ( string sql)
	    {
			// Awaits Utils.W, then maps and disposes the reader in the overload below.
			return VerificationRole(await Utils.V(sql));
		}
	    #endif
		
	    public static List< VerificationRole> VerificationRole_X ( string sql)
	    {
			return VerificationRole(Utils.W(sql));
		}
	    public static List< VerificationRole> VerificationRole ( SqlDataReader rdr)
	    {
			  // The reader is disposed here, so it must not be reused by the caller.
			  using ( rdr )
		        {
		            // Null reader returns null; no rows gives an empty list.
		            if (rdr == null) return null;
					var lst = new List< VerificationRole>();
			        while (rdr.Read())
			        {													
					VerificationRole m = new VerificationRole();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.VerificationRoleName =  Utils.GetDBString(rdr["VerificationRoleName"], "");				
								m.CreatedBy =  Utils.GetDBInt32Null(rdr["CreatedBy"]);				
								m.CreatedOn =  Utils.GetDBDateTimeNull(rdr["CreatedOn"]);				
								m.UpdatedBy =  Utils.GetDBInt32Null(rdr["UpdatedBy"]);				
								m.UpdatedOn =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);				
								// A null IsDeleted reads as false, so such rows look live.
								m.IsDeleted =  Utils.GetDBBool(rdr["IsDeleted"], false);				
								m.SysRowVersion =  Utils.GetDBInt64(rdr["SysRowVersion"], 0);				
											
					}
					lst.Add(m);
			        }
			        return lst;
				}
					
			}
			
		}
		
    }
