/*
 * Edits the non-corporate qualification record, sends its key to Utils.M, and looks qualifications
 * up by id or by search. Every reader result goes through DTO.NoncorporateQualification. Update
 * and ToggleDelete both run BusinessLogic.ValidateBeforePost first and then GetOldRecord.
 * GetOldRecord reloads the stored row by EntryID, enforces the row-version match and checks
 * whether the caller may change another user's record, so nothing reaches the database until both
 * pass. Update sends only the fields whose rendered text differs from the stored row; ToggleDelete
 * sends just the key. The search methods build query text from the model's ALL builder or from
 * fixed fragments and pass it to Utils.V.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
   public partial class CRUD
    {
		#region "CRUD ----------------------------------------------------------------------------------------------------------------------->"
		/// <summary>
		/// Returns null when no tracked field changed, so callers must read a null list as "nothing
		/// written" rather than as a failure.
		/// </summary>
		public static async Task<List<NoncorporateQualification>> Update(NoncorporateQualification NoncorporateQualification)
        {
			// Validation runs first, so an invalid model is rejected before GetOldRecord runs its
			// concurrency and permission checks.
			await BusinessLogic.ValidateBeforePost(NoncorporateQualification, Utils.CrudAction.Edit);

			string Action = "";
            string UPD_vals = "";

            // GetOldRecord throws on a missing row, a row-version mismatch or a failed permission
            // check, so everything below runs only against a confirmed current record.
            NoncorporateQualification OldRec = await CRUD.GetOldRecord(NoncorporateQualification);


            // UPD_vals starts with " , " so that Substring(3) later strips exactly that prefix,
            // leaving "Entryid=<id>" as the key argument.
            UPD_vals = UPD_vals + " , Entryid=" + Utils.valNull(NoncorporateQualification.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

			// Old and new values are rendered the same way and compared as text. Each difference
			// appends ", Name: newValue" to Action. For example, if only Institution and
			// YearObtained change, Action becomes ", Institution: <new>, Yearobtained: <new>", and
			// Substring(2) later trims it to start at "Institution".
			string campoOld, campoNew;

			
				campoOld = Utils.valNull(OldRec.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				campoNew = Utils.valNull(NoncorporateQualification.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Noncorporatefk: " + campoNew;
				}
			
				campoOld = Utils.valNull(OldRec.QualificationTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				campoNew = Utils.valNull(NoncorporateQualification.QualificationTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Qualificationtypefk: " + campoNew;
				}
			
				// FieldOfStudyFK is rendered with ToString() without a culture, unlike the
				// invariant-culture fields around it.
				campoOld = Utils.valNull(OldRec.FieldOfStudyFK.ToString(), true);              
				campoNew = Utils.valNull(NoncorporateQualification.FieldOfStudyFK.ToString(), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Fieldofstudyfk: " + campoNew;
				}
			
				campoOld = Utils.valNull(OldRec.ClassAwardedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				campoNew = Utils.valNull(NoncorporateQualification.ClassAwardedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Classawardedfk: " + campoNew;
				}
			
				campoOld = Utils.valNull(OldRec.Institution.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				campoNew = Utils.valNull(NoncorporateQualification.Institution.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Institution: " + campoNew;
				}
			
				campoOld = Utils.valNull(OldRec.YearObtained.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				campoNew = Utils.valNull(NoncorporateQualification.YearObtained.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Yearobtained: " + campoNew;
				}
			
				// Dates go through Utils.ToDateString before valNull, so only the rendered date
				// text is compared, not the raw DateTime values.
				campoOld = Utils.valNull(Utils.ToDateString(OldRec.StudyStartDate));              
				campoNew = Utils.valNull(Utils.ToDateString(NoncorporateQualification.StudyStartDate)); 
				if (campoOld != campoNew)
				{
					Action = Action + ", StudyStartDate: " + campoNew;
				}
			
				campoOld = Utils.valNull(Utils.ToDateString(OldRec.StudyEndDate));              
				campoNew = Utils.valNull(Utils.ToDateString(NoncorporateQualification.StudyEndDate)); 
				if (campoOld != campoNew)
				{
					Action = Action + ", StudyEndDate: " + campoNew;
				}
			
				// UpdatedBy and UpdatedOn are compared like data fields, so a new updater or
				// timestamp alone is enough to trigger a write.
				campoOld = Utils.valNull(OldRec.UpdatedBy.ToString(), true);              
				campoNew = Utils.valNull(NoncorporateQualification.UpdatedBy.ToString(), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", Updatedby: " + campoNew;
				}
			
				campoOld = Utils.valNull(Utils.ToDateString(OldRec.UpdatedOn));              
				campoNew = Utils.valNull(Utils.ToDateString(NoncorporateQualification.UpdatedOn)); 
				if (campoOld != campoNew)
				{
					Action = Action + ", UpdatedOn: " + campoNew;
				}
			
				// IsDeleted is tracked too, so a change to that flag is sent through this same
				// edit call.
				campoOld = Utils.valNull(OldRec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				campoNew = Utils.valNull(NoncorporateQualification.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);              
				if (campoOld != campoNew)
				{
					Action = Action + ", IsDeleted: " + campoNew;
				}
			
			
				// An empty Action means no field differed, and the database is not called at all.
				if (Action != "")
				{
					// Substring(2) drops the leading ", " from Action and Substring(3) the leading
					// " , " from UPD_vals. The non-empty check and the fixed Entryid prefix
					// guarantee both strings are long enough.
					SqlDataReader reader = await Utils.K("G5_NonCorporateQualifications_Edit", Action.Substring(2), UPD_vals.Substring(3).Replace(",Name=", ",NameRef="));
					return DTO.NoncorporateQualification(reader);
				
				}
				else
				{
					return null;
				}
 

		}

		/// <summary>
		/// Uses the same routine name as Update but sends only the key, and returns the integer
		/// from Utils.M unchanged.
		/// </summary>
		public static async Task<int> ToggleDelete(NoncorporateQualification NoncorporateQualification)
        {
			await BusinessLogic.ValidateBeforePost(NoncorporateQualification, Utils.CrudAction.Delete);
             string UPD_vals = "";
	        // OldRec is not used afterwards. The call is there for its checks, which throw before
	        // Utils.M if the row is missing, stale or not editable by this user.
	        NoncorporateQualification OldRec = await CRUD.GetOldRecord(NoncorporateQualification);
	        string UPD_OldRec = NoncorporateQualification.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
	        if (string.IsNullOrEmpty(UPD_OldRec))
	        {
	            UPD_OldRec = "NULL";
	        }
	        UPD_vals = UPD_vals + " , Entryid=" + UPD_OldRec ;
		          int result = await Utils.M("G5_NonCorporateQualifications_Edit", UPD_vals.Substring(3).Replace(",Name=", ",NameRef="));
		      return result;
		     
		}

		/// <summary>
		/// Returns the stored row only if it is the single match for the incoming EntryID and
		/// carries the same SysRowVersion. When the updater differs from the creator, the
		/// permission rules below must also allow it.
		/// </summary>
		private static async Task<NoncorporateQualification> GetOldRecord(NoncorporateQualification NoncorporateQualification)
		{
			List<NoncorporateQualification> OldRecs = await CRUD.NoncorporateQualification(NoncorporateQualification.EntryID);
			// Zero rows and several rows both fail, so EntryID is treated as a unique key.
			if (OldRecs == null || OldRecs.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			NoncorporateQualification OldRec = OldRecs[0];
			// A row-version mismatch means the row was written after the client read it; refusing
			// it stops one save from overwriting another.
			if (OldRec.SysRowVersion != NoncorporateQualification.SysRowVersion)
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// Permission checks run only when UpdatedBy and CreatedBy are both set and differ. A
			// user editing their own record, or a record with no creator, goes straight to the
			// final return.
			if (NoncorporateQualification.UpdatedBy.HasValue && OldRec.CreatedBy.HasValue && OldRec.CreatedBy.Value != NoncorporateQualification.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + NoncorporateQualification.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// Any configuration row found for the updater returns early, skipping the creator
				// and query checks.
				if (config != null && config.Count > 0)
				{
					return OldRec;
				}
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldRec.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// The last check applies only when the creator is found, active and not deleted. A
				// missing, inactive or deleted creator lets the record through.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + NoncorporateQualification.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldRec.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// The edit is refused when the query returns no rows or its first cell equals
					// the fixed comparison string.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return OldRec;
		}

		#endregion

		#region "Buscadores ----------------------------------------------------------------------------------------------------------------->"
        /// <summary>
        /// GetOldRecord relies on this lookup and treats any count other than one as a missing
        /// record.
        /// </summary>
        public static async Task<List<NoncorporateQualification>> NoncorporateQualification(int entryID)
		{

			SqlDataReader reader = await Utils.V(global::A.OTWB.B(1755778) + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.NoncorporateQualification(reader);

		}
		//Busca x Cadena
		public static async Task<List<NoncorporateQualification>> buscarEnTodos()
		{
			// Passes an empty search text, start 1 and 25 keys to ALL, so only that first block of
			// results comes back.
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateQualification.ALL("",1,25));
			return DTO.NoncorporateQualification(reader);
		}
		public static async Task<List<NoncorporateQualification>> buscarEnTodosPaginacion(string busquedaEnTodos, int itemInicio, int cantidadKeys)
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateQualification.ALL(busquedaEnTodos,itemInicio,cantidadKeys));
			return DTO.NoncorporateQualification(reader);
		}
		//Busca x Numerico
		public static async Task<List<NoncorporateQualification>> buscarEnTodosNumeros(string busqueda1, string busqueda2, string busqueda3, string busqueda4)
		{
			int numero;
			// Each argument must equal a fixed token after lower-casing, or parse as an int. The
			// parsed number is discarded, and the original text is what goes into the query; each
			// argument has its own error message.
			if (busqueda1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(busqueda1, out numero))
			{
				throw new Exception(global::A.OTWB.B(1617408));
			}
			if (busqueda2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(busqueda2, out numero))
			{
				throw new Exception(global::A.OTWB.B(1755916));
			}
			if (busqueda3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(busqueda3, out numero))
			{
				throw new Exception(global::A.OTWB.B(1756015));
			}
			if (busqueda4.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(busqueda4, out numero))
			{
				throw new Exception(global::A.OTWB.B(1756098));
			}
			// The four arguments are inserted as given, in order, between fixed fragments.
			SqlDataReader reader = await Utils.V(global::A.OTWB.B(1756193) + busqueda1 + global::A.OTWB.B(1755084) + busqueda2 + global::A.OTWB.B(1755375) + busqueda3 + global::A.OTWB.B(1755474) + busqueda4);
			return DTO.NoncorporateQualification(reader);
		}
		//****Busca x Numerico
		
		
		public static async Task<List<NoncorporateQualification>> buscarEnTodosNumeros(string busquedaEnTodos, string campo, int valor, int itemInicio, int cantidadKeys)
		{
			// campo may hold only letters, digits, underscore, dot and square brackets:
			// "[t].[Year_1]" passes, while "Year; x" throws. A null or empty campo skips the check
			// and leaves nothing between the two fragments.
			if (!string.IsNullOrEmpty(campo) && !Regex.IsMatch(campo, @"^[A-Za-z0-9_\.\[\]]+$"))
			{
				throw new ArgumentException("campo");
			}
			// valor is written with the invariant culture, so a negative value always renders with
			// a plain leading minus sign.
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateQualification.ALL(busquedaEnTodos, itemInicio, cantidadKeys) + global::A.OTWB.B(1493668) +  campo  + global::A.OTWB.B(1493675) + valor.ToString(System.Globalization.CultureInfo.InvariantCulture) );
			return DTO.NoncorporateQualification(reader);
		}
		#endregion

    }

}
