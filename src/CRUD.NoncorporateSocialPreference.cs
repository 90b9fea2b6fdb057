/*
 * Builds SQL fragments as strings for adding, changing and removing NoncorporateSocialPreference
 * rows, and hands them to the shared helpers I, K and M. Each method first awaits
 * BusinessLogic.ValidateBeforePost with its action, then assembles its fragments. Edit and Delete
 * also await ValidateUpdate to load the stored row before building anything. Create and Edit pass
 * the helper's result through DTO.NoncorporateSocialPreference, while Delete returns the helper's
 * int unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		/// <summary>
		/// Collects four parallel strings: column names, values, "name=value" pairs, and a
		/// condition built only from NoncorporateFK, SocialPreferenceFK and Top5. Each piece starts
		/// with its own separator, so the Substring calls at the end can strip exactly one leading
		/// separator.
		/// </summary>
		public static async Task<List<NoncorporateSocialPreference>> Create(NoncorporateSocialPreference record)
		{
			await BusinessLogic.ValidateBeforePost(record, CrudAction.Create);

			string strLogFieldNames = "";
			string strLogFieldValues = "";
			string strLogSetNames = "";
			string strFieldValue;
			string strLogSetValues = "";

			// The foreign keys use the invariant culture so that their digits do not depend on the
			// server's regional settings.
			strFieldValue = valNull(record.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			strLogFieldNames = strLogFieldNames + ", NoncorporateFK";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",NoncorporateFK=" + strFieldValue;
			strLogSetValues = strLogSetValues + " AND NoncorporateFK=" + strFieldValue;
	
			strFieldValue = valNull(record.SocialPreferenceFK.ToString(CultureInfo.InvariantCulture), true);
			strLogFieldNames = strLogFieldNames + ", SocialPreferenceFK";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",SocialPreferenceFK=" + strFieldValue;
			strLogSetValues = strLogSetValues + " AND SocialPreferenceFK=" + strFieldValue;
	
			strFieldValue = valNull(record.Top5.ToString(), true);
			strLogFieldNames = strLogFieldNames + ", Top5";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",Top5=" + strFieldValue;
			strLogSetValues = strLogSetValues + " AND Top5=" + strFieldValue;
	
			// Notes and the audit columns go into the name, value and pair lists but not into the
			// condition. Only the three fields above take part in matching.
			strFieldValue = valNull(record.Notes);
			strLogFieldNames = strLogFieldNames + ", Notes";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",Notes=" + strFieldValue;
	
			strFieldValue = valNull(record.CreatedBy.ToString(), true);
			strLogFieldNames = strLogFieldNames + ", CreatedBy";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",CreatedBy=" + strFieldValue;
	
			strFieldValue = valNull(record.CreatedOn.ToDateString());
			strLogFieldNames = strLogFieldNames + ", CreatedOn";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",CreatedOn=" + strFieldValue;
	
			// UpdatedBy, UpdatedOn and IsDeleted all get the same c.RowUnselected value here and
			// take nothing from the record.
			strFieldValue = c.RowUnselected;
			strLogFieldNames = strLogFieldNames + ", UpdatedBy";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",UpdatedBy=" + strFieldValue;
	
			strFieldValue = c.RowUnselected;
			strLogFieldNames = strLogFieldNames + ", UpdatedOn";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",UpdatedOn=" + strFieldValue;
	
			strFieldValue = c.RowUnselected;
			strLogFieldNames = strLogFieldNames + ", IsDeleted";
			strLogFieldValues = strLogFieldValues + ", " + strFieldValue;
			strLogSetNames = strLogSetNames + ",IsDeleted=" + strFieldValue;

			// Each Substring length matches the separator in front of its first piece: 2 for ", ",
			// 1 for "," and 5 for " AND ". For example, " AND NoncorporateFK=5 AND
			// SocialPreferenceFK=7 AND Top5=1" becomes "NoncorporateFK=5 AND SocialPreferenceFK=7
			// AND Top5=1". The condition is never empty, because all three of its pieces are
			// always appended.
			return DTO.NoncorporateSocialPreference(await I($"NoncorporateSocialPreference", strLogFieldNames.Substring(2), strLogFieldValues.Substring(2), strLogSetNames.Substring(1), strLogSetValues.Substring(5).Replace("''", "'")));
		}
		/// <summary>
		/// Builds a SET list that holds only the columns whose formatted new value differs from the
		/// stored row, and matches the row by EntryID alone. CreatedBy and CreatedOn are never
		/// compared, so an edit never changes them.
		/// </summary>
		public static async Task<List<NoncorporateSocialPreference>> Edit(NoncorporateSocialPreference record)
		{
			await BusinessLogic.ValidateBeforePost(record, CrudAction.Edit);

			string strLogSet = "";
			string strLogSetNames = "";
			string strFieldValueNew = "";
			string strFieldValueOld = "";
			// The row returned here is the baseline for every comparison below. Both sides go
			// through the same formatting, so equal values compare as equal strings.
			NoncorporateSocialPreference OldRecord = (await ValidateUpdate(record));
			strFieldValueNew = valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
			strLogSetNames = strLogSetNames + " AND EntryID=" + strFieldValueNew;
			strFieldValueNew = valNull(record.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			strFieldValueOld = valNull(OldRecord.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",NoncorporateFK=" + strFieldValueNew;
			strFieldValueNew = valNull(record.SocialPreferenceFK.ToString(CultureInfo.InvariantCulture), true);
			strFieldValueOld = valNull(OldRecord.SocialPreferenceFK.ToString(CultureInfo.InvariantCulture), true);
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",SocialPreferenceFK=" + strFieldValueNew;
			strFieldValueNew = valNull(record.Top5.ToString(), true);
			strFieldValueOld = valNull(OldRecord.Top5.ToString(), true);
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",Top5=" + strFieldValueNew;
			strFieldValueNew = valNull(record.Notes);
			strFieldValueOld = valNull(OldRecord.Notes);
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",Notes=" + strFieldValueNew;
			strFieldValueNew = valNull(record.UpdatedBy.ToString(), true);
			strFieldValueOld = valNull(OldRecord.UpdatedBy.ToString(), true);
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",UpdatedBy=" + strFieldValueNew;
			strFieldValueNew = valNull(record.UpdatedOn.ToDateString());
			strFieldValueOld = valNull(OldRecord.UpdatedOn.ToDateString());
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",UpdatedOn=" + strFieldValueNew;
			strFieldValueNew = valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			strFieldValueOld = valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (strFieldValueOld != strFieldValueNew) strLogSet = strLogSet + ",IsDeleted=" + strFieldValueNew;
			// If no column changed, the method returns null without calling K, so callers must
			// handle a null list.
			if (strLogSet == "") return null;
			// Substring(1) drops the leading comma of the SET list, and Substring(5) drops the
			// leading " AND " of the key condition.
			return DTO.NoncorporateSocialPreference(await K($"NoncorporateSocialPreference", strLogSet.Substring(1), strLogSetNames.Substring(5).Replace("''", "'")));
		}
		/// <summary>
		/// Removes the row by EntryID only. The stored row is loaded through ValidateUpdate before
		/// the condition is built.
		/// </summary>
		public static async Task<int> Delete(NoncorporateSocialPreference record)
		{
			await BusinessLogic.ValidateBeforePost(record, CrudAction.Delete);

			string strLogSetNames = "";
			string strLogSetValues;
			NoncorporateSocialPreference OldRecord = (await ValidateUpdate(record));
			strLogSetValues = record.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(strLogSetValues)) strLogSetValues = c.RowUnselected;
			strLogSetNames = strLogSetNames + " AND EntryID=" + strLogSetValues;
			// The int result comes straight from M.
			return await M($"NoncorporateSocialPreference", strLogSetNames.Substring(5).Replace("''", "'"));
		}

    }
}
