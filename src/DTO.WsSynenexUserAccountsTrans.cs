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
		/// Fetch rows of [WsSynenexUserAccountsTrans] class from [WsSynenexUserAccountsTrans] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< WsSynenexUserAccountsTrans>> WsSynenexUserAccountsTrans ( string sql)
	    {
			// Awaits Utils.W, then maps and disposes the reader in the overload below.
			return WsSynenexUserAccountsTrans(await Utils.V(sql));
		}
	    #endif
		
	    public static List< WsSynenexUserAccountsTrans> WsSynenexUserAccountsTrans_X ( string sql)
	    {
			return WsSynenexUserAccountsTrans(Utils.W(sql));
		}
	    public static List< WsSynenexUserAccountsTrans> WsSynenexUserAccountsTrans ( SqlDataReader rdr)
	    {
			  // The reader is disposed when this block exits, including on exceptions.
			  using ( rdr )
		        {
		            // Null reader returns null, not an empty list.
		            if (rdr == null) return null;
					var lst = new List< WsSynenexUserAccountsTrans>();
			        while (rdr.Read())
			        {													
					WsSynenexUserAccountsTrans m = new WsSynenexUserAccountsTrans();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								// A null parent key becomes 0, while CustomerBankAccountFK below
								// keeps null.
								m.WsSynenexUserAccountsFK =  Utils.GetDBInt32(rdr["WsSynenexUserAccountsFK"], 0);				
								m.InstitutionCode =  Utils.GetDBString(rdr["InstitutionCode"], "");				
								m.AccountNumber =  Utils.GetDBString(rdr["AccountNumber"], "");				
								m.AccountName =  Utils.GetDBString(rdr["AccountName"], "");				
								m.CustomerBankAccountFK =  Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]);				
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
