/*
 * Reads StaffIssueProgressAttachmentType rows and inserts StaffReportIssuesAttachment rows as part
 * of the shared CRUD class. The list reads each build SQL text, hand it to Utils.V and map the
 * returned reader through DTO.StaffIssueProgressAttachmentType. The single-record GetV overload
 * reuses the by-id read to fetch the stored row and compares row versions. When the caller is not
 * the creator, it also runs config, user and lock lookups before returning the stored copy. Insert
 * validates first, then assembles parallel column and value strings that go to Utils.I together.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Get staffissueprogressattachmenttype
        internal static async System.Threading.Tasks.Task<List<StaffIssueProgressAttachmentType>> GetV()
        {
            // No ordering text and the default page number and size are passed to ALL.
            var V = await Utils.V(Models.StaffIssueProgressAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)).ConfigureAwait(false);

            return DTO.StaffIssueProgressAttachmentType(V);
        }

        //Get staffissueprogressattachmenttype by id
        internal static async System.Threading.Tasks.Task<List<StaffIssueProgressAttachmentType>> StaffIssueProgressAttachmentType(int EntryID)
        {
            // EntryID is formatted with the invariant culture; the result is still a list, and
            // GetV(data) below treats anything other than exactly one element as a bad id.
            var V = await Utils.V("select * from StaffIssueProgressAttachmentType where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)).ConfigureAwait(false);

            return DTO.StaffIssueProgressAttachmentType(V);
        }

        //Get staffissueprogressattachmenttype
        internal static async System.Threading.Tasks.Task<List<StaffIssueProgressAttachmentType>> GetV(string OrderBy)
        {
            // The 150-character cap applies to every value except "random", compared
            // case-insensitively; a null OrderBy throws NullReferenceException here before any
            // query text is built.
            if (OrderBy.ToLower() != "random" && OrderBy.Length > 150)
                throw new Exception("Error invalid order by length");

            // "random" in any case becomes NEWID(), which orders rows randomly in SQL Server; any
            // other value is wrapped in square brackets with each ] doubled, so it reads as one
            // column name, e.g. Name]x becomes [Name]]x].
            var V = await Utils.V("select * from StaffIssueProgressAttachmentType order by " + (OrderBy.ToLower() == "random" ? "NEWID()" : "[" + OrderBy.Replace("]", "]]") + "]")).ConfigureAwait(false);

            return DTO.StaffIssueProgressAttachmentType(V);
        }
        //Get staffissueprogressattachmenttype
        internal static async System.Threading.Tasks.Task<List<StaffIssueProgressAttachmentType>> GetV(string OrderBy, int PageNumber, int PageSize)
        {
            // Ordering and paging are passed to ALL unchanged.
            var V = await Utils.V(Models.StaffIssueProgressAttachmentType.ALL(OrderBy, PageNumber, PageSize)).ConfigureAwait(false);

            return DTO.StaffIssueProgressAttachmentType(V);
        }


        //Get staffissueprogressattachmenttype
        internal static async System.Threading.Tasks.Task<List<StaffIssueProgressAttachmentType>> GetV(string OrderBy, string WhereClause, int Offset, int PageNumber, int PageSize)
        {
            // The caller's filter text is rejected with "Invalid filter" unless IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            // The filter goes after the text ALL returns, followed by OFFSET/FETCH; Offset counts
            // rows directly and PageSize is used both here and inside ALL, e.g. Offset 20 and
            // PageSize 10 add " OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
            var V = await Utils.V(Models.StaffIssueProgressAttachmentType.ALL(OrderBy, PageNumber, PageSize) + " where " + WhereClause + " OFFSET " + Offset.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY").ConfigureAwait(false);

            return DTO.StaffIssueProgressAttachmentType(V);
        }


        //Get staffissueprogressattachmenttype
        internal static async System.Threading.Tasks.Task<List<StaffIssueProgressAttachmentType>> GetV(string OrderBy, int PageNumber, int PageSize, string Params)
        {
            // Params is checked the same way and then appended with no separator, so any leading
            // space or keyword must be part of Params itself.
            if (!IsFilterCondition(Params)) throw new Exception("Invalid filter");
            var V = await Utils.V(Models.StaffIssueProgressAttachmentType.ALL(OrderBy, PageNumber, PageSize) + Params).ConfigureAwait(false);

            return DTO.StaffIssueProgressAttachmentType(V);
        }
        //Get staffissueprogressattachmenttype
        internal static async System.Threading.Tasks.Task<StaffIssueProgressAttachmentType> GetV(StaffIssueProgressAttachmentType data)
        {
            // Loads the stored row through the by-id read above; a missing row and duplicate rows
            // both end in "Wrong id".
            List<StaffIssueProgressAttachmentType> Ts = await StaffIssueProgressAttachmentType(data.EntryID);

            if (Ts == null || Ts.Count != 1)
                throw new Exception("Wrong id");

            StaffIssueProgressAttachmentType TFromDB = Ts[0];

            // The caller's SysRowVersion must equal the stored one, so an edit based on an older
            // read is refused.
            if (TFromDB.SysRowVersion != data.SysRowVersion)
                throw new Exception("Wrong row version, please refresh your page");

            //IsData Is Locked
            if (data.UpdatedBy.HasValue && TFromDB.CreatedBy.HasValue)
            {
                if (TFromDB.CreatedBy.Value != data.UpdatedBy.Value)
                {
                    // Any row from this config query returns the stored record at once, skipping
                    // the user and lock checks.
                    List<Config> Cs = await DTO.Config("select " + data.UpdatedBy.Value.ToString() + "");

                    if (Cs != null && Cs.Count > 0)
                        return TFromDB;
                    // The command text combines the session user id, the session id, the record's
                    // creator id and two 1 values, in that order.
                    List<UserData> UsrUpdatedBy = await DTO.UserData("EXEC " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.GetSessionValue(Sessions.SessionID, "") + "," + TFromDB.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());

                    // Only an active, non-deleted first user row leads to the lock query; an empty
                    // result lets the record through.
                    if (UsrUpdatedBy != null && UsrUpdatedBy.Count > 0 && UsrUpdatedBy[0].IsActive && !UsrUpdatedBy[0].IsDeleted)
                    {
                        // IsLocked is read from StaffIssueProgressAttachment for this EntryID and
                        // the stored creator.
                        DataTable DtIsLocked = await Utils.GetDTAsync("select IsLocked from StaffIssueProgressAttachment where StaffIssueProgressAttachment.EntryID=" + data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and CreatedBy = " + TFromDB.CreatedBy.Value.ToString() + "", false, "", "");

                        // The update is refused when no row matches or the first IsLocked value
                        // prints as "0"; any other value passes.
                        if (DtIsLocked == null || DtIsLocked.Rows.Count == 0 || DtIsLocked.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("This record is locked you don't have rights to update it,please refresh your page:");
                        }
                    }
                }
            }

            // The stored copy is returned rather than the caller's data, so callers get the
            // database values including its SysRowVersion.
            return TFromDB;
        }


        //Insert staffreportissuesattachment
        internal static async System.Threading.Tasks.Task<List<StaffReportIssuesAttachment>> Insert(StaffReportIssuesAttachment data)
        {
            string I;
            string V;
            string F;
            string K;
            string R;
            try
            {
                System.Data.SqlClient.SqlDataReader D;



                // Validation runs before any SQL text is built, so a rejected record never reaches
                // Utils.I.
                await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

                I = "";
                V = "";
                F = "";
                K = "";
                R = "";

                // valNull gets true as a second argument for values from non-string properties
                // (the foreign key, FileSize, AttachmentType, CreatedBy) and no second argument
                // for text values.
                F = Utils.valNull(data.StaffReportIssuesFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                V = V + "," + F;
                K = K + "," + F;
                I += ",StaffReportIssuesFK";
                R = R + ",StaffReportIssuesFK=" + F;
                F = Utils.valNull(data.Filename);
                V = V + "," + F;
                K = K + "," + F;
                I += ",Filename";
                R = R + ",Filename=" + F;
                F = Utils.valNull(data.FileSize.ToString(), true);
                K = K + "," + F;
                I += ",FileSize";
                R = R + ",FileSize=" + F;
                F = Utils.valNull(data.MimeType);
                K = K + "," + F;
                I += ",MimeType";
                R = R + ",MimeType=" + F;
                F = Utils.valNull(data.Notes);
                K = K + "," + F;
                I += ",Notes";
                R = R + ",Notes=" + F;
                F = Utils.valNull(data.AttachmentType.ToString(), true);
                K = K + "," + F;
                I += ",AttachmentType";
                R = R + ",AttachmentType=" + F;
                F = Utils.valNull(data.CreatedBy.ToString(), true);
                K = K + "," + F;
                I += ",CreatedBy";
                R = R + ",CreatedBy=" + F;
                F = Utils.valNull(Utils.ToDateString(data.CreatedOn));
                K = K + "," + F;
                I += ",CreatedOn";
                R = R + ",CreatedOn=" + F;
                // CreatedOnTZ gets an empty value, so its slot in K is empty, while UpdatedOnTZ
                // gets the literal null and AppUserFk a fixed 0.
                F = "";
                K = K + "," + F;
                I += ",CreatedOnTZ";
                R = R + ",CreatedOnTZ=" + F;
                F = "null";
                K = K + "," + F;
                I += ",UpdatedOnTZ";
                R = R + ",UpdatedOnTZ=" + F;
                F = "0";
                K = K + "," + F;
                I += ",AppUserFk";
                R = R + ",AppUserFk=" + F;


                // Every list starts with a comma, which Substring(1) drops; in V a comma followed
                // by null becomes a space, e.g. "12,null" turns into "12 null". Arguments go as
                // table, columns, all values, name=value pairs, then V.
                D = await Utils.I("StaffReportIssuesAttachment", I.Substring(1), K.Substring(1), R.Substring(1), V.Substring(1).Replace(",null", " null"));


                // The reader returned by Utils.I is mapped into the list handed back to the
                // caller.
                return DTO.StaffReportIssuesAttachment(D);
            }
            finally
            {
                // The finally block clears the locals on every exit, including when validation or
                // Utils.I throws; it does not affect the returned value.
                I = null;
                V = null;
                F = null;
                K = null;
                R = null;
            }
        }

    }
}
