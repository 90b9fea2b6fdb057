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
		/// Fetch rows of [WsSynenexUserNameReset] class from [WsSynenexUserNameReset] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< WsSynenexUserNameReset>> WsSynenexUserNameReset ( string sql)
	    {
			// Awaits Utils.W, then maps and disposes the reader in the overload below.
			return WsSynenexUserNameReset(await Utils.V(sql));
		}
	    #endif
		
	    public static List< WsSynenexUserNameReset> WsSynenexUserNameReset_X ( string sql)
	    {
			return WsSynenexUserNameReset(Utils.W(sql));
		}
	    public static List< WsSynenexUserNameReset> WsSynenexUserNameReset ( SqlDataReader rdr)
	    {
			  // The reader is disposed here, so it must not be reused by the caller.
			  using ( rdr )
		        {
		            // Null reader returns null, not an empty list.
		            if (rdr == null) return null;
					var lst = new List< WsSynenexUserNameReset>();
			        while (rdr.Read())
			        {													
					WsSynenexUserNameReset m = new WsSynenexUserNameReset();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.WsNibssppApiFK =  Utils.GetDBInt32(rdr["WsNibssppApiFK"], 0);				
								m.RequestID =  Utils.GetDBString(rdr["RequestID"], "");				
								m.Username =  Utils.GetDBString(rdr["Username"], "");				
								m.HashedPassword =  Utils.GetDBString(rdr["HashedPassword"], "");				
								// PrincipalInstitutionCode is read as Int32 with 0 for a database
								// null.
								m.PrincipalInstitutionCode =  Utils.GetDBInt32(rdr["PrincipalInstitutionCode"], 0);				
								m.ResponseCode =  Utils.GetDBString(rdr["ResponseCode"], "");				
								m.ResponseDate =  Utils.GetDBDateTimeNull(rdr["ResponseDate"]);				
								m.CreatedBy =  Utils.GetDBInt32Null(rdr["CreatedBy"]);				
								m.CreatedOn =  Utils.GetDBDateTimeNull(rdr["CreatedOn"]);				
								m.UpdatedBy =  Utils.GetDBInt32Null(rdr["UpdatedBy"]);				
								m.UpdatedOn =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);				
								m.IsDeleted =  Utils.GetDBBool(rdr["IsDeleted"], false);				
								m.SysRowVersion =  Utils.GetDBInt64(rdr["SysRowVersion"], 0);				
								m.SysRef =  Utils.GetDBString(rdr["SysRef"], "");				
											
					}
					lst.Add(m);
			        }
			        return lst;
				}
					
			}
			
		}
		
    }
