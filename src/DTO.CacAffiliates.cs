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
		/// Fetch rows of [CacAffiliates] class from [CacAffiliates] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< CacAffiliates>> CacAffiliates ( string sql)
	    {
			// Awaits Utils.W, then maps and disposes the reader in the overload below.
			return CacAffiliates(await Utils.V(sql));
		}
	    #endif
		
	    public static List< CacAffiliates> CacAffiliates_X ( string sql)
	    {
			return CacAffiliates(Utils.W(sql));
		}
	    public static List< CacAffiliates> CacAffiliates ( SqlDataReader rdr)
	    {
			  // The reader is disposed here, so it must not be reused by the caller.
			  using ( rdr )
		        {
		            // Null reader returns null, not an empty list.
		            if (rdr == null) return null;
					var lst = new List< CacAffiliates>();
			        while (rdr.Read())
			        {													
					CacAffiliates m = new CacAffiliates();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.CacCompanyFK =  Utils.GetDBInt32(rdr["CacCompanyFK"], 0);				
								m.DirectorName =  Utils.GetDBString(rdr["DirectorName"], "");				
								// FilingYear is read as a nullable Int16, so the column must
								// convert to a 16-bit integer.
								m.FilingYear =  Utils.GetDBInt16Null(rdr["FilingYear"]);				
								m.DirectorFK =  Utils.GetDBInt32Null(rdr["DirectorFK"]);				
								// FilingDate uses the non-nullable helper while DateConfirmed
								// stays nullable until confirmation.
								m.FilingDate =  Utils.GetDBDateTime(rdr["FilingDate"]);				
								// FiledBy falls back to 0 on a database null, unlike the nullable
								// ConfirmedBy.
								m.FiledBy =  Utils.GetDBInt32(rdr["FiledBy"], 0);				
								m.DateConfirmed =  Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);				
								m.ConfirmedBy =  Utils.GetDBInt32Null(rdr["ConfirmedBy"]);				
								m.BillDetailsFK =  Utils.GetDBInt32Null(rdr["BillDetailsFK"]);				
								m.CreatedBy =  Utils.GetDBInt32Null(rdr["CreatedBy"]);				
								m.CreatedOn =  Utils.GetDBDateTimeNull(rdr["CreatedOn"]);				
								m.UpdatedBy =  Utils.GetDBInt32Null(rdr["UpdatedBy"]);				
								m.UpdatedOn =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);				
								m.IsDeleted =  Utils.GetDBBool(rdr["IsDeleted"], false);				
								m.SysRowVersion =  Utils.GetDBInt64(rdr["SysRowVersion"], 0);				
								m.SysRef =  Utils.GetDBString(rdr["SysRef"], "");				
								m.AffiliateTypeFK =  Utils.GetDBInt32Null(rdr["AffiliateTypeFK"]);				
											
					}
					lst.Add(m);
			        }
			        return lst;
				}
					
			}
			
		}
		
    }
