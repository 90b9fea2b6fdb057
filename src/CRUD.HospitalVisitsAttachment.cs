/*
 * Edits, deletes and reads attachment records through the stored procedure named
 * spHospitalVisitsAttachment and plain select text. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then FindHospitalVisitsAttachment. That method checks that
 * the row exists, that the row version matches, and that a date lock does not block an edit by
 * someone other than the creator. Edit sends only the fields whose valNull text changed and
 * returns null when none did. The HospitalVisitsAttachment overloads read by id, by foreign key
 * and filename, or by page with an optional column test or appended clause.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Consts;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<HospitalVisitsAttachment>> Edit(HospitalVisitsAttachment C)
        {

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string W = "", I = "", S = "", L = "";

            HospitalVisitsAttachment OldData = await FindHospitalVisitsAttachment(C);
            // The key condition is built from the entity's EntryID, after
            // FindHospitalVisitsAttachment has confirmed that a matching row exists.
            S = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            I += Comma + "EntryID = " + S;
            // Each field is compared as valNull text. For example, a stored Filename "a.pdf" with
            // an incoming "b.pdf" appends Comma plus "Filename: " plus valNull("b.pdf"), while
            // unchanged fields add nothing.
            S = Utils.valNull(C.HospitalVisitsFK.ToString(CultureInfo.InvariantCulture), true); L = Utils.valNull(OldData.HospitalVisitsFK.ToString(CultureInfo.InvariantCulture), true); if (S != L) W += Comma + "HospitalVisitsFK: " + S; S = Utils.valNull(C.Filename); L = Utils.valNull(OldData.Filename); if (S != L) W += Comma + "Filename: " + S; S = Utils.valNull(C.FileSize.ToString(), true); L = Utils.valNull(OldData.FileSize.ToString(), true); if (S != L) W += Comma + "FileSize: " + S; S = Utils.valNull(C.MimeType); L = Utils.valNull(OldData.MimeType); if (S != L) W += Comma + "MimeType: " + S; S = Utils.valNull(C.Notes); L = Utils.valNull(OldData.Notes); if (S != L) W += Comma + "Notes: " + S; S = Utils.valNull(C.AttachmentType.ToString(), true); L = Utils.valNull(OldData.AttachmentType.ToString(), true); if (S != L) W += Comma + "AttachmentType: " + S; S = Utils.valNull(C.UpdatedBy.ToString(), true); L = Utils.valNull(OldData.UpdatedBy.ToString(), true); if (S != L) W += Comma + "UpdatedBy: " + S; S = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); L = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn)); if (S != L) W += Comma + "UpdatedOn: " + S; S = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); L = Utils.valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (S != L) W += Comma + "IsDeleted: " + S;
            // With no changed field, nothing is sent and null is returned.
            if (W == "")
            {

                return null;
            }

            // Substring(2) drops the first two characters of each list, which begin with Comma.
            // Replace turns each pair of single quotes in the key text into NULL.
            SqlDataReader DR = await Utils.K("spHospitalVisitsAttachment", W.Substring(2), I.Substring(2).Replace("''", "NULL"));
            return DTO.HospitalVisitsAttachment(DR);
		}
        /// <summary>
        /// Awaiting FindHospitalVisitsAttachment makes a missing row, a stale version or a lock
        /// throw before Utils.M runs. The integer that Utils.M returns is passed back.
        /// </summary>
        public static async Task<int> Delete(HospitalVisitsAttachment C)
        {
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
			string W = "", I = "";

            HospitalVisitsAttachment OldData = await FindHospitalVisitsAttachment(C);
            W = C.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(W)) W = " NULL ";
            I += Comma + "EntryID = " + W;

            return await Utils.M("spHospitalVisitsAttachment", I.Substring(2).Replace("''", "NULL"));
		}
        /// <summary>
        /// Returns the stored row after the existence and version checks, and runs the lock checks
        /// only when the updater differs from the creator.
        /// </summary>
        private static async Task<HospitalVisitsAttachment> FindHospitalVisitsAttachment(HospitalVisitsAttachment C)
        {
            List<HospitalVisitsAttachment> Rows = await HospitalVisitsAttachment(C.EntryID);
            if (Rows == null || !(Rows.Count == 1))
                throw new Exception("Can not edit non existing record");
            HospitalVisitsAttachment Current = Rows[0];
            if (!(Current.SysRowVersion == C.SysRowVersion))
                throw new Exception("Cannot edit record - The record has been updated by another user since your last retrieve");
            bool OtherCreator;
            if (C.UpdatedBy.HasValue && Current.CreatedBy.HasValue)
                OtherCreator = !(Current.CreatedBy.Value == C.UpdatedBy.Value);
            else
                OtherCreator = false;
            if (!OtherCreator)
            {
                return Current;
            }
            // An updater who has DefaultBeginDate or DefaultEndDate config rows and belongs to
            // department 2 skips the remaining checks.
            List<Config> Dates = await DTO.Config("SELECT Entryid,* FROM Config where ValName in ('DefaultBeginDate','DefaultEndDate') and UpdatedBy = " + C.UpdatedBy.Value.ToString() + " AND UpdatedBy in (select EntryID from UserData where DepartmentFK = 2)");
            if (Dates != null && Dates.Count > 0)
            {
                return Current;
            }
            // Looks up users in department 1 with role 1 among the session user, the session id
            // text and the creator. Only the first returned row decides whether the lock check
            // runs.
            List<UserData> Users = await DTO.UserData("SELECT Entryid FROM UserData where EntryID in ( " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " ,SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' , " + Current.CreatedBy.Value.ToString() + " ) and DepartmentFK = " + 1.ToString() + " and RoleFK = " + 1.ToString());
            bool ActiveUser;
            if (Users != null && Users.Count > 0 && Users[0].IsActive)
                ActiveUser = !Users[0].IsDeleted;
            else
                ActiveUser = false;
            if (ActiveUser)
            {
                // The query returns a 0 when the updater has a DateLocking config dated after
                // today whose Dataint equals the creator. Any such row makes Locked true, and the
                // method then throws a message that contains HTML markup.
                DataTable Locks = await Utils.GetDTAsync("select 0 from Config WHere UpdatedBy =" + C.UpdatedBy.Value.ToString() + " and Valname like 'DateLocking%' and ISNULL(Valdate,'1-1-1753')> CONVERT(date,GETDATE()) and ISNULL(Dataint,-1) = " + Current.CreatedBy.Value.ToString(), false, "", "");
                bool Locked;
                if (Locks != null && Locks.Rows.Count != 0)
                    Locked = Locks.Rows[0][0].ToString() == "0";
                else
                    Locked = false;
                if (Locked)
                {
                    throw new Exception("Error Code: 20000<br><span style='font-size:large'>Data Locked by The Administrator</span>");
                }
            }
            return Current;
        }
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment()
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.HospitalVisitsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HospitalVisitsAttachment(DR);
        }
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(int ID)
        {
            // Filters on the HospitalVisitsAttachmentID column with the id formatted invariantly.
            SqlDataReader DR = await Utils.V("select * from HospitalVisitsAttachment where HospitalVisitsAttachmentID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalVisitsAttachment(DR);
        }
        /// <summary>
        /// The text "null", in any letter case, becomes IS NULL. Otherwise HospitalVisitsFK must be
        /// an integer and Filename at most 250 characters. For example, ("12", "x.pdf") yields
        /// "HospitalVisitsFK = 12 and Filename = " followed by SingleQuotesExceptNull("x.pdf").
        /// </summary>
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(string HospitalVisitsFK, string Filename)
        {
            int ParsedID;
            if (HospitalVisitsFK.ToLower() != "null" && !int.TryParse(HospitalVisitsFK, out ParsedID))
            {
                throw new Exception("HospitalVisitsFK should be a valid ID");
            }
            if (Filename.ToLower() != "null" && Filename.Length > 250)
            {
                throw new Exception("Filename has maximum length 250");
            }
            SqlDataReader DR = await Utils.V("select * from HospitalVisitsAttachment where HospitalVisitsFK" + (HospitalVisitsFK.ToLower() == "null" ? " IS NULL" : " = " + HospitalVisitsFK) + " and Filename" + (Filename.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Filename)));
            return DTO.HospitalVisitsAttachment(DR);
        }
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(string Filter, int Page, int PageSize)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.HospitalVisitsAttachment.ALL(Filter, Page, PageSize));
            return DTO.HospitalVisitsAttachment(DR);
        }
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(string Filter, string FieldName, int FieldValue, int Page, int PageSize)
        {
            // FieldName must pass IsColumnName, and it is appended as an "and Name = value" test
            // with an invariantly formatted integer.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.HospitalVisitsAttachment.ALL(Filter, Page, PageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.HospitalVisitsAttachment(DR);
        }
        public static async Task<List<HospitalVisitsAttachment>> HospitalVisitsAttachment(string Filter, int Page, int PageSize, string Condition)
        {
            // Condition is appended raw after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.HospitalVisitsAttachment.ALL(Filter, Page, PageSize) + Condition);
            return DTO.HospitalVisitsAttachment(DR);
        }
	}
}
