/*
 * Reads FilingServiceAttachmentType pages and reads, creates, updates and deletes
 * HealthProfileItem rows. Each method builds query text by joining fragments from global::A.OTWB.B
 * with item values, passes it to a Utils helper, and turns the returned reader into a list through
 * DTO. Every write first runs BusinessLogic.ValidateBeforePost. Update and Delete then call
 * GetCurrentItem, which throws on a missing row, a version mismatch or missing rights, so nothing
 * is sent after a failed check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
	    /// <summary>
	    /// Appends a fragment, the raw field name, a second fragment and the value to the ALL text.
	    /// The invariant culture means -5 is always written as "-5", whatever the thread culture
	    /// is.
	    /// </summary>
	    public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType
	       (string SortBy, string sFieldName, int iFieldValue, int iCurPageIndex, int iCount)
	    {
		    SqlDataReader RS = await Utils.V (
			    Models.FilingServiceAttachmentType.ALL (SortBy, iCurPageIndex, iCount)
			    + global::A.OTWB.B(1493668) + sFieldName
			    + global::A.OTWB.B(1493675) + iFieldValue.ToString(CultureInfo.InvariantCulture)
		    );
		    return DTO.FilingServiceAttachmentType (RS);
	    }
	    /// <summary>
	    /// FilterBy is appended verbatim after the ALL text, so it must already fit that position
	    /// in the query.
	    /// </summary>
	    public static async Task<List<FilingServiceAttachmentType>> FilingServiceAttachmentType
	       (string SortBy, int iCurPageIndex, int iCount, string FilterBy, string sGridType=Utils.GridType.Normal)
	    {
		    SqlDataReader RS = await Utils.V (
			    Models.FilingServiceAttachmentType.ALL (SortBy, iCurPageIndex, iCount) + FilterBy);
		    return DTO.FilingServiceAttachmentType (RS);
	    }
	    ///////////////////////////////////////////////////////////////////////////////////////
	    public static async Task<List<HealthProfileItem>> HealthProfileItem (int EntryID)
	    {
		    // GetCurrentItem depends on this lookup returning exactly one item for an existing
		    // EntryID.
		    SqlDataReader RS = await Utils.V (
			    global::A.OTWB.B(1672300) + EntryID.ToString(CultureInfo.InvariantCulture)
		    );
		    return DTO.HealthProfileItem (RS);
	    }
    	///////////////////////////////////////////////////////////////////////////////////////
	    public static async Task<List<HealthProfileItem>> Create (HealthProfileItem oItem) {
                // Validation runs before any text is built, so a rejected item never reaches
                // Utils.I.
                await BusinessLogic.ValidateBeforePost (oItem, Utils.CrudAction.Create);

		    // Keys collects column fragments, Vals the matching values in the same order, KeysVals
		    // the key-value pairs, and Audit the audit text. Each append begins with a fragment
		    // that the later Substring calls cut from the front.
		    string Keys = "", Audit = "", sVal = "", Vals = "", KeysVals = "";
		    sVal = oItem.ProfileItemName.valNull ();
		    Audit += global::A.OTWB.B(1672130) + sVal;
		    Vals += global::A.OTWB.B(2226) + sVal;
		    Keys += global::A.OTWB.B(1672177);
		    KeysVals += global::A.OTWB.B(1672212) + sVal;
		    // CreatedBy is nullable, and its ToString gives an empty string when it has no value.
		    // That empty string is what valNull(true) receives in that case.
		    sVal = oItem.CreatedBy.ToString().valNull (true);
		    Vals += global::A.OTWB.B(2226) + sVal;
		    Keys += global::A.OTWB.B(1492285);
		    KeysVals += global::A.OTWB.B(1492308) + sVal;
		    sVal = Utils.ToDateString (oItem.CreatedOn).valNull ();
		    Vals += global::A.OTWB.B(2226) + sVal;
		    Keys += global::A.OTWB.B(1492337);
		    KeysVals += global::A.OTWB.B(1492360) + sVal;
		    // The last three columns get fixed fragments instead of item values. Their key-value
		    // fragments are the same ones Update pairs with UpdatedBy, UpdatedOn and IsDeleted.
		    sVal = global::A.OTWB.B(1525);
		    Vals += global::A.OTWB.B(2226) + sVal;
		    Keys += global::A.OTWB.B(1492389);
		    KeysVals += global::A.OTWB.B(1492412) + sVal;
		    sVal = global::A.OTWB.B(1525);
		    Vals += global::A.OTWB.B(2226) + sVal;
		    Keys += global::A.OTWB.B(1492441);
		    KeysVals += global::A.OTWB.B(1492464) + sVal;
		    sVal = global::A.OTWB.B(1534);
		    Vals += global::A.OTWB.B(2226) + sVal;
		    Keys += global::A.OTWB.B(1492493);
		    KeysVals += global::A.OTWB.B(1492516) + sVal;
		    // Every column is always appended above, so no list is empty when Substring trims it.
		    // The audit text gets the same Replace that Update and Delete apply.
		    SqlDataReader RS = await Utils.I (global::A.OTWB.B(1672253), Keys.Substring (2), Vals.Substring (2),
		        KeysVals.Substring (2), Audit.Substring (5).Replace (global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		    return DTO.HealthProfileItem (RS);
	    }
	    public static async Task<List<HealthProfileItem>> Update (HealthProfileItem oItem) {
                await BusinessLogic.ValidateBeforePost (oItem, Utils.CrudAction.Edit);

		    var Vals = ""; var Audit = "";
		    // The stored row is read before the diff is built, and the call throws if the version
		    // or ownership checks fail.
		    HealthProfileItem oOldItem = await GetCurrentItem (oItem);
		    Audit += global::A.OTWB.B(1492638) + oItem.EntryID.ToString(CultureInfo.InvariantCulture).valNull (true);
		    // Below IF statements check if the old and new items are changed
		    // If changes are done, then it will be save to log and update as well.
		    if (oItem.ProfileItemName.valNull () != oOldItem.ProfileItemName.valNull ()) Vals += global::A.OTWB.B(1672212) + oItem.ProfileItemName.valNull ();
		    // Only the name, updater, update time and deletion flag are compared, so Update never
		    // writes any other field of oItem.
		    if (oItem.UpdatedBy.ToString().valNull (true) != oOldItem.UpdatedBy.ToString().valNull (true)) Vals += global::A.OTWB.B(1492412) + oItem.UpdatedBy.ToString().valNull (true);
		    if (Utils.ToDateString (oItem.UpdatedOn).valNull () != Utils.ToDateString (oOldItem.UpdatedOn).valNull ()) Vals += global::A.OTWB.B(1492464) + Utils.ToDateString (oItem.UpdatedOn).valNull ();
		    var s_IsDeleted = oItem.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull (true);
		    var oOld_IsDeleted = oOldItem.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull (true);
		    if (s_IsDeleted != oOld_IsDeleted) Vals += global::A.OTWB.B(1492516) + s_IsDeleted;
		    // Callers get null, not an empty list, when nothing changed. The early exit also keeps
		    // Vals.Substring(2) from running on an empty string, which would throw.
		    if (Vals==""){return null;} // No need to update again. Exit here.
		    // Update
		    SqlDataReader RS = await Utils.K (
			    global::A.OTWB.B(1672253), Vals.Substring (2), Audit.Substring (5).Replace (global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
		    );
		    return DTO.HealthProfileItem (RS);
	    }
	    public static async Task<int> Delete (HealthProfileItem oItem) {
            await BusinessLogic.ValidateBeforePost (oItem, Utils.CrudAction.Delete);

		    string Keys = ""; 
		    // GetCurrentItem runs before the key is built, so a stale SysRowVersion or missing
		    // rights stop the delete.
		    HealthProfileItem oOldItem = await GetCurrentItem (oItem);
		    var sEntryID = oItem.EntryID.ToString (CultureInfo.InvariantCulture);
		    if (string.IsNullOrEmpty (sEntryID)) sEntryID = global::A.OTWB.B(1525);
		    Keys += global::A.OTWB.B(1492638) + sEntryID;
		    // Delete
		    Int32 lStatus = await Utils.M (
			    global::A.OTWB.B(1672253), Keys.Substring (5).Replace (global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
		    );
		    return lStatus;
	    }
	    /// <summary>
	    /// Loads the row by EntryID and throws unless exactly one row comes back with the caller's
	    /// SysRowVersion. This makes an edit based on stale data fail.
	    /// </summary>
	    private static async Task<HealthProfileItem> GetCurrentItem (HealthProfileItem oItem)
	    {
		    List<HealthProfileItem> lItems = await HealthProfileItem (oItem.EntryID);
		    if (lItems == null || lItems.Count != 1) throw new Exception (global::A.OTWB.B(1492669));
		    HealthProfileItem oOldItem = lItems[0];
		    if (oOldItem.SysRowVersion != oItem.SysRowVersion) throw new Exception (global::A.OTWB.B(1492740));
		    // The ownership path runs only when both UpdatedBy and CreatedBy have values and
		    // differ. A null on either side skips it.
		    if (oItem.UpdatedBy.HasValue && oOldItem.CreatedBy.HasValue && oOldItem.CreatedBy.Value != oItem.UpdatedBy.Value)
		    {
			    List<Config> lConfig = await DTO.Config (
				    global::A.OTWB.B(14533) + oItem.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
			    // Any Config row for the updater returns at once and bypasses the creator and
			    // rights checks.
			    if (lConfig != null && lConfig.Count > 0) return oOldItem;
			    List<UserData> lUsers = await DTO.UserData (
				    global::A.OTWB.B(393123) + Utils.GetSessionValue (Sessions.UserEntryID, global::A.OTWB.B(1525))
				    + global::A.OTWB.B(16392) + Utils.GetSessionValue (Sessions.SessionID, global::A.OTWB.B(1525))
				    + global::A.OTWB.B(393186) + oOldItem.CreatedBy.Value.ToString()
				    + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
			    // The rights query runs only for an active, non-deleted creator. If the creator is
			    // inactive or deleted, the method falls through and returns the stored row.
			    if (lUsers != null && lUsers.Count > 0 && lUsers[0].IsActive && !lUsers[0].IsDeleted)
			    {
				    DataTable dtRights = await Utils.GetDTAsync (
					    global::A.OTWB.B(1492892) + oItem.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226)
					    + oOldItem.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
				    // The method throws when the rights query returns no table, no rows, or a
				    // first cell equal to the compared fragment.
				    if (dtRights == null || dtRights.Rows.Count == 0 || dtRights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					    throw new Exception (global::A.OTWB.B(1492988));
			    }
		    }
		    return oOldItem;
	    }
	    
	    	/// <summary>
	    	/// Uses page 1 and size 25 with an empty filter, unlike the parameterless
	    	/// FilingServiceAttachmentType, which uses the Utils defaults.
	    	/// </summary>
	    	public static async Task<List<HealthProfileItem>> HealthProfileItem ()
	    	{
		        SqlDataReader RS = await Utils.V (
			        Models.HealthProfileItem.ALL ("", 1, 25)
		        );
		        return DTO.HealthProfileItem (RS);
	    	}
	    
    }
}
