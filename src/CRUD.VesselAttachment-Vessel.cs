/*
 * Builds and runs the SQL for vessel attachments and vessels as part of the partial CRUD class.
 * Attachment creation grows four strings in step: columns, values, assignments, and an AND-joined
 * condition over VesselFK and Filename. It trims the leading separator from each and passes them
 * to Utils.I, then maps the reader through DTO.VesselAttachment. Vessel reads send SQL text to
 * Utils.V and map rows with DTO.Vessel. The Vessel overload of UV reloads the stored row and
 * checks its version and approval rules, and D runs it before deleting through Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Vessel Attachment
        /// <summary>
        /// Every field adds a leading comma to S, V and U, and " AND " to C, so the return can
        /// strip exactly one separator with Substring(1) or Substring(5). A new field added with a
        /// different prefix would shift those cuts.
        /// </summary>
        public static async Task<List<VesselAttachment>> NV(VesselAttachment X)
        {
            // Validation is awaited before any fragment is built, so a rejected attachment never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Create);

            string F;
            string V;
            string S;
            string C;
            string U;

            V = "";
            C = "";
            S = "";
            U = "";
            F = "";

            // Only VesselFK and Filename go into C, so they alone form the condition handed to
            // Utils.I. If valNull gives "7", C becomes " AND VesselFK = 7".
            F = Utils.valNull(X.VesselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            C = C + " AND VesselFK = " + F;
            S = S + "," + F;
            V = V + ",VesselFK";
            U = U + ",VesselFK = " + F;

            F = Utils.valNull(X.Filename);
            C = C + " AND Filename = " + F;
            S = S + "," + F;
            V = V + ",Filename";
            U = U + ",Filename = " + F;

            F = Utils.valNull(X.FileSize.ToString(), true);
            S = S + "," + F;
            V = V + ",FileSize";
            U = U + ",FileSize = " + F;

            F = Utils.valNull(X.MimeType);
            S = S + "," + F;
            V = V + ",MimeType";
            U = U + ",MimeType = " + F;

            F = Utils.valNull(X.Notes);
            S = S + "," + F;
            V = V + ",Notes";
            U = U + ",Notes = " + F;

            F = Utils.valNull(X.AttachmentType.ToString(), true);
            S = S + "," + F;
            V = V + ",AttachmentType";
            U = U + ",AttachmentType = " + F;

            F = Utils.valNull(X.CreatedBy.ToString(), true);
            S = S + "," + F;
            V = V + ",CreatedBy";
            U = U + ",CreatedBy = " + F;

            F = Utils.valNull(Utils.ToDateString(X.CreatedOn));
            S = S + "," + F;
            V = V + ",CreatedOn";
            U = U + ",CreatedOn = " + F;

            // IsDeleted, IsArchived and IsActive take fixed literals (0, 0, 1), whatever X holds,
            // so a new attachment always starts not deleted, not archived and active.
            F = "0";
            S = S + "," + F;
            V = V + ",IsDeleted";
            U = U + ",IsDeleted = " + F;

            F = "0";
            S = S + "," + F;
            V = V + ",IsArchived";
            U = U + ",IsArchived = " + F;

            F = "1";
            S = S + "," + F;
            V = V + ",IsActive";
            U = U + ",IsActive = " + F;

            // Substring(5) removes the first " AND " from the condition, and Substring(1) removes
            // the leading comma from the column, value and assignment lists before Utils.I
            // receives them.
            return DTO.VesselAttachment(await Utils.I("VesselAttachment", V.Substring(1), S.Substring(1), U.Substring(1), C.Substring(5).Replace(",", "','")));
        }

        public static async Task<List<VesselAttachment>> UV(VesselAttachment CUR)
        {
            await BusinessLogic.ValidateBeforePost(CUR, Utils.CrudAction.Update);

            var L = await Vessel(CUR.EntryID);
            var OLD = L[0];
            String EE;
            EE = CUR.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EE)) { EE = "0"; }
            return DTO.VesselAttachment(await Utils.V("D_UV 'VesselAttachment', @VersionFrontEnd= " + OLD.SysRowVersion + ", @VersionDB=" + CUR.SysRowVersion + ", @EntryID='" + EE + "', @UpdatedBy=" + CUR.UpdatedBy));

        }



        #endregion

        #region Vessel Service 

        /// <summary>
        /// Validates for Delete, then awaits UV(CUR), which throws if the row is missing, its
        /// version differs, or no approval email exists. The returned row is unused, so only those
        /// exceptions matter. The argument to Utils.M becomes "EntryID='5" for EntryID 5. It has no
        /// comma, so the Replace leaves it unchanged.
        /// </summary>
        public static async Task<int> D(Vessel CUR)
        {
            await BusinessLogic.ValidateBeforePost(CUR, Utils.CrudAction.Delete);

            String EE = "";
            String C = "";
            var OLD = await UV(CUR);
            EE = CUR.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EE)) { EE = "0"; }
            C = C + ",EntryID='" + EE;
            return await Utils.M("dbo.Vessel_D", C.Substring(1).Replace(",", "','"));
        }


        #endregion

        #region Vessel



        /// <summary>
        /// Throws unless exactly one stored row exists, and when SysRowVersion differs from the
        /// posted one. It returns the stored row, not UPD, so callers see database values.
        /// </summary>
        public static async Task<Vessel> UV(Vessel UPD)
        {
            var L = await Vessel(UPD.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record not found.");
            Vessel OLD = L[0];
            if (OLD.SysRowVersion != UPD.SysRowVersion) throw new Exception("Record has been changed by another user.");

            // The approval path runs only when both UpdatedBy and CreatedBy are set and differ. If
            // either is missing, the stored row is returned with no further checks.
            if (UPD.UpdatedBy.HasValue && OLD.CreatedBy.HasValue && OLD.CreatedBy.Value != UPD.UpdatedBy.Value)
            {
                var Items =
                    await
                        DTO.Config("Parameter='PTCSChangesApproval' AND UserFK=" + UPD.UpdatedBy.Value + " AND IsActive=1");
                // A PTCSChangesApproval config row for the updater ends the checks at once.
                if (Items != null && Items.Count > 0)
                {
                    return OLD;
                }
                else
                {
                    var Users =
                        await
                            DTO.UserData("PublicAPI='True' AND SessionID='" +
                                         Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' AND SessionID='" +
                                         Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND EntryID=" +
                                         OLD.CreatedBy.Value + " AND IsActive=" + 1 + " AND IsDeleted=" + 0);
                    // If the creator is not found, or is inactive or deleted, the method returns
                    // without requiring an email.
                    if (Users == null || Users.Count == 0 || !Users[0].IsActive || Users[0].IsDeleted) return OLD;

                    // ISNULL(..., '1') makes the query return a row even when neither user has an
                    // email, so '1' marks "none found". For example, updater 12 and creator 5,
                    // both with empty Email, yield '1', and the next check throws.
                    DataTable DTResult = await
                                Utils.GetDTAsync(
                                    "SELECT ISNULL((SELECT TOP 1 Email FROM Users WITH(NOLOCK) WHERE ISNULL(Email,'')<>'' AND EntryID IN (" +
                                    UPD.UpdatedBy.Value + "," +
                                    OLD.CreatedBy.Value + ")),'1');");

                    if (DTResult == null || DTResult.Rows.Count == 0 ||
                        DTResult.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("No User's Email to be notified for approval.");
                    }
                    DTResult = null;
                }
            }
            return OLD;
        }

        /// <summary>
        /// Uses an empty order and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<Vessel>> Vessel()
        {
            return DTO.Vessel(await Utils.V(ErpWeb.Services.Models.Vessel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Can return zero rows. Callers such as UV check the count before indexing.
        /// </summary>
        public static async Task<List<Vessel>> Vessel(int EntryID)
        {
            return DTO.Vessel(await Utils.V("SELECT * FROM Vessel WITH(NOLOCK) WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The string "0" is accepted without parsing for either argument. Any other EntryID must
        /// parse as an int, and any other Name must be at most 250 characters. For example, "abc"
        /// throws "Invalid EntryID.", while "0" passes through. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<Vessel>> Vessel(String EntryID, String Name)
        {
            int ID;
            if (EntryID.ToLower() != "0" && !int.TryParse(EntryID, out ID))
            {
                throw new Exception("Invalid EntryID.");
            }
            if (Name.ToLower() != "0" && Name.Length > 250)
            {
                throw new Exception("Name is too long.");
            }
            return DTO.Vessel(await Utils.V("exec Vessel_Search @EntryID=" + EntryID + ", @Name=" + Utils.SingleQuotesExceptNull(Name)));
        }

        public static async Task<List<Vessel>> Vessel(String OrderBy, int RowStart, int RowUntil)
        {
            return DTO.Vessel(await Utils.V(ErpWeb.Services.Models.Vessel.ALL(OrderBy, RowStart, RowUntil)));
        }

        /// <summary>
        /// FilterColumn must be an identifier that may contain dots, and null is checked as "" and
        /// rejected. For example, "Vessel.OwnerFK" with 3 appends " AND Vessel.OwnerFK=3" to the
        /// ALL query.
        /// </summary>
        public static async Task<List<Vessel>> Vessel(String OrderBy, String FilterColumn, int FilterValue, int RowStart, int RowUntil)
        {
            if (!Regex.IsMatch(FilterColumn ?? "", @"^[A-Za-z_][A-Za-z0-9_\.]*$")) throw new Exception("Invalid filter column.");
            return DTO.Vessel(await Utils.V(ErpWeb.Services.Models.Vessel.ALL(OrderBy, RowStart, RowUntil) + " AND " + FilterColumn + "=" + FilterValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Vessel>> Vessel(String OrderBy, int RowStart, int RowUntil, String Where)
        {
            // Where is appended directly after the ALL query with no connector added, so it must
            // carry its own leading text and pass IsFilterCondition.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return DTO.Vessel(await Utils.V(ErpWeb.Services.Models.Vessel.ALL(OrderBy, RowStart, RowUntil) + Where));
        }

        #endregion
    }
}
