/*
 * Saves, deletes and queries public event permits by building SQL strings field by field. Save and
 * Delete first await BusinessLogic.ValidateBeforePost, then call the private
 * PublicEventPermit(PublicEventPermit) check. That check reloads the stored row by EntryID and
 * refuses a missing row, a changed SysRowVersion or an updater without rights over the creator's
 * records. Save sends only the columns whose rendered value differs from the stored row, and
 * returns null when nothing changed. The public overloads read the default page, one row by
 * EntryID, or rows matching optional string filters that are parsed before they enter the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.BusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Deletes one permit row by EntryID, once validation and the stored-row check have passed.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(PublicEventPermit peventpermit)
        {
            string sWhere = "";
            string sID = "";
            await BusinessLogic.ValidateBeforePost(peventpermit, Utils.CrudAction.Delete);
            sWhere = "";
            sID = "";
            // dbObj is not read afterwards. The call matters for its exceptions, which stop the
            // delete on a missing or stale row or a refused user.
            PublicEventPermit dbObj = await PublicEventPermit(peventpermit);


            sID = peventpermit.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(sID))
            {
                sID = "";
            }

            // For EntryID 5 the condition built here is " AND ProT.ID = 5".
            sWhere = sWhere + " AND ProT.ID = " + sID;

            // Substring(5) drops the leading " AND ". With a single condition, replacing " AND "
            // by "," leaves "ProT.ID = 5" unchanged.
            return await M("PublicEventPermit", sWhere.Substring(5).Replace(" AND ", ","));
        }

        /// <summary>
        /// Updates a permit by sending only the changed columns. It returns null when nothing
        /// differs, otherwise the rows mapped from the reader returned by Utils.K.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PublicEventPermit>> Save(PublicEventPermit peventpermit)
        {
            string s = "";
            string sFieldList = "";

            string sPrev;
            string sNow;
            await BusinessLogic.ValidateBeforePost(peventpermit, Utils.CrudAction.Edit);

            s = "";
            sFieldList = "";
            sNow = "";
            sPrev = "";
            // dbObj is the stored row returned by the check, which throws before any comparison if
            // the row is missing, its SysRowVersion differs or the user is refused.
            PublicEventPermit dbObj = await PublicEventPermit(peventpermit);


            // The key goes into sFieldList, not s, so EntryID is only the row selector.
            sNow = valNull(peventpermit.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sFieldList = sFieldList + " AND ProT.ID = " + sNow;

            // event details

            sNow = valNull(peventpermit.EventName); sPrev = valNull(dbObj.EventName);
            // Each pair renders the new and the stored value through valNull, with the true flag
            // for numeric and boolean fields. It appends ", Column = value" only when the two
            // texts differ.
            if (sPrev != sNow) s = s + ", EventName = " + sNow;

            sNow = valNull(peventpermit.EventTypeFK.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.EventTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", EventTypeFK = " + sNow;

            sNow = valNull(peventpermit.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", AddressLocationFK = " + sNow;

            // Dates are compared after ToDateString, so two values with the same string form count
            // as unchanged.
            sNow = valNull(ToDateString(peventpermit.EventStartDate)); sPrev = valNull(ToDateString(dbObj.EventStartDate));
            if (sPrev != sNow) s = s + ", EventStartDate = " + sNow;

            sNow = valNull(ToDateString(peventpermit.EventEndDate)); sPrev = valNull(ToDateString(dbObj.EventEndDate));
            if (sPrev != sNow) s = s + ", EventEndDate = " + sNow;

            sNow = valNull(peventpermit.ExpectedChildren.ToString(), true); sPrev = valNull(dbObj.ExpectedChildren.ToString(), true);
            if (sPrev != sNow) s = s + ", ExpectedChildren = " + sNow;

            sNow = valNull(peventpermit.ExpectedAdults.ToString(), true); sPrev = valNull(dbObj.ExpectedAdults.ToString(), true);
            if (sPrev != sNow) s = s + ", ExpectedAdults = " + sNow;

            sNow = valNull(peventpermit.ExpectedDisabled.ToString(), true); sPrev = valNull(dbObj.ExpectedDisabled.ToString(), true);
            if (sPrev != sNow) s = s + ", ExpectedDisabled = " + sNow;

            sNow = valNull(peventpermit.IsOutdoorRally.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.IsOutdoorRally.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", IsOutdoorRally = " + sNow;

            sNow = valNull(peventpermit.IsPublicProcession.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.IsPublicProcession.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", IsPublicProcession = " + sNow;

            sNow = valNull(peventpermit.HasLoudSpeakers.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.HasLoudSpeakers.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", HasLoudSpeakers = " + sNow;

            sNow = valNull(peventpermit.HasAlcoholProvided.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.HasAlcoholProvided.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", HasAlcoholProvided = " + sNow;

            sNow = valNull(peventpermit.NumberOfPoliceOfficersRequired.ToString(), true); sPrev = valNull(dbObj.NumberOfPoliceOfficersRequired.ToString(), true);
            if (sPrev != sNow) s = s + ", NumberOfPoliceOfficersRequired = " + sNow;



            // permission admin fields

            sNow = valNull(ToDateString(peventpermit.ApplicationDate)); sPrev = valNull(ToDateString(dbObj.ApplicationDate));
            // The administration fields follow the same compare-and-append rule. CreatedBy,
            // CreatedOn and SysRowVersion are never compared, so Save never writes them.
            if (sPrev != sNow) s = s + ", ApplicationDate = " + sNow;

            sNow = valNull(ToDateString(peventpermit.ApprovalDate)); sPrev = valNull(ToDateString(dbObj.ApprovalDate));
            if (sPrev != sNow) s = s + ", ApprovalDate = " + sNow;

            sNow = valNull(peventpermit.BillDetailsFK.ToString(), true); sPrev = valNull(dbObj.BillDetailsFK.ToString(), true);
            if (sPrev != sNow) s = s + ", BillDetailsFK = " + sNow;

            sNow = valNull(peventpermit.Applicant.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.Applicant.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", Applicant = " + sNow;

            sNow = valNull(peventpermit.Notes); sPrev = valNull(dbObj.Notes);
            if (sPrev != sNow) s = s + ", Notes = " + sNow;



            // UpdatedBy and UpdatedOn come from the caller. If they equal the stored values, they
            // are not written.
            sNow = valNull(peventpermit.UpdatedBy.ToString(), true); sPrev = valNull(dbObj.UpdatedBy.ToString(), true);
            if (sPrev != sNow) s = s + ", UpdatedBy = " + sNow;

            sNow = valNull(ToDateString(peventpermit.UpdatedOn)); sPrev = valNull(ToDateString(dbObj.UpdatedOn));
            if (sPrev != sNow) s = s + ", UpdatedOn = " + sNow;

            sNow = valNull(peventpermit.IsDeleted.ToString(CultureInfo.InvariantCulture), true); sPrev = valNull(dbObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sPrev != sNow) s = s + ", IsDeleted = " + sNow;


            // No differences means no statement, and callers must handle the null return.
            if (s == "")
                return null;

            // Substring(2) removes the leading ", ". If only EventName changed, the SET text is
            // "EventName = " plus the rendered value and the condition is "ProT.ID = <EntryID>".
            var List = DTO.PublicEventPermit(await K(

                              "PublicEventPermit"

                            , s.Substring(2)
                            , sFieldList.Substring(5).Replace(" AND ", ",")
                            )
                            );

            return List;
        }

        /// <summary>
        /// Loads the stored permit for an incoming one and enforces concurrency and ownership
        /// before Save or Delete goes on.
        /// </summary>
        private static async System.Threading.Tasks.Task<PublicEventPermit> PublicEventPermit(PublicEventPermit peventpermit)
        {
            List<PublicEventPermit> peventpermitList = await PublicEventPermit(peventpermit.EntryID);
            // Zero rows or several rows for the EntryID both throw, so the caller always gets
            // exactly one stored row.
            if (peventpermitList == null || peventpermitList.Count != 1) throw (new Exception("Update Failed; Please check if data has changed."));
            PublicEventPermit peventpermitRemote = peventpermitList[0];
            // The incoming SysRowVersion must match the stored one. A mismatch throws and nothing
            // is written.
            if (peventpermitRemote.SysRowVersion != peventpermit.SysRowVersion) throw (new Exception("This record has been modified by another user. Please click LIST above to make sure you are not overwritting another users data."));

            // The ownership checks apply only when UpdatedBy and CreatedBy are both set and
            // differ.
            if (peventpermit.UpdatedBy.HasValue && peventpermitRemote.CreatedBy.HasValue && peventpermitRemote.CreatedBy.Value != peventpermit.UpdatedBy.Value)
            {
                // A Config entry with key ItemLevelOwnUserData for UpdatedBy returns the stored
                // row at once and skips the remaining checks.
                List<Config> lConfig = await DTO.Config(" AND P.UserFK=" + peventpermit.UpdatedBy.Value.ToString() + " AND P.ConfigKey='ItemLevelOwnUserData'");

                if (lConfig != null && lConfig.Count > 0)
                    return peventpermitRemote;

                // The session's user entry and session id select the user. Only an active,
                // non-deleted match leads on to the stored procedure check.
                List<UserData> lUser = await DTO.UserData(" AND P.IsActive=1 AND P.IsDeleted=0 AND P.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND P.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND UT.HKey>=" + 1.ToString() + " AND UT.VKey>=" + 1.ToString());
                if (lUser != null && lUser.Count > 0 && lUser[0].IsActive && !lUser[0].IsDeleted)
                {
                    // PublicEventPermit_A receives UpdatedBy and the creator id. A null table, no
                    // rows, or a first value of "0" throws.
                    DataTable dt = await GetDTAsync("Exec [dbo].[PublicEventPermit_A] " + peventpermit.UpdatedBy.Value.ToString() + ", " + peventpermitRemote.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw (new Exception("Error; attempting to edit this record, not allowed for current user."));
                    }
                    dt = null;
                }
                lConfig = null;
                lUser = null;
            }

            return peventpermitRemote;
        }

        //--------------------------------------------

        public static async System.Threading.Tasks.Task<List<PublicEventPermit>> PublicEventPermit()
        {
            // Reads the default page by passing an empty custom where, Utils.PageNumberDefault and
            // Utils.PageSizeDefault to ALL.
            var List = DTO.PublicEventPermit(await V(ErpWeb.Services.Models.PublicEventPermit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

            return List;
        }

        public static async System.Threading.Tasks.Task<List<PublicEventPermit>> PublicEventPermit(int intEntryID = 0)
        {
            // "WHERE 1=1" lets the condition begin with " AND ". EntryID 42 gives "SELECT * FROM
            // PublicEventPermit WHERE 1=1 AND EntryID=42".
            string sWhere = " AND EntryID=" + intEntryID.ToString(CultureInfo.InvariantCulture);

            var List = DTO.PublicEventPermit(await V("SELECT * FROM PublicEventPermit WHERE 1=1" + sWhere));

            return List;
        }

        /// <summary>
        /// Each argument is a string filter where "" means no filter. A null argument throws
        /// NullReferenceException from ToLower.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<PublicEventPermit>> PublicEventPermit(string id, string EventTypeEntryList, string EventStartDate, string EventEndDate, string deleted)
        {
            string sWhere;

            // id, EventTypeEntryList and deleted must parse as int, and the two dates as DateTime,
            // before anything is concatenated. The first failure throws with that argument's name.
            if (id.ToLower() != "" & !int.TryParse(id, out _))
            {
                throw (new Exception("invalid id value."));
            }

            if (EventTypeEntryList.ToLower() != "" & !int.TryParse(EventTypeEntryList, out _))
            {
                throw (new Exception("invalid EventTypeEntryList value."));
            }

            if (EventStartDate.ToLower() != "" & !DateTime.TryParse(EventStartDate, out _))
            {
                throw (new Exception("invalid EventStartDate value."));
            }

            if (EventEndDate.ToLower() != "" & !DateTime.TryParse(EventEndDate, out _))
            {
                throw (new Exception("invalid EventEndDate value."));
            }

            if (deleted.ToLower() != "" & !int.TryParse(deleted, out _))
            {
                throw (new Exception("invalid deleted value."));
            }

            sWhere = "";
            // Conditions join with AND in argument order, so id "7" and deleted "0" give " AND
            // P.EntryID=7 AND P.IsDeleted=0". Dates go through valNull, while numbers are inserted
            // as typed.
            if (id != "") sWhere = sWhere + " AND P.EntryID=" + id;
            if (EventTypeEntryList != "") sWhere = sWhere + " AND P.EventTypeFK=" + EventTypeEntryList;
            if (EventStartDate != "") sWhere = sWhere + " AND P.EventStartDate=" + Utils.valNull(EventStartDate);
            if (EventEndDate != "") sWhere = sWhere + " AND P.EventEndDate=" + Utils.valNull(EventEndDate);
            if (deleted != "") sWhere = sWhere + " AND P.IsDeleted=" + deleted;

            var peventpermit = DTO.PublicEventPermit(await V("SELECT * FROM PublicEventPermit P WHERE 1=1" + sWhere));

            return peventpermit;
        }
    }
}
