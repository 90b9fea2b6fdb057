/*
 * Reads CourtFilingAttachmentType rows and adds, updates, deletes and reads CourtFilingFee rows.
 * Each reader builds query text, passes it to Utils.V and maps the reader through the matching DTO
 * method. Add builds column, value, update and match lists together and hands them to Utils.I.
 * Update and Delete first call CheckCourtFilingFee, which reloads the stored row by EntryID,
 * requires an equal SysRowVersion and, for a different updater, runs a permission check. Update
 * then writes only changed columns through Utils.K, and Delete calls Utils.M by EntryID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// The schema string and indexes go straight to CourtFilingAttachmentType.ALL, and its text
        /// is passed on unchanged.
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypes(string WebSiteDataSetSchema, int firstIndex, int lastIndex)
        {
            List<CourtFilingAttachmentType> courtfilingattachmenttype;

            SqlDataReader sqldatareader = await Utils.V(Models.CourtFilingAttachmentType.ALL(WebSiteDataSetSchema, firstIndex, lastIndex));
            courtfilingattachmenttype = DTO.CourtFilingAttachmentType(sqldatareader);

            return courtfilingattachmenttype;
        }

        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypes(string WebSiteDataSetSchema, string FieldName, int FieldValue, int firstIndex, int lastIndex)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            List<CourtFilingAttachmentType> courtfilingattachmenttype;

            // FieldName must pass IsColumnName. The condition is appended with a WHERE keyword
            // after the ALL text, with FieldValue written as invariant digits.
            SqlDataReader sqldatareader = await Utils.V(Models.CourtFilingAttachmentType.ALL(WebSiteDataSetSchema, firstIndex, lastIndex) + " WHERE " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            courtfilingattachmenttype = DTO.CourtFilingAttachmentType(sqldatareader);

            return courtfilingattachmenttype;
        }

        /// <summary>
        /// FilterWhereClause is appended as is after the ALL text, so it must pass
        /// IsFilterCondition first.
        /// </summary>
        public static async Task<List<CourtFilingAttachmentType>> CourtFilingAttachmentTypes(string WebSiteDataSetSchema, int firstIndex, int lastIndex, string FilterWhereClause)
        {
            if (!IsFilterCondition(FilterWhereClause)) throw new Exception("Invalid filter");
            List<CourtFilingAttachmentType> courtfilingattachmenttype;

            SqlDataReader sqldatareader = await Utils.V(Models.CourtFilingAttachmentType.ALL(WebSiteDataSetSchema, firstIndex, lastIndex) + FilterWhereClause);
            courtfilingattachmenttype = DTO.CourtFilingAttachmentType(sqldatareader);

            return courtfilingattachmenttype;
        }

        /// <summary>
        /// Every column is appended to three lists in the same order, so each entry in Columns
        /// lines up with the same-position entry in Dats. Only CourtFilingFK and DueDate also go
        /// into sWhere, the match condition.
        /// </summary>
        public static async Task<List<CourtFilingFee>> Add(CourtFilingFee Details)
        {
            string Columns = "";
            string sWhere = "";
            string sData = "";
            string Dats = "";
            string sUpdate = "";

            // Example: if valNull renders the key as 42, sWhere becomes " AND CourtFilingFK = 42",
            // Dats ", 42", Columns ", CourtFilingFK" and sUpdate ", CourtFilingFK = 42".
            sData = Utils.valNull(Details.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true);
            sWhere = sWhere + " AND CourtFilingFK = " + sData;
            Dats = Dats + ", " + sData;
            Columns = Columns + ", CourtFilingFK";
            sUpdate = sUpdate + ", CourtFilingFK = " + sData;

            sData = Utils.valNull(Details.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            Dats = Dats + ", " + sData;
            Columns = Columns + ", AmountDue";
            sUpdate = sUpdate + ", AmountDue = " + sData;

            sData = Utils.valNull(Utils.ToDateString(Details.DueDate));
            sWhere = sWhere + " AND DueDate = " + sData;
            Dats = Dats + ", " + sData;
            Columns = Columns + ", DueDate";
            sUpdate = sUpdate + ", DueDate = " + sData;

            sData = Utils.valNull(Details.WebGUID);
            Dats = Dats + ", " + sData;
            Columns = Columns + ", WebGUID";
            sUpdate = sUpdate + ", WebGUID = " + sData;

            sData = Utils.valNull(Details.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            Dats = Dats + ", " + sData;
            Columns = Columns + ", IsFullyPaid";
            sUpdate = sUpdate + ", IsFullyPaid = " + sData;

            sData = Utils.valNull(Details.CreatedBy.ToString(), true);
            Dats = Dats + ", " + sData;
            Columns = Columns + ", CreatedBy";
            sUpdate = sUpdate + ", CreatedBy = " + sData;

            sData = Utils.valNull(Utils.ToDateString(Details.CreatedOn));
            Dats = Dats + ", " + sData;
            Columns = Columns + ", CreatedOn";
            sUpdate = sUpdate + ", CreatedOn = " + sData;

            // UpdatedBy and UpdatedOn are written as SQL NULL and IsDeleted as 0 on every insert,
            // whatever the object holds.
            sData = "NULL";
            Dats = Dats + ", " + sData;
            Columns = Columns + ", UpdatedBy";
            sUpdate = sUpdate + ", UpdatedBy = " + sData;

            sData = "NULL";
            Dats = Dats + ", " + sData;
            Columns = Columns + ", UpdatedOn";
            sUpdate = sUpdate + ", UpdatedOn = " + sData;

            sData = "0";
            Dats = Dats + ", " + sData;
            Columns = Columns + ", IsDeleted";
            sUpdate = sUpdate + ", IsDeleted = " + sData;

            // Substring(2) strips the leading ", " and Substring(5) the leading " AND ". The
            // Replace turns " = NULL" into " IS NULL", so a column rendered as NULL is compared
            // with IS NULL, since = NULL never matches in SQL.
            SqlDataReader SQLDR = await Utils.I("CourtFilingFee", Columns.Substring(2), Dats.Substring(2), sUpdate.Substring(2), sWhere.Substring(5).Replace(" = NULL", " IS NULL"));
            List<CourtFilingFee> Result = DTO.CourtFilingFee(SQLDR);

            return Result;
        }

        /// <summary>
        /// Returns null when nothing differs from the stored row. The stored copy comes from
        /// CheckCourtFilingFee, so a stale or unauthorized update throws before any comparison.
        /// </summary>
        public static async Task<List<CourtFilingFee>> Update(CourtFilingFee NewDetails)
        {
            string sUpdate = "";
            string sWhere = "";
            string sDataStringNEW = "";
            string sDataStringOLD = "";

            CourtFilingFee Details = await CheckCourtFilingFee(NewDetails);

            // The EntryID condition is built from the incoming row and is the only part of sWhere.
            sDataStringNEW = Utils.valNull(NewDetails.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere = sWhere + " AND EntryID = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(NewDetails.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true);
            sDataStringOLD = Utils.valNull(Details.CourtFilingFK.ToString(CultureInfo.InvariantCulture), true);
            if (sDataStringNEW != sDataStringOLD) { sUpdate = sUpdate + ", CourtFilingFK = " + sDataStringNEW; }

            sDataStringNEW = Utils.valNull(NewDetails.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            sDataStringOLD = Utils.valNull(Details.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            // Each column is compared as rendered text, and only differing ones are added to
            // sUpdate. Example: stored AmountDue 100 and new 100 add nothing, while new 120 adds
            // an AmountDue assignment.
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", AmountDue = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(Utils.ToDateString(NewDetails.DueDate));
            sDataStringOLD = Utils.valNull(Utils.ToDateString(Details.DueDate));
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", DueDate = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(NewDetails.WebGUID);
            sDataStringOLD = Utils.valNull(Details.WebGUID);
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", WebGUID = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(NewDetails.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            sDataStringOLD = Utils.valNull(Details.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", IsFullyPaid = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(NewDetails.UpdatedBy.ToString(), true);
            sDataStringOLD = Utils.valNull(Details.UpdatedBy.ToString(), true);
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", UpdatedBy = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(Utils.ToDateString(NewDetails.UpdatedOn));
            sDataStringOLD = Utils.valNull(Utils.ToDateString(Details.UpdatedOn));
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", UpdatedOn = " + sDataStringNEW;

            sDataStringNEW = Utils.valNull(NewDetails.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sDataStringOLD = Utils.valNull(Details.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sDataStringNEW != sDataStringOLD) sUpdate = sUpdate + ", IsDeleted = " + sDataStringNEW;

            // Returning here, before the Substring calls, avoids ArgumentOutOfRangeException on an
            // empty sUpdate.
            if (sUpdate == "")
            {
                // Nothing to update
                return null;
            }
            SqlDataReader SQLDR = await Utils.K("CourtFilingFee", sUpdate.Substring(2), sWhere.Substring(5).Replace(" = NULL", " IS NULL"));
            List<CourtFilingFee> Result = DTO.CourtFilingFee(SQLDR);

            return Result;
        }

        /// <summary>
        /// CheckCourtFilingFee must succeed first, and its stored copy is not used further. The
        /// result is the integer from Utils.M.
        /// </summary>
        public static async Task<int> Delete(CourtFilingFee Details)
        {
            string sWhere = "";
            string sDataStringEK = "";

            CourtFilingFee CurrentDetails = await CheckCourtFilingFee(Details);

            sDataStringEK = Details.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sDataStringEK)) sDataStringEK = "NULL";
            sWhere = sWhere + " AND EntryID = " + sDataStringEK;

            int Result = await Utils.M("CourtFilingFee", sWhere.Substring(5).Replace(" = NULL", " IS NULL"));

            return Result;
        }

        /// <summary>
        /// Throws unless exactly one row has the EntryID and its SysRowVersion matches. When
        /// UpdatedBy and CreatedBy are both set and differ, the GetUserData call must return an
        /// active, non-deleted user before dbo.CanUpdateRecordsOf is consulted; if no such user
        /// comes back, the check passes.
        /// </summary>
        private static async Task<CourtFilingFee> CheckCourtFilingFee(CourtFilingFee NewDetails)
        {
            List<CourtFilingFee> courtfilingfees = await CourtFilingFee(NewDetails.EntryID);
            if (courtfilingfees == null || courtfilingfees.Count != 1) throw new Exception("The record could not be found.");

            CourtFilingFee Details = courtfilingfees[0];
            if (!(Details.SysRowVersion == NewDetails.SysRowVersion)) throw new Exception("The record has been changed by another user.");

            if (NewDetails.UpdatedBy.HasValue && Details.CreatedBy.HasValue && Details.CreatedBy.Value != NewDetails.UpdatedBy.Value)
            {
                // Session values default to the text NULL. The session id is placed inside single
                // quotes, so a missing session gives the string 'NULL' rather than SQL NULL.
                List<UserData> users = await DTO.UserData("EXEC GetUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID = " + Details.CreatedBy.Value.ToString() + ", @FirstIndex = " + 1.ToString() + ", @LastIndex = " + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.CanUpdateRecordsOf(" + NewDetails.UpdatedBy.Value.ToString() + ", " + Details.CreatedBy.Value.ToString() + ")", false, "", "");

                    // No table, no rows, or a first cell that prints as False blocks the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return Details;
        }

        /// <summary>
        /// Returns every fee row of one filing, with no paging.
        /// </summary>
        public static async Task<List<CourtFilingFee>> CourtFilingFees(int CourtFilingFK)
        {
            List<CourtFilingFee> courtfilingfee;

            SqlDataReader sqldatareader = await Utils.V("SELECT * FROM CourtFilingFee WHERE CourtFilingFK = " + CourtFilingFK.ToString(CultureInfo.InvariantCulture));
            courtfilingfee = DTO.CourtFilingFee(sqldatareader);

            return courtfilingfee;
        }

        /// <summary>
        /// CheckCourtFilingFee expects this lookup to yield exactly one row.
        /// </summary>
        public static async Task<List<CourtFilingFee>> CourtFilingFee(int EntryID)
        {
            List<CourtFilingFee> courtfilingfee;

            SqlDataReader sqldatareader = await Utils.V("SELECT * FROM CourtFilingFee WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            courtfilingfee = DTO.CourtFilingFee(sqldatareader);

            return courtfilingfee;
        }
    }
}
