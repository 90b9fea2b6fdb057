/*
 * Creates and updates NoncorporateRelatives rows and reads NoncorporateMaritalProfile rows. It
 * builds SQL as plain text and passes it to the helpers imported statically from Utils, mapping
 * the readers through DTO. Both Update methods reload the stored row by EntryID and throw on a
 * SysRowVersion mismatch. When UpdatedBy and CreatedBy differ, they also run a chain of Config,
 * UserData and company-name queries that can throw before anything else happens. The relatives
 * Update then passes every listed column to K keyed on EntryID, while the marital-profile Update
 * returns the stored row once the checks pass.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Noncorporate Relatives CRUD

        /// <summary>
        /// Validation runs first with CrudAction.Create. col gets column names, val the values in
        /// matching order and mVal "name=value" pairs. keyVal is joined only by NoncorporateFK and
        /// Relative, giving for example " and NoncorporateFK = 7 and Relative = 3".
        /// </summary>
        public static async Task<List<NoncorporateRelatives>> Create(NoncorporateRelatives nonRelative)
        {
            await BusinessLogic.ValidateBeforePost(nonRelative, CrudAction.Create);

            string col = "";
            string keyVal = "";

            string strVal = "", val = "", mVal = "";

            // Passing true to valNull marks a numeric value. The same flag is used for every
            // foreign key and flag column in Create.
            strVal = valNull(nonRelative.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            keyVal = keyVal + @" and NoncorporateFK = " + strVal;
            val = val + ", " + strVal;
            col += ", NoncorporateFK";
            mVal = mVal + ", NoncorporateFK=" + strVal;

            strVal = valNull(nonRelative.Relative.ToString(CultureInfo.InvariantCulture), true);
            keyVal = keyVal + @" and Relative = " + strVal;
            val = val + ", " + strVal;
            col += ", Relative";
            mVal = mVal + ", Relative=" + strVal;

            strVal = valNull(nonRelative.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            val = val + ", " + strVal;
            col += ", RelationTypeFK";
            mVal = mVal + ", RelationTypeFK=" + strVal;

            strVal = valNull(nonRelative.IsDependentRelative.ToString(CultureInfo.InvariantCulture), true);
            val = val + ", " + strVal;
            col += ", IsDependentRelative";
            mVal = mVal + ", IsDependentRelative=" + strVal;

            strVal = valNull(nonRelative.IsNextOfKin.ToString(CultureInfo.InvariantCulture), true);
            val = val + ", " + strVal;
            col += ", IsNextOfKin";
            mVal = mVal + ", IsNextOfKin=" + strVal;

            //Audit Fields
            strVal = valNull(nonRelative.CreatedBy.ToString(), true);
            val = val + ", " + strVal;
            col += ", CreatedBy";
            mVal = mVal + ", CreatedBy=" + strVal;

            strVal = valNull(ToDateString(nonRelative.CreatedOn));
            val = val + ", " + strVal;
            col += ", CreatedOn";
            mVal = mVal + ", CreatedOn=" + strVal;

            // New rows always get IsDeleted 0, IsActive as the SQL literal null and Guid set to
            // Constants.YES, whatever the incoming object holds.
            strVal = "0";
            val = val + ", " + strVal;
            col += ", IsDeleted";
            mVal = mVal + ", IsDeleted=" + strVal;

            strVal = "null";
            val = val + ", " + strVal;
            col += ", IsActive";
            mVal = mVal + ", IsActive=" + strVal;

            strVal = Constants.YES;
            val = val + ", " + strVal;
            col += ", Guid";
            mVal = mVal + ", Guid=" + strVal;

            // Each accumulator starts with ", ", which Substring(2) removes. keyVal starts with
            // the five characters " and ", so " and NoncorporateFK = 7 and Relative = 3" becomes
            // "NoncorporateFK = 7 and Relative = 3". Then every "-- " is removed from it.
            var reader = await I(@"[dbo].[tbNoncorporateRelatives]", col.Substring(2), val.Substring(2), mVal.Substring(2), keyVal.Substring(5).Replace("-- ", ""));

            return DTO.NoncorporateRelatives(reader);
        }

        //UPDATE
        public static async Task<List<NoncorporateRelatives>> Update(NoncorporateRelatives nonRelative)
        {
            // This Update validates with CrudAction.Update, while the attachment and tag edits in
            // this class pass CrudAction.Edit.
            await BusinessLogic.ValidateBeforePost(nonRelative, CrudAction.Update);

            // current[0] is read without a count check. An empty list throws
            // ArgumentOutOfRangeException and a null list throws NullReferenceException at the
            // next line.
            var current = await NoncorporateRelatives(nonRelative.EntryID);
            var old = current[0];

            // A different SysRowVersion means the stored row changed after the caller loaded it,
            // so the update stops here.
            if (old.SysRowVersion != nonRelative.SysRowVersion) throw new Exception(@"Record has changed since your changes were made");

            // The cross-user checks run only when both IDs have values and differ. Self-edits and
            // rows without a creator go straight to building the SET list.
            if ((nonRelative.UpdatedBy.HasValue && old.CreatedBy.HasValue) && old.CreatedBy.Value != nonRelative.UpdatedBy.Value)
            {
                // lvl receives Config rows for users whose profile SecurityLevel is at least the
                // updater's. The creator lookup runs only when this comes back null or empty.
                var lvl = await DTO.Config(@"FROM userdata u inner join userprofile up on u.UserProfileFK = up.UserProfileID where up.SecurityLevel >= (SELECT up.SecurityLevel FROM userdata u INNER JOIN userprofile up ON u.UserProfileFK = up.UserProfileID WHERE u.UserDataID = " + nonRelative.UpdatedBy.Value.ToString() + ")");

                if (lvl == null || lvl.Count == 0)
                {
                    // The creator's UserData row is requested with a session-based filter and an
                    // ORDER BY ... OFFSET 0 ROWS FETCH NEXT 1 ROWS ONLY suffix, so at most one row
                    // is expected.
                    var cre = await DTO.UserData(Constants.DEFAULT_SELECT + @"u.UserDataID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" and u.Sessionid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"');WHERE UserDataId = " + old.CreatedBy.Value.ToString() + Constants.ORDER_BY + "1" + @" OFFSET " + "0" + " ROWS FETCH NEXT " + "1" + " ROWS ONLY");

                    // In this method the company query runs when the creator lookup is empty or
                    // the creator is inactive or deleted.
                    if (cre == null || cre.Count <= 0 || !(cre[0].IsActive && !cre[0].IsDeleted))
                    {
                        // UNION removes duplicates. Two users registered under the same company
                        // name give one row, and different names give two. Only the first row's
                        // value is tested below.
                        var cor = await Utils.GetDTAsync(@"SELECT CompanyRegistrationName FROM corpcompanyregistration cr INNER JOIN userdata u ON u.companyfk = cr.CompanyRegistrationID WHERE u.userdataid = " + nonRelative.UpdatedBy.Value.ToString() + @" UNION SELECT CompanyRegistrationName FROM corpcompanyregistration cr INNER JOIN userdata u ON u.companyfk = cr.CompanyRegistrationID WHERE u.userdataid = " + old.CreatedBy.Value.ToString());

                        // Throws when there is no table, no rows, or a first company name equal to
                        // Constants.YES.
                        if (cor == null || cor.Rows.Count == 0 || cor.Rows[0][0].ToString() == Constants.YES)
                        {
                            throw new Exception(@"Unauthorized Access, Only Higher Privilege Security Profile IDs can modify or delete records.");
                        }
                    }
                }
            }

            // Unlike Create, every column is sent without comparing it to old. The WHERE text
            // passed to K is built directly as "EntryID = n", so no prefix trimming is needed.
            // CreatedBy, CreatedOn and IsDeleted are not in the list, so they keep their stored
            // values.
            string col = "";

            string strCol = "", strVal = "", mVal = "";

            //------------------------------
            strVal = valNull(nonRelative.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            col += ", NoncorporateFK=" + strVal;

            strVal = valNull(nonRelative.Relative.ToString(CultureInfo.InvariantCulture), true);
            col += ", Relative=" + strVal;

            strVal = valNull(nonRelative.RelationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            col += ", RelationTypeFK=" + strVal;

            // IsDependentRelative and IsNextOfKin are normalized here without the true flag,
            // although Create passes true for both. A change to valNull's handling of that flag
            // affects the two methods differently.
            strVal = valNull(nonRelative.IsDependentRelative.ToString(CultureInfo.InvariantCulture));
            col += ", IsDependentRelative = " + strVal;

            strVal = valNull(nonRelative.IsNextOfKin.ToString(CultureInfo.InvariantCulture));
            col += ", IsNextOfKin= " + strVal;

            strVal = valNull(nonRelative.UpdatedBy.ToString());
            col += ", UpdatedBy = " + strVal;

            strVal = valNull(ToDateString(nonRelative.UpdatedOn));
            col += ", UpdatedOn = " + strVal;

            //------------------------------


            var reader = await K(@"[dbo].[tbNoncorporateRelatives]", col.Substring(2), "EntryID = " + nonRelative.EntryID.ToString(CultureInfo.InvariantCulture));



            return DTO.NoncorporateRelatives(reader);
        }

        #endregion

        #region Noncorporate Marital Profile CRUD Operations

        //READ
        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfile()
        {
            // Returns the first page of profiles using an empty filter and Utils' default page
            // number and size.
            var reader = await V(ErpWeb.Services.Models.NoncorporateMaritalProfile.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.NoncorporateMaritalProfile(reader);
        }

        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfile(int entryId)
        {

            // Looks up a single profile by EntryID, formatted with the invariant culture.
            var reader = await V(@"SELECT * FROM dbo.tbNoncorporateMaritalProfile where EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));

            return DTO.NoncorporateMaritalProfile(reader);
        }

        /// <summary>
        /// Each argument may be the text "null" in any case, which goes into the EXEC text as an
        /// SQL null. Otherwise both IDs must parse as int and the date as DateTime, or the matching
        /// exception is thrown. A C# null argument throws at ToLower.
        /// </summary>
        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfileSearch(string noncorporateFk, string maritalStatusFk, string effectiveDate)
        {
            int id;
            DateTime date;

            if (noncorporateFk.ToLower() != "null" && !int.TryParse(noncorporateFk, out id))
            {
                throw new Exception(@"Invalid noncorporate id");
            }

            if (maritalStatusFk.ToLower() != "null" && !int.TryParse(maritalStatusFk, out id))
            {
                throw new Exception(@"Invalid marital status id");
            }

            if (effectiveDate.ToLower() != "null" && !DateTime.TryParse(effectiveDate, out date))
            {
                throw new Exception(@"Invalid date");
            }

            // The IDs are inserted exactly as the caller wrote them, since they were only checked
            // for parsing. The date goes through SingleQuotesExceptNull.
            var reader = await V(@"EXEC [dbo].[spNoncorporateMaritalProfile] @NoncorporateFK = " + noncorporateFk + @", @MaritalStatusFK = " + maritalStatusFk + @", @EffectiveDate = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(effectiveDate) + @";");

            return DTO.NoncorporateMaritalProfile(reader);
        }

        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfile(string whereClause, int skip, int take)
        {
            // whereClause, skip and take go to ALL unchanged.
            var reader = await V(ErpWeb.Services.Models.NoncorporateMaritalProfile.ALL(whereClause, skip, take));

            return DTO.NoncorporateMaritalProfile(reader);
        }


        /// <summary>
        /// clause sits between the ALL text and the foreign key condition. For example, clause
        /// "AND" with noncorporateFk 12 appends " AND c.NoncorporateFK = 12".
        /// </summary>
        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfileFilter(string whereClause, string clause, int noncorporateFk, int skip, int take)
        {
            var reader = await V(ErpWeb.Services.Models.NoncorporateMaritalProfile.ALL(whereClause, skip, take) + @" " + clause + @" c.NoncorporateFK = " + noncorporateFk.ToString(CultureInfo.InvariantCulture));

            return DTO.NoncorporateMaritalProfile(reader);
        }

        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfile(string appendWhere, int skip, int take, string sort)
        {
            // sort is appended after the ALL text, so IsFilterCondition must accept it first or
            // the method throws before any query.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            var reader = await V(ErpWeb.Services.Models.NoncorporateMaritalProfile.ALL(appendWhere, skip, take) + sort);

            return DTO.NoncorporateMaritalProfile(reader);
        }


        //UPDATE
        public static async Task<NoncorporateMaritalProfile> Update(NoncorporateMaritalProfile nonprofile)
        {
            // Reloads by EntryID. A null list or any count other than one throws "Record not
            // found".
            var current = await NoncorporateMaritalProfile(nonprofile.EntryID);

            if (current == null || current.Count != 1) throw new Exception(@"Record not found");

            var old = current[0];

            if (old.SysRowVersion != nonprofile.SysRowVersion) throw new Exception(@"Record has changed since your changes were made");

            // The cross-user checks below run only when both IDs have values and differ.
            if ((nonprofile.UpdatedBy.HasValue && old.CreatedBy.HasValue) && old.CreatedBy.Value != nonprofile.UpdatedBy.Value)
            {
                var lvl = await DTO.Config(@"FROM userdata u inner join userprofile up on u.UserProfileFK = up.UserProfileID where up.SecurityLevel >= (SELECT up.SecurityLevel FROM userdata u INNER JOIN userprofile up ON u.UserProfileFK = up.UserProfileID WHERE u.UserDataID = " + nonprofile.UpdatedBy.Value.ToString() + ")");

                if (lvl == null || lvl.Count == 0)
                {
                    var cre = await DTO.UserData(Constants.DEFAULT_SELECT + @"u.UserDataID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @" and u.Sessionid = '" + Utils.GetSessionValue(Sessions.SessionID) + @"');WHERE UserDataId = " + old.CreatedBy.Value.ToString() + Constants.ORDER_BY + "1" + @" OFFSET " + 0 + " ROWS FETCH NEXT " + 1 + " ROWS ONLY");

                    // In this method the company check runs only for a creator row that is active
                    // and not deleted. A missing or inactive creator skips it and the stored row
                    // is returned.
                    if (cre != null && cre.Count > 0 && cre[0].IsActive && !cre[0].IsDeleted)
                    {
                        // IN lists the updater and the creator, so a row comes back for each user
                        // with a registered company. Only the first row's name is compared with
                        // Constants.YES.
                        var cor = await Utils.GetDTAsync(@"SELECT CompanyRegistrationName FROM corpcompanyregistration cr INNER JOIN userdata u ON u.companyfk = cr.CompanyRegistrationID WHERE u.userdataid IN (" + nonprofile.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + @")");

                        if (cor == null || cor.Rows.Count == 0 || cor.Rows[0][0].ToString() == Constants.YES)
                        {
                            throw new Exception(@"Unauthorized Access, Only Higher Privilege Security Profile IDs can modify or delete records.");
                        }
                    }
                }
            }

            // The returned object is the freshly loaded row, not the caller's nonprofile.
            return old;
        }

        #endregion
    }
}
