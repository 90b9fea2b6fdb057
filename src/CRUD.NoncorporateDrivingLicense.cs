/*
 * Updates, deletes and reads NoncorporateDrivingLicense rows. Writes go through
 * BusinessLogic.ValidateBeforePost and then CompareBeforeAfter. CompareBeforeAfter reloads the row
 * from vwNoncorporateDrivingLicense by EntryID, rejects a stale SysRowVersion and checks whether
 * the updater may change another user's record. Update compares old and new values as formatted
 * text and sends only the differing columns to Utils.K. The reads build SELECT text from the view
 * or from NoncorporateDrivingLicense.ALL and map the readers with DTO.NoncorporateDrivingLicense.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column is formatted the same way for the new object and the stored one, so equal
        /// values give equal strings and are left out; date columns first pass through
        /// Utils.ToDateString on both sides. For example, changing only Notes yields a single
        /// Notes=... assignment.
        /// </summary>
        async public static Task<List<NoncorporateDrivingLicense>> Update(NoncorporateDrivingLicense obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string ColumnValues = "", Where = "", qry1, qry2;
            NoncorporateDrivingLicense objOld = await CompareBeforeAfter(obj);
            // EntryID forms the condition only and is never part of ColumnValues.
            qry1 = Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where = Where + " AND EntryID=" + qry1;
            qry1 = Utils.valNull(obj.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qry2 = Utils.valNull(objOld.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", NoncorporateFK=" + qry1;
            qry1 = Utils.valNull(obj.AddressCountryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qry2 = Utils.valNull(objOld.AddressCountryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", AddressCountryFK=" + qry1;
            qry1 = Utils.valNull(obj.DrivingLicenseNumber);
            qry2 = Utils.valNull(objOld.DrivingLicenseNumber);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", DrivingLicenseNumber=" + qry1;
            qry1 = Utils.valNull(Utils.ToDateString(obj.DateIssued));
            qry2 = Utils.valNull(Utils.ToDateString(objOld.DateIssued));
            if (qry1 != qry2) ColumnValues = ColumnValues + ", DateIssued=" + qry1;
            qry1 = Utils.valNull(Utils.ToDateString(obj.ExpiryDate));
            qry2 = Utils.valNull(Utils.ToDateString(objOld.ExpiryDate));
            if (qry1 != qry2) ColumnValues = ColumnValues + ", ExpiryDate=" + qry1;
            qry1 = Utils.valNull(Utils.ToDateString(obj.DateCancelled));
            qry2 = Utils.valNull(Utils.ToDateString(objOld.DateCancelled));
            if (qry1 != qry2) ColumnValues = ColumnValues + ", DateCancelled=" + qry1;
            qry1 = Utils.valNull(Utils.ToDateString(obj.DateVerified));
            qry2 = Utils.valNull(Utils.ToDateString(objOld.DateVerified));
            if (qry1 != qry2) ColumnValues = ColumnValues + ", DateVerified=" + qry1;
            qry1 = Utils.valNull(obj.VerifiedBy.ToString(), true);
            qry2 = Utils.valNull(objOld.VerifiedBy.ToString(), true);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", VerifiedBy=" + qry1;
            qry1 = Utils.valNull(obj.Notes);
            qry2 = Utils.valNull(objOld.Notes);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", Notes=" + qry1;
            // CreatedBy and CreatedOn are not compared, so they are never rewritten here.
            qry1 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            qry2 = Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", UpdatedBy=" + qry1;
            qry1 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            qry2 = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn));
            if (qry1 != qry2) ColumnValues = ColumnValues + ", UpdatedOn=" + qry1;
            qry1 = Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            qry2 = Utils.valNull(objOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (qry1 != qry2) ColumnValues = ColumnValues + ", IsDeleted=" + qry1;
            // No differing column means no statement is sent and the result is null; callers must
            // treat null as unchanged.
            if (ColumnValues == "") return null;
            SqlDataReader dr = await Utils.K("NoncorporateDrivingLicense", ColumnValues.Substring(2), Where.Substring(5).Replace("AND", "WHERE"));
            return DTO.NoncorporateDrivingLicense(dr);
        }

        async public static Task<int> Delete(NoncorporateDrivingLicense obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string Where = "", qry1;
            // CompareBeforeAfter is awaited for its checks. It throws before Utils.M runs if the
            // row is missing, stale, or may not be changed by this user.
            NoncorporateDrivingLicense objOld = await CompareBeforeAfter(obj);
            qry1 = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(qry1)) qry1 = "null";
            Where = Where + " AND EntryID=" + qry1;
            int result = await Utils.M("NoncorporateDrivingLicense", Where.Substring(5).Replace("AND", "WHERE"));
            return result;
        }

        /// <summary>
        /// Exactly one row must match the EntryID and its SysRowVersion must equal the caller's,
        /// otherwise it throws with a message naming the cause.
        /// </summary>
        async private static Task<NoncorporateDrivingLicense> CompareBeforeAfter(NoncorporateDrivingLicense obj)
        {
            List<NoncorporateDrivingLicense> objListSaved = await NoncorporateDrivingLicense(obj.EntryID);
            if (objListSaved == null || objListSaved.Count != 1) throw new Exception("Update not possible. Record not found.");
            NoncorporateDrivingLicense objSaved = objListSaved[0];
            if (objSaved.SysRowVersion != obj.SysRowVersion) throw new Exception("Record has been updated by another user");

            // The rights checks run only when a known updater differs from the stored creator; own
            // records and requests without UpdatedBy skip them.
            if (obj.UpdatedBy.HasValue && objSaved.CreatedBy.HasValue && objSaved.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                //Verify the user has the right to update other's post
                List<Models.Config> objRights = await DTO.Config("Select * FROM Config WHERE UserFK=" + obj.UpdatedBy.Value.ToString() + " AND ConfigurationName=\'AuthUpdateOthersPost\'");
                // A Config row named AuthUpdateOthersPost for the updater grants the change. Only
                // when there is none are the user and function checks made.
                if (objRights == null || objRights.Count == 0)
                {
                    //Confirm the user is admin and has the right to edit others post
                    List<Models.UserData> objUser = await DTO.UserData("SELECT * FROM vwUserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND OtherUserFK=" + objSaved.CreatedBy.Value.ToString() + " AND CanWriteOwn=" + 1.ToString() + " AND CanWriteOthers=" + 1.ToString());
                    // When the session user has no active, undeleted vwUserData row, the function
                    // check is skipped and the stored row is returned.
                    if (objUser != null && objUser.Count > 0 && objUser[0].IsActive && !objUser[0].IsDeleted)
                    {
                        DataTable drAccessRight = await Utils.GetDTAsync("SELECT dbo.fn_CanWrite(" + obj.UpdatedBy.Value.ToString() + "," + objSaved.CreatedBy.Value.ToString() + ")", false);
                        // Only the text True passes. A bit result read into a DataTable becomes a
                        // bool whose ToString is True or False, so False, DBNull or no row all
                        // throw.
                        if (drAccessRight == null || drAccessRight.Rows.Count == 0 || drAccessRight.Rows[0][0].ToString() != "True")
                        {
                            throw new Exception("Security rule: You do not have sufficient rights to change other users' data.");
                        }
                        drAccessRight = null;
                    }
                    objUser = null;
                }
                objRights = null;
            }
            return objSaved;
        }

        /// <summary>
        /// Reads one default page with an empty search text.
        /// </summary>
        async public static Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense()
        {
            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateDrivingLicense.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return DTO.NoncorporateDrivingLicense(dr);
        }

        /// <summary>
        /// Reads from the vwNoncorporateDrivingLicense view by EntryID; CompareBeforeAfter uses
        /// this overload to load the stored row.
        /// </summary>
        async public static Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense(int EntryID)
        {
            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V("SELECT * FROM vwNoncorporateDrivingLicense WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return DTO.NoncorporateDrivingLicense(dr);
        }

        /// <summary>
        /// NoncorporateFK is placed inside IN (...) as given, so it must be the text null in any
        /// casing or parse as an int; for example "12" yields NoncorporateFK IN (12). ExportSearch,
        /// unless it is null text, may be at most 50 characters and becomes the LIKE pattern
        /// through Utils.SingleQuotesExceptNull. Both arguments must be non-null strings, since
        /// ToLower is called on them.
        /// </summary>
        async public static Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicenseSCHOOLNAMEAsync(string NoncorporateFK, string ExportSearch)
        {
            if (NoncorporateFK.ToLower() != "null")
            {
                int number;
                if (!int.TryParse(NoncorporateFK, out number))
                {
                    throw new Exception("Invalid parameter value");
                }
            }

            if (ExportSearch.ToLower() != "null" && ExportSearch.Length > 50)
            {
                throw new Exception("Parameter value too long");
            }

            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V("SELECT * FROM vwNoncorporateDrivingLicense WHERE NoncorporateFK IN (" + NoncorporateFK + ") AND SchoolName LIKE " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ExportSearch)));
            return DTO.NoncorporateDrivingLicense(dr);
        }

        /// <summary>
        /// The three arguments are passed to NoncorporateDrivingLicense.ALL in the same order, so
        /// ALL decides what each one means.
        /// </summary>
        async public static Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense(string strSearch, int NoncorporateFK, int pageLength)
        {
            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateDrivingLicense.ALL(strSearch, NoncorporateFK, pageLength)));
            return DTO.NoncorporateDrivingLicense(dr);
        }

        /// <summary>
        /// Appends a condition after ALL's text: SchoolName is compared under the case- and
        /// accent-insensitive SQL_Latin1_General_CP1_CI_AI collation, or EntryID must exceed the
        /// given one. For example, SchoolName Ecole with EntryID 40 does not admit a row named
        /// école, since the two compare equal under that collation, unless that row's EntryID is
        /// above 40.
        /// </summary>
        async public static Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense(string strSearch, string SchoolName, int EntryID, int NoncorporateFK, int pageLength)
        {
            SqlDataReader dr = await (ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateDrivingLicense.ALL(strSearch, NoncorporateFK, pageLength) + " AND SchoolName COLLATE SQL_Latin1_General_CP1_CI_AI>" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(SchoolName) + " OR EntryID>" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return DTO.NoncorporateDrivingLicense(dr);
        }
    }
}
