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
		/// Fetch rows of [WsSynenexUserAccounts] class from [WsSynenexUserAccounts] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< WsSynenexUserAccounts>> WsSynenexUserAccounts ( string sql)
	    {
			// Awaits Utils.W, then maps and disposes the reader in the overload below.
			return WsSynenexUserAccounts(await Utils.V(sql));
		}
	    #endif
		
	    public static List< WsSynenexUserAccounts> WsSynenexUserAccounts_X ( string sql)
	    {
			return WsSynenexUserAccounts(Utils.W(sql));
		}
	    public static List< WsSynenexUserAccounts> WsSynenexUserAccounts ( SqlDataReader rdr)
	    {
			  // The reader is disposed here; callers get only the built list.
			  using ( rdr )
		        {
		            // Null reader returns null, not an empty list.
		            if (rdr == null) return null;
					var lst = new List< WsSynenexUserAccounts>();
			        while (rdr.Read())
			        {													
					WsSynenexUserAccounts m = new WsSynenexUserAccounts();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.WsNibssppApiFK =  Utils.GetDBInt32(rdr["WsNibssppApiFK"], 0);				
								m.RequestID =  Utils.GetDBString(rdr["RequestID"], "");				
								m.Username =  Utils.GetDBString(rdr["Username"], "");				
								m.HashedPassword =  Utils.GetDBString(rdr["HashedPassword"], "");				
								m.WsSynenexChannelCodeFK =  Utils.GetDBInt32Null(rdr["WsSynenexChannelCodeFK"]);				
								m.ResponseCode =  Utils.GetDBString(rdr["ResponseCode"], "");				
								m.ResponseDate =  Utils.GetDBDateTimeNull(rdr["ResponseDate"]);				
								// NumberOfRecords stays null when the column is null, rather than
								// being read as 0.
								m.NumberOfRecords =  Utils.GetDBInt32Null(rdr["NumberOfRecords"]);				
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
