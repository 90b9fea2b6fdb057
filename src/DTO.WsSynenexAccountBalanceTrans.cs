/*
 * Turns each row of an open SqlDataReader into a WsSynenexAccountBalanceTrans object, reading
 * fifteen named columns through the Utils helpers and keeping row order. The reader is disposed
 * when mapping ends, so callers cannot read from it afterward.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Fetch rows of [WsSynenexAccountBalanceTrans] class from [WsSynenexAccountBalanceTrans] fields into the list
	    /// </summary>
	    public static List< WsSynenexAccountBalanceTrans> WsSynenexAccountBalanceTrans ( SqlDataReader rdr)
	    {
			  // The using block disposes the reader on every exit, including an exception from a
			  // column lookup; a null reader is simply skipped at disposal.
			  using ( rdr )
		        {
		            if (rdr == null) return null;
					var lst = new List< WsSynenexAccountBalanceTrans>();
			        while (rdr.Read())
			        {													
					WsSynenexAccountBalanceTrans m = new WsSynenexAccountBalanceTrans();
					{
								// Indexing by column name throws IndexOutOfRangeException if the
								// result set lacks that column, so the query must return every
								// name read here.
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.WsSynenexAccountBalanceFK =  Utils.GetDBInt32(rdr["WsSynenexAccountBalanceFK"], 0);				
								m.CustomerBankAccountFK =  Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0);				
								m.InstitutionCode =  Utils.GetDBString(rdr["InstitutionCode"], "");				
								m.AccountNumber =  Utils.GetDBString(rdr["AccountNumber"], "");				
								m.AccountName =  Utils.GetDBString(rdr["AccountName"], "");				
								m.DrAccountBalance =  Utils.GetDBDecimalNull(rdr["DrAccountBalance"], 0);				
								m.CreatedBy =  Utils.GetDBInt32Null(rdr["CreatedBy"]);				
								m.CreatedOn =  Utils.GetDBDateTimeNull(rdr["CreatedOn"]);				
								m.UpdatedBy =  Utils.GetDBInt32Null(rdr["UpdatedBy"]);				
								m.UpdatedOn =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);				
								m.IsDeleted =  Utils.GetDBBool(rdr["IsDeleted"], false);				
								m.SysRowVersion =  Utils.GetDBInt64(rdr["SysRowVersion"], 0);				
								m.SysRef =  Utils.GetDBString(rdr["SysRef"], "");				
								m.CrAccountBalance =  Utils.GetDBDecimalNull(rdr["CrAccountBalance"], 0);				
											
					}
					lst.Add(m);
			        }
			        // An empty result set yields an empty list; null comes back only for a null
			        // reader.
			        return lst;
				}
					
			}
			
		}
		
    }
