/*
 * Maps rows of a SqlDataReader into WsSynenexChannelCode objects, with an async entry that takes
 * SQL text through Utils.V and a synchronous one through Utils.W, both handing off to the reader
 * overload. That overload disposes the reader, reads nine named columns per row, and returns null
 * only for a null reader.
 */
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
		/// Fetch rows of [WsSynenexChannelCode] class from [WsSynenexChannelCode] fields into the list
	    /// </summary>
	    public static async Task <List< WsSynenexChannelCode>> WsSynenexChannelCode ( string sql)
	    {
			// The awaited result goes straight to the reader overload, so a null from Utils.V
			// becomes a null list rather than an exception.
			return WsSynenexChannelCode(await Utils.V(sql));
		}
		
	    public static List< WsSynenexChannelCode> WsSynenexChannelCode_X ( string sql)
	    {
			// The _X suffix is needed because C# cannot overload on return type, and the async
			// method already takes a single string.
			return WsSynenexChannelCode(Utils.W(sql));
		}
	    public static List< WsSynenexChannelCode> WsSynenexChannelCode ( SqlDataReader rdr)
	    {
			  using ( rdr )
		        {
		            if (rdr == null) return null;
					var lst = new List< WsSynenexChannelCode>();
			        while (rdr.Read())
			        {													
					WsSynenexChannelCode m = new WsSynenexChannelCode();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.ChannelCodeName =  Utils.GetDBString(rdr["ChannelCodeName"], "");				
								m.ChannelCodeValue =  Utils.GetDBString(rdr["ChannelCodeValue"], "");				
								m.CreatedBy =  Utils.GetDBInt32Null(rdr["CreatedBy"]);				
								m.CreatedOn =  Utils.GetDBDateTimeNull(rdr["CreatedOn"]);				
								m.UpdatedBy =  Utils.GetDBInt32Null(rdr["UpdatedBy"]);				
								m.UpdatedOn =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);				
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
