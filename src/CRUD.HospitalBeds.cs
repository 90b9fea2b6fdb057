/*
 * Reads, edits and removes HospitalBeds rows. Readers build SQL text from ALL or from direct
 * SELECTs, pass it to Utils.V and turn the reader into a list with DTO.HospitalBeds. Delete and
 * EditAsync first run BusinessLogic.ValidateBeforePost and then New. New reloads the row by
 * EntryID, checks SysRowVersion and, when the editor is not the creator, checks config, user data
 * and a Config parent lookup. Delete uses New only for its exceptions, while EditAsync also
 * compares against the stored copy New returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<HospitalBeds>> HospitalBedsAll()
        {
            return DTO.HospitalBeds(await Utils.V(ErpWeb.Services.Models.HospitalBeds.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<HospitalBeds>> HospitalBeds(int id)
        {
            return DTO.HospitalBeds(await Utils.V("Select * from HospitalBeds where EntryID=" + id.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<HospitalBeds>> HospitalBedsAll(string s,int p, int r)
        {
            return DTO.HospitalBeds(await Utils.V(ErpWeb.Services.Models.HospitalBeds.ALL(s, p, r)));
        }        
        /// <summary>
        /// The text "null" in any case switches that argument's condition to IS NULL. Otherwise s
        /// must be at most 10 characters and goes through Utils.SingleQuotesExceptNull, and u must
        /// parse as an int. For example, ("A1","null") gives BedLocationFK IS NULL.
        /// </summary>
        public static async Task<List<HospitalBeds>> HospitalBedsAll(string s,string u)
        {
            if (s.ToLower() != "null" && s.Length > 10)
            {
                throw new Exception("BedId cannot be longer than 10 characters.");
            }
            int n;
            if (u.ToLower() != "null" && !int.TryParse(u, out n))
            {
                throw new Exception("BedLocationFK must be a number.");
            }
            return DTO.HospitalBeds(await Utils.V("Select * from HospitalBeds where BedId" + (s.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(s)) + " and BedLocationFK" + (u.ToLower() == "null" ? " IS NULL" : "=" + u)));
        }        
        public static async Task<List<HospitalBeds>> HospitalBedsIF(string s,int p, int r, string FROMTOFLTR)
        {
            // FROMTOFLTR is appended unchanged, so it must first pass IsFilterCondition.
            if (!IsFilterCondition(FROMTOFLTR)) throw new Exception("Invalid filter");
            return DTO.HospitalBeds(await Utils.V(ErpWeb.Services.Models.HospitalBeds.ALL(s, p, r)+FROMTOFLTR));
        }        
        public static async Task<List<HospitalBeds>> HospitalBedsHF(string s, string FROMTOFLTR, int gid, int p, int r)
        {
            // FROMTOFLTR is followed by an equality on bd.entryid, so the text from ALL must
            // expose bd for this to resolve.
            return DTO.HospitalBeds(await Utils.V(ErpWeb.Services.Models.HospitalBeds.ALL(s, p, r) + " " + FROMTOFLTR + " and bd.entryid = " + gid.ToString(CultureInfo.InvariantCulture)));
        }    
        
        /// <summary>
        /// Returns the integer from Utils.M. If New throws, Utils.M is never reached.
        /// </summary>
        public static async Task<int> Delete(HospitalBeds c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
            
            var Q = "";
            // The result is discarded; the call matters for its exceptions on a missing row, a
            // stale SysRowVersion or denied access.
            await New(c);
            var EntryID = c.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }

            Q = Q + " AND EntryID=" + EntryID;
         
            // Substring(5) drops the leading " AND ", leaving for example EntryID=9.
            return await Utils.M("HospitalBeds",
                    Q.Substring(5).Replace(", AND", " AND"));
        }
        /// <summary>
        /// Returns null when nothing differs. Only BedId, BedLocationFK, UpdatedBy, UpdatedOn and
        /// IsDeleted are compared, so CreatedBy and CreatedOn are never sent.
        /// </summary>
        public static async Task<List<HospitalBeds>> EditAsync(HospitalBeds c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            var Q = "";
            var V = "";

            var p = New(c);
            HospitalBeds a2;
            // New is awaited before any comparison, so a failed check ends the edit before any SET
            // text is built.
            a2 = await p;

            string s1;
            string s2;
            var EntryID = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            V = V + " AND EntryID=" + EntryID;
            var BedId = Utils.valNull(c.BedId);
            var BedId_A2 = Utils.valNull(a2.BedId);
            if (BedId != BedId_A2) Q = Q + " ,BedId=" + BedId;
            s1 = Utils.valNull(c.BedLocationFK.ToString(NumberFormatInfo.InvariantInfo), true);
            s2 = Utils.valNull(a2.BedLocationFK.ToString(NumberFormatInfo.InvariantInfo), true);
            if (s1 != s2) Q = Q + " ,BedLocationFK=" + s1;
            var UpdatedBy= Utils.valNull(c.UpdatedBy.ToString(), true);
            var UpdatedBy_A2 = Utils.valNull(a2.UpdatedBy.ToString(), true);
            if (UpdatedBy != UpdatedBy_A2) Q = Q + " ,UpdatedBy=" + UpdatedBy;
            var UpdatedOn = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            var UpdatedOn_A2 = Utils.valNull(Utils.ToDateString(a2.UpdatedOn));
            if (UpdatedOn != UpdatedOn_A2) Q = Q + " ,UpdatedOn=" + UpdatedOn;
            s1 = Utils.valNull(c.IsDeleted.ToString(NumberFormatInfo.InvariantInfo), true);
            s2 = Utils.valNull(a2.IsDeleted.ToString(NumberFormatInfo.InvariantInfo), true);
            if (s1 != s2) Q = Q + " ,IsDeleted=" + s1;
            if (Q=="")return null;
            // Q pieces start with " ,", so " ,BedId=x ,IsDeleted=1" becomes "BedId=x ,IsDeleted=1"
            // after Substring(2).
            SqlDataReader dr = await Utils.K(
                "HospitalBeds",
                    Q.Substring(2),
                    V.Substring(5).Replace(", AND", " AND"));
            return DTO.HospitalBeds(dr);
        }

        /// <summary>
        /// Loads the stored row by EntryID and returns it after the checks. It throws whenever the
        /// lookup does not return exactly one row, whatever the message text says.
        /// </summary>
        public static async Task<HospitalBeds> New(HospitalBeds c)
        {
            var E = await HospitalBeds(c.EntryID);
            if (!(E !=null && E.Count == 1)) throw new Exception("Duplicate Entry. Primary Key Had Violated.");
            var EntryID=E[0];
            // The caller's SysRowVersion must equal the stored one, so edits based on an older
            // read throw.
            if (!(EntryID.SysRowVersion == c.SysRowVersion)) throw new Exception("SysRowVersion is miss match");
            if (c.UpdatedBy!= null && EntryID.CreatedBy!=null &&EntryID.CreatedBy.Value!= c.UpdatedBy.Value)
            {
                var Userinfo = await DTO.Config("Where EntryID=" +
                          c.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                // A Config row for the editor with IsDeleted=0 ends the check and allows the
                // change.
                if (Userinfo != null && Userinfo.Count > 0)
                {
                    return EntryID;
                }

                // The filter joins the session user and the creator with OR, and single quotes in
                // the session id are doubled. Only the first returned row is tested for active and
                // not deleted.
                var entityCreatorinfo = await DTO.UserData("Where (EntryID=" +
                            Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and SessionID='" +
                            (Utils.GetSessionValue(Sessions.SessionID, "0") + "").Replace("'", "''") +
                            "') OR (EntryID=" + EntryID.CreatedBy.Value.ToString() +
                            ") and IsDeleted=0 and IsActive=" + 1.ToString() + " and IsActivated=" + 1.ToString());
                if (entityCreatorinfo != null && entityCreatorinfo.Count > 0)
                    if (entityCreatorinfo[0].IsActive && !entityCreatorinfo[0].IsDeleted)
                    {
                        // Unions the ParentConfigFK of the editor and of the creator from Config
                        // rows with configfk 1232. Only the first row's value is examined.
                        var CreatorOffice = await Utils.GetDTAsync("Select ParentConfigFK from Config where EntryID=" +
                                                            c.UpdatedBy.Value.ToString() +
                                                            " and configfk=1232 and IsDeleted=0 UNION ALL Select ParentConfigFK from Config where EntryID=" +
                                                            EntryID.CreatedBy.Value.ToString() +
                                                            " and configfk=1232  and IsDeleted=0");
                        // A null result, an empty result or a first value of 0 denies access. Any
                        // other first value lets the stored row be returned.
                        if (CreatorOffice == null || CreatorOffice.Rows.Count == 0 ||
                            CreatorOffice.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Access Denied.");
                        };
                    }
            };
            return EntryID;
        }
        
        
    }
}
