/*
 * Implements Put and Delete for CustomerqAttachment rows. Each first runs
 * BusinessLogic.ValidateBeforePost with the matching action, then VerifyOld. VerifyOld reloads the
 * stored row by EntryID, rejects a stale SysRowVersion, and can check whether the editing user may
 * change a row created by someone else. Put sends only the columns whose formatted value differs
 * from the stored one. Delete sends only the key condition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.SessionState;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<CustomerqAttachment>> Put(CustomerqAttachment Record)
		{
			await BusinessLogic.ValidateBeforePost(Record,Utils.CrudAction.Edit); 
			string qs = "";
			string wh = "";
			string nv = "";
			string ov = "";
			// The stored row gives the old values that every column comparison below uses, and the
			// call throws before anything is built if the row is missing or stale.
			var old = await VerifyOld(Record);

			nv = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture),true);
			// The key condition is collected separately from the changes; the Substring(5) call
			// later strips the first five characters of this leading fragment.
			wh = wh + SQL.ph5301 + nv;

			nv = Utils.valNull(Record.CustomerqFK.ToString(CultureInfo.InvariantCulture),true);
			ov = Utils.valNull(old.CustomerqFK.ToString(CultureInfo.InvariantCulture),true);
			// Each changed column appends its own fragment, and the Substring(2) call later
			// removes the first two characters of whichever fragment comes first.
			if( nv != ov ) qs = qs + SQL.ph5302 + nv;

			nv = Utils.valNull(Record.Filename);
			ov = Utils.valNull(old.Filename);
			if( nv != ov ) qs = qs + SQL.ph5303 + nv;

			nv = Utils.valNull(Record.FileSize.ToString(),true);
			ov = Utils.valNull(old.FileSize.ToString(),true);
			if( nv != ov ) qs = qs + SQL.ph5304 + nv;

			nv = Utils.valNull(Record.MimeType);
			ov = Utils.valNull(old.MimeType);
			if( nv != ov ) qs = qs + SQL.ph5305 + nv;

			nv = Utils.valNull(Record.Notes);
			ov = Utils.valNull(old.Notes);
			if( nv != ov ) qs = qs + SQL.ph5306 + nv;

			nv = Utils.valNull(Record.AttachmentType.ToString(),true);
			ov = Utils.valNull(old.AttachmentType.ToString(),true);
			if( nv != ov ) qs = qs + SQL.ph5307 + nv;

			nv = Utils.valNull(Record.UpdatedBy.ToString(),true);
			ov = Utils.valNull(old.UpdatedBy.ToString(),true);
			if( nv != ov ) qs = qs + SQL.ph5308 + nv;

			// Dates are compared after formatting with Utils.ToDateString, so two values that
			// format the same count as unchanged.
			nv = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
			ov = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
			if( nv != ov ) qs = qs + SQL.ph5309 + nv;

			nv = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
			ov = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
			if( nv != ov ) qs = qs + SQL.ph5310 + nv;

			// When no column differs, null is returned and nothing is sent, so callers must allow
			// a null result.
			if( qs == "" )
				return null;

			return DTO.CustomerqAttachment(
					await Utils.K(  
						SQL.ph5300 ,
						qs.Substring(2),
						wh.Substring(5).Replace(SQL.plus,SQL.pipe)
					)
				);
		}
		public static async Task<int> Delete(CustomerqAttachment Record)
		{
			await BusinessLogic.ValidateBeforePost(Record,Utils.CrudAction.Delete); 
			string qs = "";
			string val = "";
			// This call is made for its checks, which throw on a missing row, a version mismatch
			// or a refused permission.
			var x = await VerifyOld(Record);
			val = Record.EntryID.ToString(CultureInfo.InvariantCulture);
            if( string.IsNullOrEmpty(val)==true ) { val = SQL.blank; }
            qs = qs + SQL.ph5301 + val;
			// The awaited int is returned to the caller unchanged.
			return await Utils.M(  
						SQL.ph5300, 
						qs.Substring(5).Replace(SQL.plus,SQL.pipe)
					);
				
		}
            
		private static async Task<CustomerqAttachment> VerifyOld(CustomerqAttachment Record)
		{
			var recs = await CRUD.CustomerqAttachment(Record.EntryID);
			
			// Exactly one row must come back; zero rows or duplicate rows both throw
			// PlsUseValidId.
			if(recs == null || recs.Count != 1 )
			{
				throw new Exception(Utils.PlsUseValidId);
			}

			CustomerqAttachment old = recs[0];

			// A differing row version means the stored row changed after the caller read it, so
			// the edit is refused.
			if( old.SysRowVersion != Record.SysRowVersion)
				throw new Exception(Utils.PlsRetryChangesAlreadyCommitted);
			
			// The permission checks run only when the updater is known and differs from the
			// recorded creator.
			if(Record.UpdatedBy!=null && old.CreatedBy != null && old.CreatedBy.Value != Record.UpdatedBy.Value)
			{
				var sic = await DTO.Config(SQL.Q+Record.UpdatedBy.Value.ToString()+SQL.single_quote);
				// If the config lookup for the updater returns any rows, the remaining checks are
				// skipped.
				if(sic == null || sic.Count == 0)
				{
					var usercmp= await DTO.UserData(
						SQL.ph5311  +Utils.GetSessionValue(Sessions.UserEntryID,SQL.blank) +SQL.comma+
						 	Utils.GetSessionValue(Sessions.SessionID,SQL.blank)+SQL.ph5312+
							old.CreatedBy.Value.ToString()+SQL.ph5313+
							1.ToString()+SQL.ph5314+
							1.ToString());
					
					// The management query runs only when the creator's user data is found and
					// that user is active and not deleted.
					if( usercmp != null && usercmp.Count > 0 && usercmp[0].IsActive == true && usercmp[0].IsDeleted == false)
					{
						var sec = await Utils.GetDTAsync(SQL.SELECT_ManageAccountsFromUsersPlusSecurityAndConfig+Record.UpdatedBy.Value.ToString()+SQL.ph4655+old.CreatedBy.Value.ToString()+SQL.ph3933);
						// An empty result, or a first cell equal to SQL.Y, blocks the change.
						if(sec == null || sec.Rows.Count == 0 || sec.Rows[0][0].ToString() == SQL.Y )
						{
							throw new Exception(Utils.FeatureNotAvailableToChangeData);
						}
						sec = null;
					}
					
					usercmp = null;
				}
				sic = null;
			}
			
			// Put reuses this row for its column comparisons.
			return  old;
		}


    }
}
