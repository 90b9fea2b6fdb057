/*
 * Reads AdmissionApplicationAttachmentType rows through several overloads. Each one builds query
 * text, passes it to Utils.V and maps the reader with DTO.AdmissionApplicationAttachmentType.
 * CreateChecked validates an AdmissionApplicationProcessing object, builds four parallel strings
 * from its fields and hands them, with a table name, to Utils.I. UpdateChecked reloads the stored
 * attachment type through the single-ID read overload. It then applies a row-version check and an
 * ownership check. It writes nothing itself: the caller gets either the stored row or an
 * exception.
 */
using System;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Web.Security;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Globalization;

namespace ErpWeb.Services.Models
{
public partial class CRUD
{
    #region Query

    /// <summary>
    /// Unfiltered read: an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault, so
    /// how many rows come back depends on those defaults.
    /// </summary>
    public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType()
    {
        SqlDataReader rdr = await Utils.V(Models.AdmissionApplicationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
        return DTO.AdmissionApplicationAttachmentType(rdr);
    }

    public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(int entryID)
    {
        // The ID is formatted with the invariant culture so the number text does not depend on the
        // server culture. UpdateChecked relies on this overload returning exactly one row.
        SqlDataReader rdr = await Utils.V(global::A.OTWB.B(1738899) + entryID.ToString(CultureInfo.InvariantCulture));
        return DTO.AdmissionApplicationAttachmentType(rdr);
    }

    public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(string viewID)
    {
        // The length limit applies only when the lowercased viewID differs from the A.OTWB.B(1525)
        // text. For example, a 151-character value throws and a 150-character one goes through. A
        // null viewID throws NullReferenceException at ToLower.
        if (viewID.ToLower() != global::A.OTWB.B(1525) && viewID.Length > 150)
        {
            throw new Exception(global::A.OTWB.B(1739008));
        }

        SqlDataReader rdr = await Utils.V(global::A.OTWB.B(1739180) + Utils.SingleQuotesExceptNull(viewID));
        return DTO.AdmissionApplicationAttachmentType(rdr);
    }
    public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(string viewID, int rowIndex, int pageSize)
    {

        SqlDataReader rdr = await Utils.V(Models.AdmissionApplicationAttachmentType.ALL(viewID, rowIndex, pageSize));
        return DTO.AdmissionApplicationAttachmentType(rdr);
    }
    public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(string viewID, int rowIndex, int pageSize, string splitValue)
    {

        // splitValue is appended directly after the paged ALL text, so it must pass
        // IsFilterCondition first. Any value it rejects stops the call before Utils.V runs.
        if (!IsFilterCondition(splitValue)) throw new Exception("Invalid filter");
        SqlDataReader rdr = await Utils.V(Models.AdmissionApplicationAttachmentType.ALL(viewID, rowIndex, pageSize) + splitValue);
        return DTO.AdmissionApplicationAttachmentType(rdr);
    }
    public static async Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(string viewID, string columnName, int columnValue, int rowIndex, int pageSize)
    {
        // columnName is placed into the query text between two A.OTWB.B fragments, so IsColumnName
        // checks it first and rejects it with an ArgumentException naming the parameter.
        // columnValue is an int rendered with the invariant culture.
        if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));

        SqlDataReader rdr = await Utils.V(Models.AdmissionApplicationAttachmentType.ALL(viewID, rowIndex, pageSize) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + columnValue.ToString(CultureInfo.InvariantCulture));
        return DTO.AdmissionApplicationAttachmentType(rdr);
    }

    #endregion

    #region CreateChecked

