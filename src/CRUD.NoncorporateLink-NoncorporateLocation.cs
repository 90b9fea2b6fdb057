/*
 * Reads NoncorporateLink rows and writes NoncorporateLocation rows. Every read overload builds
 * statement text, passes it to Utils.V and maps the reader with DTO.NoncorporateLink. GetRecord
 * re-reads a link by EntryID and checks its row version and who may edit it before any change goes
 * ahead. AddMethod and UpdateMethod both begin with BusinessLogic.ValidateBeforePost, then build
 * column and value text field by field. UpdateMethod gets the stored row from NewPost, which
 * applies the same version and editor checks to a location, before it sends the full set of
 * columns to the NoncorporateLocation.Update procedure.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered read: an empty sort expression plus the default page number and page size are
        /// passed to NoncorporateLink.ALL.
        /// </summary>
        public static async Task<List<NoncorporateLink>> NoncorporateLink()
        {
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.NoncorporateLink.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateLink(dataReader);
        }

        /// <summary>
        /// Primary-key read through the NoncorporateLink.Read procedure. InvariantCulture keeps the
        /// number as plain digits whatever the server culture is. GetRecord needs this list to hold
        /// exactly one row.
        /// </summary>
        public static async Task<List<NoncorporateLink>> NoncorporateLink(int entryID)
        {
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V("EXEC [dbo].[NoncorporateLink.Read] "
    + "@EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateLink(dataReader);
        }

        /// <summary>
        /// Either argument may be the literal text "null", in any case, to skip its check. userName
        /// must otherwise parse as an int, so "42" passes and "abc" throws. passWord may be at most
        /// 150 characters. userName is placed between single quotes as it stands, while passWord
        /// goes through SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<NoncorporateLink>> NoncorporateLink(string userName, string passWord)
        {
            if (userName.ToLower() != "null" && !int.TryParse(userName, out int n)) { throw new Exception("Invalid parameter passed - UserName is not valid."); }
            if (passWord.ToLower() != "null" && passWord.Length > 150) { throw new Exception("Invalid parameter passed - Password is too long. (ErrID 471236)"); }
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V("EXEC [dbo].[NoncorporateLink.Read] "
                + "@UserName='" + userName + "'"
            + ", @PassWord=" + Utils.SingleQuotesExceptNull(passWord));
            return DTO.NoncorporateLink(dataReader);

        }

        /// <summary>
        /// Paged read: sortExpression, offSet and pageSize go straight to NoncorporateLink.ALL,
        /// with no filter.
        /// </summary>
        public static async Task<List<NoncorporateLink>> NoncorporateLink(string sortExpression, int offSet, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V(
                ErpWeb.Services.Models.NoncorporateLink.ALL(sortExpression, offSet, pageSize)
            );
            return DTO.NoncorporateLink(dataReader);
        }

        public static async Task<List<NoncorporateLink>> NoncorporateLink(string sortExpression, string userName, int entryId, int offSet, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V(
                ErpWeb.Services.Models.NoncorporateLink.ALL(sortExpression, offSet, pageSize)
                + ", @UserName = " + Utils.SingleQuotesExceptNull(userName)
                + ", @EntryID = " + entryId.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.NoncorporateLink(dataReader);
        }

        public static async Task<List<NoncorporateLink>> NoncorporateLink(string sortExpression, int offSet, int pageSize, string filterExpression)
        {
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V(
                ErpWeb.Services.Models.NoncorporateLink.ALL(sortExpression, offSet, pageSize)
                + filterExpression
            );
            return DTO.NoncorporateLink(dataReader);
        }

        /// <summary>
        /// Returns the stored copy of a link before a change. It throws when the row is not found
        /// as a single row, when the caller's copy is stale, or when the user check for an editor
        /// other than the creator fails.
        /// </summary>
        public static async Task<NoncorporateLink> GetRecord(NoncorporateLink noncorporateLink)
        {
            List<NoncorporateLink> n = await NoncorporateLink(noncorporateLink.EntryID);
            // A null list and a count other than one are treated the same way: zero rows means the
            // record is gone, and two or more means EntryID did not identify one row.
            if (n == null || n.Count != 1)
            {
                throw new Exception("Unable to update this Noncorporate Link - corresponding unique record is not found in database. (ErrID 921709)");
            }
            else
            {
                NoncorporateLink o = n[0];
                // A different SysRowVersion means the row changed after the caller read it, so the
                // caller's values would overwrite that newer change.
                if (o.SysRowVersion != noncorporateLink.SysRowVersion)
                {
                    throw new Exception("Sorry, unable to update. (ErrID 565579)");
                }
                else
                {
                    // The extra check runs only when both UpdatedBy and CreatedBy are set and they
                    // differ. When the creator edits their own link, or either id is missing,
                    // control goes to the else branch and returns the stored row at once.
                    if (noncorporateLink.UpdatedBy.HasValue && o.CreatedBy.HasValue
                        && o.CreatedBy.Value != noncorporateLink.UpdatedBy.Value)
                    {
                        // Any Config row found for the editor's EntryID returns the stored row
                        // immediately and skips the creator checks below.
                        List<Config> configs = await DTO.Config("Select top 1 IsActive, IsDeleted From dbo.Config Where EntryID = " + noncorporateLink.UpdatedBy.Value.ToString() + "");
                        if (configs != null && configs.Count > 0)
                        {
                            return o;
                        }
                        else
                        {
                            // Reads the creator's UserData. The current session's user and session
                            // ids are sent, with "null" used when the session holds no value.
                            List<UserData> updateUserData = await DTO.UserData("EXEC [dbo].[UserData.Read] "
                                + " @UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "'"
                                + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'"
                                + ", @EntryID=" + o.CreatedBy.Value.ToString() + ""
                                + ", @ParentEntryId=" + 1.ToString() + ""
                                + ", @IsMandatory=" + 1.ToString() + ""
                            );
                            // The UserID2 check runs only for a creator who is active and not
                            // deleted. If the creator is inactive, deleted or not found, the code
                            // falls through to return the stored row.
                            if (updateUserData != null && updateUserData.Count > 0 && updateUserData[0].IsActive && !updateUserData[0].IsDeleted)
                            {
                                // UserID2 is asked about the editor against the creator for the
                                // CreatedBy field. A null table, an empty result, or "1" in the
                                // first cell all throw the user validation error.
                                DataTable dt = await Utils.GetDTAsync("EXEC dbo.UserID2 "
                                    + "@ModifiedBy=" + noncorporateLink.UpdatedBy.Value.ToString()
                                    + ", @OldModifiedBy=" + o.CreatedBy.Value.ToString()
                                    + ", @FieldName='CreatedBy'",
                                    false, "", ""
                                );
                                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                                {
                                    throw new Exception("Unable to PowerEdit this Noncorporate Link - User Validation Error. (ErrID 476060)");
                                }
                            }
                        }

                        // Reached when no Config row exists and either the creator failed the
                        // active check or the UserID2 check passed.
                        return o;
                    }
                    else
                    {
                        return o;
                    }
                }
            }

        }

        /// <summary>
        /// Builds four strings in step for one insert: the column list, the value list, name=value
        /// pairs, and a duplicate filter. Every piece starts with ", " or " AND ", and these
        /// leading separators are cut off when the strings are passed to Utils.I.
        /// </summary>
        public static async Task<List<NoncorporateLocation>> AddMethod(NoncorporateLocation narcorporateLocation)
        {
            await BusinessLogic.ValidateBeforePost(narcorporateLocation, Utils.CrudAction.Create);


            string parameterName = "";
            string columnName = "";
            string duplicateFilter = "";
            string parameterValue = "";
            string sqlInsert = "";



            parameterValue = narcorporateLocation.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Only NoncorporateFK, AddressLocationFK, DateOccupied and LocationName are added to
            // duplicateFilter. These four columns form the match key, the same four that the
            // lookup overload in the NoncorporateLocation file filters on.
            duplicateFilter += " AND [NoncorporateFK] = " + parameterValue;
            columnName += ", [NoncorporateFK]";
            parameterName += ", NoncorporateFK=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.AddressLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            duplicateFilter += " AND [AddressLocationFK] = " + parameterValue;
            columnName += ", [AddressLocationFK]";
            parameterName += ", AddressLocationFK=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.DateOccupied.ToDateString().valNull();
            duplicateFilter += " AND [DateOccupied] = " + parameterValue;
            columnName += ", [DateOccupied]";
            parameterName += ", DateOccupied=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.DateVacated.ToDateString().valNull();
            columnName += ", [DateVacated]";
            parameterName += ", DateVacated=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.IsOffice.ToString(CultureInfo.InvariantCulture).valNull(true);
            columnName += ", [IsOffice]";
            parameterName += ", IsOffice=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.IsResidence.ToString(CultureInfo.InvariantCulture).valNull(true);
            columnName += ", [IsResidence]";
            parameterName += ", IsResidence=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.IsGuestHouse.ToString(CultureInfo.InvariantCulture).valNull(true);
            columnName += ", [IsGuestHouse]";
            parameterName += ", IsGuestHouse=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.IsHotel.ToString(CultureInfo.InvariantCulture).valNull(true);
            columnName += ", [IsHotel]";
            parameterName += ", IsHotel=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.CostPaidBy.ToString().valNull(true);
            columnName += ", [CostPaidBy]";
            parameterName += ", CostPaidBy=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.LandlordFK.ToString().valNull(true);
            columnName += ", [LandlordFK]";
            parameterName += ", LandlordFK=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.LastInspectionFK.ToString().valNull(true);
            columnName += ", [LastInspectionFK]";
            parameterName += ", LastInspectionFK=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.Notes.valNull();
            columnName += ", [Notes]";
            parameterName += ", Notes=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.CreatedBy.ToString().valNull(true);
            columnName += ", [CreatedBy]";
            parameterName += ", CreatedBy=" + parameterValue;
            sqlInsert += ", " + parameterValue;
            parameterValue = narcorporateLocation.CreatedOn.ToDateString().valNull();
            columnName += ", [CreatedOn]";
            parameterName += ", CreatedOn=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            // UpdatedBy and UpdatedOn are always sent as null on create, whatever the incoming
            // object holds.
            parameterValue = "null";
            columnName += ", [UpdatedBy]";
            parameterName += ", UpdatedBy=" + parameterValue;
            sqlInsert += ", " + parameterValue;
            parameterValue = "null";
            columnName += ", [UpdatedOn]";
            parameterName += ", UpdatedOn=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            // IsActive is always written as '1' on create.
            parameterValue = "'1'";
            columnName += ", [IsActive]";
            parameterName += ", IsActive=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.LocationName.valNull();
            duplicateFilter += " AND [LocationName] = " + parameterValue;
            columnName += ", [LocationName]";
            parameterName += ", LocationName=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.AddressVerified.ToString().valNull(true);
            columnName += ", [AddressVerified]";
            parameterName += ", AddressVerified=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.VerifiedBy.ToString().valNull(true);
            columnName += ", [VerifiedBy]";
            parameterName += ", VerifiedBy=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            parameterValue = narcorporateLocation.AdjoiningStreets.valNull();
            columnName += ", [AdjoiningStreets]";
            parameterName += ", AdjoiningStreets=" + parameterValue;
            sqlInsert += ", " + parameterValue;

            // Substring(2) removes the first ", " and Substring(5) removes the first " AND ".
            // NoncorporateFK is always appended to duplicateFilter first, so that string is never
            // shorter than five characters. For example, " AND [NoncorporateFK] = 7 AND ..."
            // becomes "[NoncorporateFK] = 7 AND ...".
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.I(
                "NoncorporateLocation",
               columnName.Substring(2),
               sqlInsert.Substring(2),
               parameterName.Substring(2),
               duplicateFilter.Substring(5).Replace(" , ", ", ")
            );

            return DTO.NoncorporateLocation(dataReader);
        }

        /// <summary>
        /// A PowerEdit-style update. It checks with the PowerEdit action, loads the stored row,
        /// then writes every column rather than only the changed ones.
        /// </summary>
        public static async Task<List<NoncorporateLocation>> UpdateMethod(NoncorporateLocation narcorporateLocation)
        {
            await BusinessLogic.ValidateBeforePost(narcorporateLocation, Utils.CrudAction.PowerEdit);

            // NewPost throws when the row is missing, when its version differs, or when the
            // approver check fails. The returned row is used here only for the second version
            // comparison.
            NoncorporateLocation n = await NewPost(narcorporateLocation);
            if (n.SysRowVersion != narcorporateLocation.SysRowVersion)
            {
                throw new Exception("Sorry, unable to update. (ErrID 614811)");
            }


            string sqlUpdate = "";



            string parameterValue = "";

            // Each piece begins with ", [Col] = ". The first comma joins onto the @EntryID
            // parameter in the EXEC text, so this string is not trimmed.
            parameterValue = narcorporateLocation.NoncorporateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlUpdate += ", [NoncorporateFK] = " + parameterValue;

            parameterValue = narcorporateLocation.AddressLocationFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlUpdate += ", [AddressLocationFK] = " + parameterValue;

            parameterValue = narcorporateLocation.DateOccupied.ToDateString().valNull();
            sqlUpdate += ", [DateOccupied] = " + parameterValue.valNull(true);

            parameterValue = narcorporateLocation.DateVacated.ToDateString().valNull();
            sqlUpdate += ", [DateVacated] = " + parameterValue.valNull(true);

            parameterValue = narcorporateLocation.IsOffice.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlUpdate += ", [IsOffice] = " + parameterValue;

            parameterValue = narcorporateLocation.IsResidence.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlUpdate += ", [IsResidence] = " + parameterValue;

            parameterValue = narcorporateLocation.IsGuestHouse.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlUpdate += ", [IsGuestHouse] = " + parameterValue;

            parameterValue = narcorporateLocation.IsHotel.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlUpdate += ", [IsHotel] = " + parameterValue;

            parameterValue = narcorporateLocation.CostPaidBy.ToString().valNull(true);
            sqlUpdate += ", [CostPaidBy] = " + parameterValue;

            parameterValue = narcorporateLocation.LandlordFK.ToString().valNull(true);
            sqlUpdate += ", [LandlordFK] = " + parameterValue;

            parameterValue = narcorporateLocation.LastInspectionFK.ToString().valNull(true);
            sqlUpdate += ", [LastInspectionFK] = " + parameterValue;

            parameterValue = narcorporateLocation.Notes.valNull();
            sqlUpdate += ", [Notes] = " + parameterValue.valNull();

            // CreatedBy and CreatedOn are written from the incoming object, so the caller must
            // send back the original values, or the stored ones are replaced.
            parameterValue = narcorporateLocation.CreatedBy.ToString().valNull(true);
            sqlUpdate += ", [CreatedBy] = " + parameterValue;
            parameterValue = narcorporateLocation.CreatedOn.ToDateString().valNull();
            sqlUpdate += ", [CreatedOn] = " + parameterValue.valNull(true);
            parameterValue = narcorporateLocation.UpdatedBy.ToString().valNull(true);
            sqlUpdate += ", [UpdatedBy] = " + parameterValue;
            parameterValue = narcorporateLocation.UpdatedOn.ToDateString().valNull();
            sqlUpdate += ", [UpdatedOn] = " + parameterValue.valNull(true);
            // IsActive and IsDeleted are fixed at '1' and '0'. A save through this path therefore
            // leaves the row active and not deleted, whatever flags were sent in.
            sqlUpdate += ", [IsActive] = '1'";
            sqlUpdate += ", [IsDeleted] = '0'";
            parameterValue = narcorporateLocation.LocationName.valNull();
            sqlUpdate += ", [LocationName] = " + parameterValue.valNull(true);

            parameterValue = narcorporateLocation.AddressVerified.ToString().valNull(true);
            sqlUpdate += ", [AddressVerified] = " + parameterValue;

            parameterValue = narcorporateLocation.VerifiedBy.ToString().valNull(true);
            sqlUpdate += ", [VerifiedBy] = " + parameterValue;

            parameterValue = narcorporateLocation.AdjoiningStreets.valNull();
            sqlUpdate += ", [AdjoiningStreets] = " + parameterValue.valNull(true);

            // The resulting text looks like "EXEC [dbo].[NoncorporateLocation.Update]  @EntryID =
            // 5, [NoncorporateFK] = 7, ...". The reader that comes back is mapped to a list of
            // locations.
            System.Data.SqlClient.SqlDataReader dataReader = await Utils.V(
                "EXEC [dbo].[NoncorporateLocation.Update] "
                + " @EntryID = " + narcorporateLocation.EntryID.ToString(CultureInfo.InvariantCulture)
                + sqlUpdate
            );

            return DTO.NoncorporateLocation(dataReader);
        }
    }
}
