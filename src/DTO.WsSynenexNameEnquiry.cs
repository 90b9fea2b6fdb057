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
		/// Fetch rows of [WsSynenexNameEnquiry] class from [WsSynenexNameEnquiry] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< WsSynenexNameEnquiry>> WsSynenexNameEnquiry ( string sql)
	    {
			// Awaits Utils.W, then maps and disposes the reader in the overload below.
			return WsSynenexNameEnquiry(await Utils.V(sql));
		}
	    #endif
		
	    public static List< WsSynenexNameEnquiry> WsSynenexNameEnquiry_X ( string sql)
	    {
			return WsSynenexNameEnquiry(Utils.W(sql));
		}
	    public static List< WsSynenexNameEnquiry> WsSynenexNameEnquiry ( SqlDataReader rdr)
	    {
			  // The reader is disposed here whether mapping finishes or a column read throws.
			  using ( rdr )
		        {
		            // Null reader returns null, not an empty list.
		            if (rdr == null) return null;
					var lst = new List< WsSynenexNameEnquiry>();
			        while (rdr.Read())
			        {													
					WsSynenexNameEnquiry m = new WsSynenexNameEnquiry();
					{
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.WsNibssppApiFK =  Utils.GetDBInt32(rdr["WsNibssppApiFK"], 0);				
								m.RequestID =  Utils.GetDBString(rdr["RequestID"], "");				
								m.Username =  Utils.GetDBString(rdr["Username"], "");				
								m.HashedPassword =  Utils.GetDBString(rdr["HashedPassword"], "");				
								// InstitutionCode is read as an Int32 here, but as a string in the
								// balance and user-account records; the column types differ
								// between tables.
								m.InstitutionCode =  Utils.GetDBInt32(rdr["InstitutionCode"], 0);				
								m.WsSynenexChannelCodeFK =  Utils.GetDBInt32Null(rdr["WsSynenexChannelCodeFK"]);				
								m.AccountNumber =  Utils.GetDBString(rdr["AccountNumber"], "");				
								m.ResponseCode =  Utils.GetDBString(rdr["ResponseCode"], "");				
								m.ResponseDate =  Utils.GetDBDateTimeNull(rdr["ResponseDate"]);				
								m.AccountName =  Utils.GetDBString(rdr["AccountName"], "");				
								m.BankVerificationNumber =  Utils.GetDBString(rdr["BankVerificationNumber"], "");				
								m.KYCLevel =  Utils.GetDBString(rdr["KYCLevel"], "");				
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
