/*
 * Reads hospital records and inserts patient admissions by building SQL text.
 * VerifyMedicalHospitalUpdate reloads the stored row by EntryID through the single-key reader. It
 * rejects a missing, duplicated or stale row, and when someone other than the creator is editing,
 * it consults config rows, the creator's user row and a database permission function. Every read
 * overload hands SQL to V and maps the reader through DTO.MedicalHospital. PatientAdmission
 * validates the entity first, then grows four parallel string fragments column by column and
 * passes them with the table name to I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region MEDICAL HOSPITAL
		/// <summary>
		/// Returns the stored version rather than the incoming object. It checks three things in
		/// order: there is exactly one row, the SysRowVersion values are equal, and the editor may
		/// touch another user's record.
		/// </summary>
		public static async Task<MedicalHospital> VerifyMedicalHospitalUpdate(MedicalHospital medicalHospital)
		{
			List<MedicalHospital> medicalHospital_OLD_VERSIONS = await MedicalHospital(medicalHospital.EntryID);
			// A count other than one covers both a missing row and duplicates on the same EntryID.
			if (medicalHospital_OLD_VERSIONS == null || medicalHospital_OLD_VERSIONS.Count != 1) throw new Exception("Record Not Found !");

			MedicalHospital medicalHospital_OLD_VERSION = medicalHospital_OLD_VERSIONS[0];
			// The caller must send back the SysRowVersion it originally read; any write in between
			// makes the versions differ and the update is refused.
			if (medicalHospital_OLD_VERSION.SysRowVersion != medicalHospital.SysRowVersion) throw new Exception("Unmatched Version !");

			// The ownership checks run only when both ids are present and differ, for example
			// UpdatedBy 7 against CreatedBy 9; an editor who is the creator, or a missing id,
			// skips straight to the return.
			if (medicalHospital.UpdatedBy.HasValue && medicalHospital_OLD_VERSION.CreatedBy.HasValue && medicalHospital_OLD_VERSION.CreatedBy.Value != medicalHospital.UpdatedBy.Value)
			{
				List<Config> configs = await DTO.Config(" AND [Config].UserFK=" + medicalHospital.UpdatedBy.Value.ToString() + " AND [Config].IsDeleted=0");
				// Any non-deleted config row for the updating user ends the checks early and
				// allows the update.
				if (configs != null && configs.Count > 0) return medicalHospital_OLD_VERSION;

				// Session values that are absent become the literal null. The session id is quoted
				// unless it is null, and one row starting at index 1 is requested for the
				// creator's EntryID.
				List<UserData> creators = await DTO.UserData("EXEC UserDataList @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + medicalHospital_OLD_VERSION.CreatedBy.Value.ToString() + ", @StartRowIndex=" + 1.ToString() + ", @MaximumRows=" + 1.ToString());
				// If the creator is not found, is inactive or is deleted, the permission function
				// is never consulted and the update is allowed.
				if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
				{
					// The scalar from dbo.CanUpdateEntriesOf(updater, creator) decides the case. A
					// null table, no rows or the text "0" throw; any other value lets the update
					// through.
					DataTable permission = await GetDTAsync("SELECT dbo.CanUpdateEntriesOf(" + medicalHospital.UpdatedBy.Value.ToString() + ", " + medicalHospital_OLD_VERSION.CreatedBy.Value.ToString() + ")", false, "", "");
					if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to update this record !");
				}
			}

			return medicalHospital_OLD_VERSION;
		}
		/// <summary>
		/// Uses an empty condition with the default page number and page size.
		/// </summary>
		public static async Task<List<MedicalHospital>> MedicalHospital()
		{
			return DTO.MedicalHospital(await V(ErpWeb.Services.Models.MedicalHospital.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}
		public static async Task<List<MedicalHospital>> MedicalHospital(int EntryID)
		{
			// The invariant culture keeps the number text independent of the thread's culture
			// settings.
			return DTO.MedicalHospital(await V("SELECT * FROM [dbo].[MedicalHospital] WHERE [EntryID]=" + EntryID.ToString(CultureInfo.InvariantCulture)));
		}
		/// <summary>
		/// Each string argument is either the literal "null" in any letter case or must pass its
		/// check. The arguments must be non-null, because ToLower is called on each one. For
		/// example, StartRowIndex "abc" throws "Invalid StartRowIndex !", while "NULL" passes.
		/// </summary>
		public static async Task<List<MedicalHospital>> MedicalHospital(string SearchText, string StartRowIndex, string MaximumRows, string FilterID)
		{
			int parsedValue;
			if (SearchText.ToLower() != "null" && SearchText.Length > 250) throw new Exception("Search text is too long !");
			if (StartRowIndex.ToLower() != "null" && !int.TryParse(StartRowIndex, out parsedValue)) throw new Exception("Invalid StartRowIndex !");
			if (MaximumRows.ToLower() != "null" && !int.TryParse(MaximumRows, out parsedValue)) throw new Exception("Invalid MaximumRows !");
			if (FilterID.ToLower() != "null" && !int.TryParse(FilterID, out parsedValue)) throw new Exception("Invalid FilterID !");

			// Only SearchText is quoted, through SingleQuotesExceptNull. The three numeric
			// arguments are spliced as given, which relies on the integer checks above.
			return DTO.MedicalHospital(await V("EXEC MedicalHospitalSearch @SearchText=" + SingleQuotesExceptNull(SearchText) + ", @StartRowIndex=" + StartRowIndex + ", @MaximumRows=" + MaximumRows + ", @FilterID=" + FilterID));
		}
		public static async Task<List<MedicalHospital>> MedicalHospital(string Condition, int StartRowIndex, int MaximumRows)
		{
			return DTO.MedicalHospital(await V(ErpWeb.Services.Models.MedicalHospital.ALL(Condition, StartRowIndex, MaximumRows)));
		}
		public static async Task<List<MedicalHospital>> MedicalHospital(string Condition, string FieldName, int FieldValue, int StartRowIndex, int MaximumRows)
		{
			// FieldName becomes a bare identifier in the SQL, so it must pass IsColumnName. The
			// pair is then appended as " AND name=value" after the text from ALL.
			if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
			return DTO.MedicalHospital(await V(ErpWeb.Services.Models.MedicalHospital.ALL(Condition, StartRowIndex, MaximumRows) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
		}
		public static async Task<List<MedicalHospital>> MedicalHospital(string Condition, int StartRowIndex, int MaximumRows, string OrderBy)
		{
			// OrderBy is appended verbatim after the ALL text, so it must first pass
			// IsFilterCondition.
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			return DTO.MedicalHospital(await V(ErpWeb.Services.Models.MedicalHospital.ALL(Condition, StartRowIndex, MaximumRows) + OrderBy));
		}
		#endregion
		#region Patient Admissions
		/// <summary>
		/// Validation with CrudAction.Create runs before any SQL is built. tableColumns,
		/// tableValues and tableFields receive every column. tableCondition receives only PatientFK
		/// and AdmissionStarted, which form the match condition passed to I.
		/// </summary>
		public static async Task<List<PatientAdmission>> PatientAdmission(PatientAdmission patientAdmission)
		{
			await BusinessLogic.ValidateBeforePost(patientAdmission, Utils.CrudAction.Create);

			//globals
			string tableFields = "";
			string tableValues = "";
			string tableColumns = "";
			string tableCondition = "";
			string field;

			//--
			field = valNull(patientAdmission.PatientFK.ToString(CultureInfo.InvariantCulture), true);
			// Each condition piece starts with " AND "; the leading one is cut off by Substring(5)
			// at the end.
			tableCondition += " AND PatientFK=" + field;
			tableValues += ", " + field;
			tableColumns += ", PatientFK";
			tableFields += ", " + "PatientFK=" + field;

			//--
			field = valNull(patientAdmission.IsInPatient.ToString(CultureInfo.InvariantCulture),true);
			tableValues += ", " + field;
			tableColumns += ", IsInPatient";
			tableFields += ", " + "IsInPatient=" + field;

			//--
			field = valNull(ToDateString(patientAdmission.AdmissionStarted));
			tableCondition += " AND AdmissionStarted=" + field;
			tableValues += ", " + field;
			tableColumns += ", AdmissionStarted";
			tableFields += ", " + "AdmissionStarted=" + field;

			//--
			field = valNull(ToDateString(patientAdmission.AdmissionStopped));
			tableValues += ", " + field;
			tableColumns += ", AdmissionStopped";
			tableFields += ", " + "AdmissionStopped=" + field;

			//--
			field = valNull(patientAdmission.AdmissionStopReasonFK.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", AdmissionStopReasonFK";
			tableFields += ", " + "AdmissionStopReasonFK=" + field;

			//--
			field = valNull(patientAdmission.HealthInsuranceSubscriptionFK.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", HealthInsuranceSubscriptionFK";
			tableFields += ", " + "HealthInsuranceSubscriptionFK=" + field;

			//--
			field = valNull(patientAdmission.RetainershipFK.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", RetainershipFK";
			tableFields += ", " + "RetainershipFK=" + field;

			//--
			field = valNull(patientAdmission.NextOfKin01.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", NextOfKin01";
			tableFields += ", " + "NextOfKin01=" + field;

			//--
			field = valNull(patientAdmission.NextOfKin02.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", NextOfKin02";
			tableFields += ", " + "NextOfKin02=" + field;

			//--
			field = valNull(patientAdmission.NextOfKin03.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", NextOfKin03";
			tableFields += ", " + "NextOfKin03=" + field;

			//--
			field = valNull(patientAdmission.Notes);
			tableValues += ", " + field;
			tableColumns += ", Notes";
			tableFields += ", " + "Notes=" + field;

			//--
			field = valNull(patientAdmission.CreatedBy.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", CreatedBy";
			tableFields += ", " + "CreatedBy=" + field;

			//--
			field = valNull(ToDateString(patientAdmission.CreatedOn));
			tableValues += ", " + field;
			tableColumns += ", CreatedOn";
			tableFields += ", " + "CreatedOn=" + field;

			//--
			field = "NULL";
			tableValues += ", " + field;
			tableColumns += ", UpdatedBy";
			tableFields += ", " + "UpdatedBy=" + field;

			//--
			field = "NULL";
			tableValues += ", " + field;
			tableColumns += ", UpdatedOn";
			tableFields += ", " + "UpdatedOn=" + field;

			//--
			field = "0";
			tableValues += ", " + field;
			tableColumns += ", IsDeleted";
			tableFields += ", " + "IsDeleted=" + field;

			//--
			field = valNull(patientAdmission.BillingServiceItemFK.ToString(), true);
			tableValues += ", " + field;
			tableColumns += ", BillingServiceItemFK";
			tableFields += ", " + "BillingServiceItemFK=" + field;

			// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
			// "=NULL" becomes " IS NULL" because a comparison with NULL is never true in SQL. For
			// example, " AND PatientFK=12 AND AdmissionStarted=NULL" becomes "PatientFK=12 AND
			// AdmissionStarted IS NULL".
			return DTO.PatientAdmission(await I("tbPatientAdmission", tableColumns.Substring(2), tableValues.Substring(2), tableFields.Substring(2), tableCondition.Substring(5).Replace("=NULL", " IS NULL")));
		}
		#endregion
	}
}