    /// <summary>
    /// Validates with CrudAction.Create, then grows four strings in step, one piece per field, laid
    /// out the same way as CREATE(AdmissionStopReason): cols, vlus, upd and whr. The returned list
    /// is whatever DTO.AdmissionApplicationProcessing maps from the reader that Utils.I gives back.
    /// </summary>
    public static async Task<List<AdmissionApplicationProcessing>> CreateChecked(AdmissionApplicationProcessing o)
    {


        // Validation runs before any text is built, so an exception here stops the method before
        // Utils.I is called.
        await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

        string cols;
        string whr;
        string V;
        string vlus;
        string upd;

        cols = "";
        whr = "";
        V = "";
        vlus = "";
        upd = "";
        // Each field follows the same pattern: its text V is appended to vlus, cols and upd, and
        // to whr as well for the first four fields, each list using its own A.OTWB.B prefix.
        V = Utils.valNull(o.AdmissionApplicationFK.ToString(CultureInfo.InvariantCulture), true);
        whr = whr + global::A.OTWB.B(1737888) + V;
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1737949);
        upd = upd + global::A.OTWB.B(1737998) + V;
        V = Utils.valNull(o.AdmissionApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
        whr = whr + global::A.OTWB.B(1739398) + V;
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1739491);
        upd = upd + global::A.OTWB.B(1739572) + V;
        V = Utils.valNull(o.ActionBy.ToString(CultureInfo.InvariantCulture), true);
        whr = whr + global::A.OTWB.B(1588574) + V;
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1529909);
        upd = upd + global::A.OTWB.B(1529930) + V;
        V = Utils.valNull(Utils.ToDateString(o.DateStarted));
        whr = whr + global::A.OTWB.B(1494544) + V;
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1494583);
        upd = upd + global::A.OTWB.B(1494610) + V;
        // From DateCompleted on, fields are no longer added to whr. The whr text therefore holds
        // only AdmissionApplicationFK, AdmissionApplicationProcessingActionFK, ActionBy and
        // DateStarted.
        V = Utils.valNull(Utils.ToDateString(o.DateCompleted));
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1508966);
        upd = upd + global::A.OTWB.B(1508997) + V;
        V = Utils.valNull(o.Notes);
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1493949);
        upd = upd + global::A.OTWB.B(1493964) + V;
        V = Utils.valNull(o.CreatedBy.ToString(), true);
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1492285);
        upd = upd + global::A.OTWB.B(1492308) + V;
        V = Utils.valNull(Utils.ToDateString(o.CreatedOn));
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1492337);
        upd = upd + global::A.OTWB.B(1492360) + V;
        // The last three entries take fixed A.OTWB.B values instead of anything from o, so a
        // caller cannot set them through this method.
        V = global::A.OTWB.B(1525);
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1492389);
        upd = upd + global::A.OTWB.B(1492412) + V;
        V = global::A.OTWB.B(1525);
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1492441);
        upd = upd + global::A.OTWB.B(1492464) + V;
        V = global::A.OTWB.B(1534);
        vlus = vlus + global::A.OTWB.B(2226) + V;
        cols += global::A.OTWB.B(1492493);
        upd = upd + global::A.OTWB.B(1492516) + V;
        // Substring(2) trims the first two characters of cols, vlus and upd, and Substring(5) the
        // first five of whr. Substring throws ArgumentOutOfRangeException if a string is shorter
        // than that. whr then has one A.OTWB.B fragment replaced by another before the call.
        SqlDataReader rdr = await Utils.I(global::A.OTWB.B(1739659), cols.Substring(2), vlus.Substring(2), upd.Substring(2), whr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        return DTO.AdmissionApplicationProcessing(rdr);
    }

    #endregion

    #region UpdateChecked

    /// <summary>
    /// Writes nothing. It reloads the stored row by o.EntryID and returns that stored row, not o,
    /// once the concurrency and ownership checks pass.
    /// </summary>
    public static async Task<AdmissionApplicationAttachmentType> UpdateChecked(AdmissionApplicationAttachmentType o)
    {
        List<AdmissionApplicationAttachmentType> lst = await AdmissionApplicationAttachmentType(o.EntryID);

        // Zero rows or several rows both throw, so the rest of the method always works on exactly
        // one stored row.
        if (lst == null || lst.Count != 1)
        {
            throw new Exception(global::A.OTWB.B(1492669));
        }

        AdmissionApplicationAttachmentType o1 = lst[0];

        // Row-version check: if the SysRowVersion the client holds differs from the stored one,
        // for instance after another save, the call throws.
        if (o1.SysRowVersion != o.SysRowVersion)
        {
            throw new Exception(global::A.OTWB.B(1492740));
        }

        else
        {

            // The ownership checks run only when both UpdatedBy and the stored CreatedBy are set
            // and differ. If either is null, or the editor is the creator, o1 is returned at once.
            if (o.UpdatedBy.HasValue && o1.CreatedBy.HasValue && o1.CreatedBy.Value != o.UpdatedBy.Value)
            {
                //if the person at the client is not the person who created the data
                //check if the person who is doing this at the client has priviledge to modify someone else's data
                //if doesn't have priviledge, prevent her from modifying other's data

                List<Config> CF = await DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // Any row from this Config query lets the editor through immediately, skipping the
                // user and permission queries below.
                if (CF != null && CF.Count > 0)
                {
                    return o1;
                }

                // Looks up the session user through Utils.GetSessionValue, with the A.OTWB.B(1525)
                // text as the fallback, together with the record's creator.
                List<UserData> uservar = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + o1.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // Only an active, not-deleted first user row leads on to the permission query.
                // Otherwise the checks end and o1 is returned.
                if (uservar != null && uservar.Count > 0 && uservar[0].IsActive && !uservar[0].IsDeleted)
                {

                    // The editor's ID comes before the creator's ID in the permission query text.
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + o1.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");


                    // The edit is blocked when the permission query gives a null table, no rows,
                    // or a first cell equal to the A.OTWB.B(1534) text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }


            return o1;
        }
    }

    #endregion

}
}
