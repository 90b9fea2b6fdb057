/*
 * Edits, deletes and reads InsuranceBenefits records for the CRUD class. UPDATE and DELETE first
 * run BusinessLogic.ValidateBeforePost and then Save. Save reloads the stored row by EntryID and
 * throws if the row is missing, if SysRowVersion differs, or if an on-behalf check fails;
 * otherwise it returns the stored row. UPDATE compares each field of the new object with that row
 * and sends only the changed fields to Utils.K, while DELETE builds a key condition for Utils.M.
 * The InsuranceBenefits overloads read through Utils.V and map the reader with
 * DTO.InsuranceBenefits.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field differs, so a caller must read null as "nothing
        /// written" rather than as an error. Each changed field appends a B fragment plus its new
        /// value to updatebenefits.
        /// </summary>
        public static async Task<List<InsuranceBenefits>> UPDATE(InsuranceBenefits P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Edit);

            var updatebenefits = "";
            var insertbenefit = "";
            var colNew = "";
            var yeselem = "";
            InsuranceBenefits oldT;
            // Save must run before any comparison: it throws on a missing row or a stale
            // SysRowVersion, and the row it returns is the baseline each field below is compared
            // with.
            oldT = await Save(P);

            //Primary Key
            colNew = Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key condition is kept in insertbenefit, apart from the changed-field list, so it
            // never counts as a change.
            insertbenefit = insertbenefit + B(1492638) + colNew;

            //Benefit Name
            colNew = Utils.valNull(P.BenefitName);
            // Both sides pass through Utils.valNull the same way, so formatted strings are
            // compared, not raw values.
            yeselem = Utils.valNull(oldT.BenefitName);
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(2459726) + colNew;
            }

            //BenefitFrequencyFK
            colNew = Utils.valNull(P.BenefitFrequencyFK.ToString(), true);
            yeselem = Utils.valNull(oldT.BenefitFrequencyFK.ToString(), true);
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(2459853) + colNew;
            }



            //MaxAmount
            colNew = Utils.valNull(P.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // MaxAmount is nullable; a missing value becomes an empty string before valNull, so
            // null on both sides compares equal.
            yeselem = Utils.valNull(oldT.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(1591865) + colNew;
            }


            //IsCashable
            colNew = Utils.valNull(P.IsCashable.ToString(CultureInfo.InvariantCulture), true);
            yeselem = Utils.valNull(oldT.IsCashable.ToString(CultureInfo.InvariantCulture), true);
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(2459925) + colNew;
            }

            //UpdatedBy
            colNew = Utils.valNull(P.UpdatedBy.ToString(), true);
            yeselem = Utils.valNull(oldT.UpdatedBy.ToString(), true);
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(1492412) + colNew;
            }

            //UpdatedOn
            colNew = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
            // Dates are compared as ToDateString text, so two values that format the same count as
            // unchanged.
            yeselem = Utils.valNull(Utils.ToDateString(oldT.UpdatedOn));
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(1492464) + colNew;
            }

            //IsDeleted
            colNew = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            yeselem = Utils.valNull(oldT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (colNew != yeselem)
            {
                updatebenefits = updatebenefits + B(1492516) + colNew;
            }

            // With no changes, no database call is made.
            if (updatebenefits == "")
                return null;
            else
            {
               // The changed-field list loses its first two characters and the key condition its
               // first five before the replacement; the reader from Utils.K is mapped by
               // DTO.InsuranceBenefits.
               SqlDataReader dr = await Utils.K(B(2459956), updatebenefits.Substring(2), insertbenefit.Substring(5).Replace(B(1492606), B(1492621)));
                return DTO.InsuranceBenefits(dr);
            }
        }

        /// <summary>
        /// Save runs first so that a missing row, a stale SysRowVersion or a failed on-behalf check
        /// throws before anything is deleted; the method returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DELETE(InsuranceBenefits P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Delete);
            var colvalues = "";
            var colval = "";
            
            InsuranceBenefits oldT = await Save(P);

            //Primary Key
            colval = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(colval))
                colval = B(1525);
            colvalues = colvalues + B(1492638) + colval;


            return await Utils.M(B(2459956), colvalues.Substring(5).Replace(B(1492606), B(1492621)));

        }

        /// <summary>
        /// Requires exactly one row for EntryID, so zero or several rows throw. When UpdatedBy and
        /// the stored CreatedBy are both set and differ, the further checks run only if DTO.Config
        /// returns no rows for the updater. The creator is then looked up through DTO.UserData
        /// using session values, and only for an active, non-deleted creator does Utils.GetDTAsync
        /// decide.
        /// </summary>
        public static async Task<InsuranceBenefits> Save(InsuranceBenefits P)
        {
            var oldT = await InsuranceBenefits(P.EntryID);
            if(oldT == null || oldT.Count != 1)
            {
                throw new Exception(B(1492669));
            }
            var original = oldT[0];
            if (original.SysRowVersion != P.SysRowVersion)
            {
                throw new Exception(B(1492740));
            }
            // Example: UpdatedBy 7 with CreatedBy 7 skips the block, UpdatedBy 7 with CreatedBy 3
            // enters it, and a null on either side skips it.
            if (P.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != P.UpdatedBy.Value)
            {
                var UpdatedBy = await DTO.Config(B(14533) + P.UpdatedBy.Value.ToString() + B(14705));
                if(UpdatedBy == null || UpdatedBy.Count == 0)
                {
                    var CreatedByUser = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + original.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString() );
                    if(CreatedByUser != null && CreatedByUser.Count > 0 && CreatedByUser[0].IsActive && !CreatedByUser[0].IsDeleted)
                    {
                        var IsAuthorithedOnbehalf = await Utils.GetDTAsync(B(1492892) + P.UpdatedBy.Value.ToString() + B(2226) + original.CreatedBy.Value.ToString() + B(1492969));
                        // Short-circuit order matters: a null table or an empty one throws before
                        // Rows[0] is read; a first cell equal to B(1534) also throws.
                        if(!(IsAuthorithedOnbehalf != null && IsAuthorithedOnbehalf.Rows.Count != 0) || IsAuthorithedOnbehalf.Rows[0][0].ToString() == B(1534))
                        {
                            throw new Exception(B(1492988));
                        }
                        IsAuthorithedOnbehalf = null;
                    }
                    CreatedByUser = null;
                }
                UpdatedBy = null;
            }

            return original;
        }

        /// <summary>
        /// The list may be empty or hold several rows; Save is the caller that enforces exactly
        /// one.
        /// </summary>
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(int EntryID)
        {
            SqlDataReader dr = await Utils.V(B(2460003) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceBenefits(dr);
        }

        /// <summary>
        /// Name and ID are checked only when their lower-case form differs from B(1525). A Name
        /// longer than 250 characters or a non-integer ID throws, and a null Name or ID throws from
        /// ToLower. Name goes through Utils.SingleQuotesExceptNull, while ID is appended as given.
        /// </summary>
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(string Name, string ID)
        {
            int parsedID;
            if (Name.ToLower() != B(1525) && Name.Length > 250)
            {
                throw new Exception(B(2460124));
            }
            if (ID.ToLower() != B(1525) && !int.TryParse(ID, out parsedID))
            {
                throw new Exception(B(2460241));
            }
            SqlDataReader dr = await Utils.V(B(2460348) + Utils.SingleQuotesExceptNull(Name) + B(2460478) + ID + B(1508159));
            return DTO.InsuranceBenefits(dr);
        }

        /// <summary>
        /// The parameters come as PageSize then PageNumber, but ALL receives PageNumber first.
        /// </summary>
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(string filterwhere, int PageSize, int PageNumber)
        {
            SqlDataReader dr = await Utils.V(Models.InsuranceBenefits.ALL(filterwhere, PageNumber, PageSize));
            return DTO.InsuranceBenefits(dr);
        }
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(string filterwhere, int PageSize, int PageNumber, string orderby)
        {
            // orderby must pass IsFilterCondition before it is appended directly after the ALL
            // text.
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.InsuranceBenefits.ALL(filterwhere, PageNumber, PageSize) + orderby);
            return DTO.InsuranceBenefits(dr);
        }

        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(string filterwhere, string orderby, int MaxRows, int PageSize, int PageNumber)
        {
            // orderby sits between the B(1493668) and B(1493675) fragments, and MaxRows is
            // appended last, formatted invariantly.
            SqlDataReader dr = await Utils.V(Models.InsuranceBenefits.ALL(filterwhere, PageNumber, PageSize) + B(1493668) + orderby + B(1493675) + MaxRows.ToString(CultureInfo.InvariantCulture));
            return DTO.InsuranceBenefits(dr);
        }

        public static async Task<List<InsuranceBenefits>> InsuranceBenefits()
        {
            // Uses an empty filter and the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(Models.InsuranceBenefits.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InsuranceBenefits(dr);
        }
    }
}
