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
		/// Fetch rows of [WsSynenexFundTransfer] class from [WsSynenexFundTransfer] fields into the list
	    /// </summary>
	    #if REPEAT // built in DTO.PhoneLogCall-CacBodMeetingAttachment.cs
	    public static async Task <List< WsSynenexFundTransfer>> WsSynenexFundTransfer ( string sql)
	    {
			// Awaits Utils.W and hands the reader to the overload below, which disposes it.
			return WsSynenexFundTransfer(await Utils.V(sql));
		}
	    #endif
		
	    /// <summary>
	    /// Blocking form; same mapping as the async form.
	    /// </summary>
	    public static List< WsSynenexFundTransfer> WsSynenexFundTransfer_X ( string sql)
	    {
			return WsSynenexFundTransfer(Utils.W(sql));
		}
	    public static List< WsSynenexFundTransfer> WsSynenexFundTransfer ( SqlDataReader rdr)
	    {
			  // The reader is owned and disposed by this method; each call needs a fresh reader.
			  using ( rdr )
		        {
		            // A null reader yields null, while a query with no rows yields an empty list.
		            if (rdr == null) return null;
					var lst = new List< WsSynenexFundTransfer>();
			        while (rdr.Read())
			        {													
					WsSynenexFundTransfer m = new WsSynenexFundTransfer();
					{
								// Column names must match the query exactly; a missing column
								// makes the indexer throw and stops the whole load.
								m.EntryID =  Utils.GetDBInt32(rdr["EntryID"], 0);				
								m.WsNibssppApiFK =  Utils.GetDBInt32(rdr["WsNibssppApiFK"], 0);				
								m.RequestID =  Utils.GetDBString(rdr["RequestID"], "");				
								m.Username =  Utils.GetDBString(rdr["Username"], "");				
								// RequestDate uses the non-nullable helper, unlike ResponseDate,
								// so the row is expected to carry a value here.
								m.RequestDate =  Utils.GetDBDateTime(rdr["RequestDate"]);				
								m.HashedPassword =  Utils.GetDBString(rdr["HashedPassword"], "");				
								// Nullable foreign keys stay null when unset, whereas
								// DebitAccountFK and CreditAccountFK fall back to 0.
								m.WsSynenexChannelCodeFK =  Utils.GetDBInt32Null(rdr["WsSynenexChannelCodeFK"]);				
								m.DebitAccountFK =  Utils.GetDBInt32(rdr["DebitAccountFK"], 0);				
								m.DebitInstitutionCode =  Utils.GetDBString(rdr["DebitInstitutionCode"], "");				
								m.DebitAccountName =  Utils.GetDBString(rdr["DebitAccountName"], "");				
								m.DebitAccountNumber =  Utils.GetDBString(rdr["DebitAccountNumber"], "");				
								m.DebitBankVerificationNumber =  Utils.GetDBString(rdr["DebitBankVerificationNumber"], "");				
								m.DebitKYCLevel =  Utils.GetDBString(rdr["DebitKYCLevel"], "");				
								m.CreditAccountFK =  Utils.GetDBInt32(rdr["CreditAccountFK"], 0);				
								m.CreditInstitutionCode =  Utils.GetDBString(rdr["CreditInstitutionCode"], "");				
								m.CreditAccountName =  Utils.GetDBString(rdr["CreditAccountName"], "");				
								m.CreditAccountNumber =  Utils.GetDBString(rdr["CreditAccountNumber"], "");				
								m.CreditBankVerificationNumber =  Utils.GetDBString(rdr["CreditBankVerificationNumber"], "");				
								m.CreditKYCLevel =  Utils.GetDBString(rdr["CreditKYCLevel"], "");				
								// Location and fee are nullable decimals; Amount below uses the
								// non-nullable helper with 0 as its fallback.
								m.TransactionLocationLat =  Utils.GetDBDecimalNull(rdr["TransactionLocationLat"], 0);				
								m.TransactionLocationLng =  Utils.GetDBDecimalNull(rdr["TransactionLocationLng"], 0);				
								m.Narration =  Utils.GetDBString(rdr["Narration"], "");				
								m.PaymentReference =  Utils.GetDBString(rdr["PaymentReference"], "");				
								m.TransactionFee =  Utils.GetDBDecimalNull(rdr["TransactionFee"], 0);				
								// A null Amount would read as 0, indistinguishable from a
								// zero-value transfer.
								m.Amount =  Utils.GetDBDecimal(rdr["Amount"], 0);				
								m.ResponseCode =  Utils.GetDBString(rdr["ResponseCode"], "");				
								m.ResponseDate =  Utils.GetDBDateTimeNull(rdr["ResponseDate"]);				
								m.CreatedBy =  Utils.GetDBInt32Null(rdr["CreatedBy"]);				
								m.CreatedOn =  Utils.GetDBDateTimeNull(rdr["CreatedOn"]);				
								m.UpdatedBy =  Utils.GetDBInt32Null(rdr["UpdatedBy"]);				
								m.UpdatedOn =  Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);				
								m.IsDeleted =  Utils.GetDBBool(rdr["IsDeleted"], false);				
								m.SysRowVersion =  Utils.GetDBInt64(rdr["SysRowVersion"], 0);				
								m.SysRef =  Utils.GetDBString(rdr["SysRef"], "");				
								m.IcePaymentFK =  Utils.GetDBInt32Null(rdr["IcePaymentFK"]);				
								m.DateConfirmed =  Utils.GetDBDateTimeNull(rdr["DateConfirmed"]);				
								m.CustomerMandateFK =  Utils.GetDBInt32Null(rdr["CustomerMandateFK"]);				
								m.IppFundingAccountFK =  Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]);				
											
					}
					lst.Add(m);
			        }
			        return lst;
				}
					
			}
			
		}
		
    }
