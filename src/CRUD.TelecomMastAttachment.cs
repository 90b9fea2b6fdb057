/*
 * Reads TelecomMastAttachment rows through several overloads, inserts and edits
 * TelecomMastAttachmentType rows, and loads a stored attachment with version and ownership checks.
 * Most string pieces here are results of A.OTWB.B calls with numeric arguments, so this code
 * decides only how those pieces are joined and compared. The type create fills several
 * accumulators per column, and the type edit compares incoming values with the row loaded by
 * CRUD.TelecomMastAttachmentType; both call BusinessLogic.ValidateBeforePost first and finish with
 * Utils.I or Utils.K. GetOriginalRow follows the same load-by-id, SysRowVersion and creator
 * sequence as the TaxableTransactionAuthority Delete.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachment>> TelecomMastAttachment()
        {
            // A.OTWB.B(1525) is the query argument to ALL, with page 1 and 25 rows.
            return DTO.TelecomMastAttachment(await Utils.V(ErpWeb.Services.Models.TelecomMastAttachment.ALL(A.OTWB.B(1525), 1, 25)));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachment>> TelecomMastAttachment(int EntryID)
        {
            // EntryID is appended in invariant-culture digits directly after the A.OTWB.B(1694383)
            // text.
            return DTO.TelecomMastAttachment(await Utils.V(A.OTWB.B(1694383) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachment>> TelecomMastAttachment(string OrderBy, string Direction)
        {
            // OrderBy must equal A.OTWB.B(1525) once lowercased or parse as int; otherwise it
            // throws.
            if (OrderBy.ToLower() != A.OTWB.B(1525) && int.TryParse(OrderBy, out int OrderByID_) == false)
            {
                throw new Exception(A.OTWB.B(1694513));
            }

            // Direction is rejected only when it differs from that same value and is longer than
            // 250 characters.
            if (Direction.ToLower()!= A.OTWB.B(1525) && Direction.Length > 250)
            {
                throw new Exception(A.OTWB.B(1510688));
            }

            // OrderBy is spliced in as given, while Direction passes through
            // SingleQuotesExceptNull.
            return DTO.TelecomMastAttachment(await Utils.V(A.OTWB.B(1694600) + OrderBy + A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(Direction)));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachment>> TelecomMastAttachment(string WC, int Page, int Rows)
        {
            return DTO.TelecomMastAttachment(await Utils.V(ErpWeb.Services.Models.TelecomMastAttachment.ALL(WC, Page, Rows)));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachment>> TelecomMastAttachment(string WC, string Direction, int OrderBy, int Page, int Rows)
        {
            // Direction is spliced between two A.OTWB.B pieces, so it is used only when
            // IsFilterCondition accepts it; OrderBy follows as an invariant-culture integer.
            if (!IsFilterCondition(Direction)) throw new Exception("Invalid filter");
            return DTO.TelecomMastAttachment(await Utils.V(ErpWeb.Services.Models.TelecomMastAttachment.ALL(WC, Page, Rows) + A.OTWB.B(1493668) + Direction + A.OTWB.B(1493675) + OrderBy.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachment>> TelecomMastAttachment(string WC, int Page, int Rows, string OrderBy)
        {
            // Same parameter types as the ALL overload above in another order; OrderBy is appended
            // verbatim and must pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.TelecomMastAttachment(await Utils.V(ErpWeb.Services.Models.TelecomMastAttachment.ALL(WC, Page, Rows) + OrderBy));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachmentType>> Create(TelecomMastAttachmentType TelecomMastAttachmentTypeData)
        {
            await BusinessLogic.ValidateBeforePost(TelecomMastAttachmentTypeData, Utils.CrudAction.Create);

            string CommaSepFieldList, CommaSepFieldValues, InterimFieldValue, InterimSepFieldValues, JSONString;
            // All five strings start from the same A.OTWB.B(1525) value.
            CommaSepFieldList = CommaSepFieldValues = InterimFieldValue = InterimSepFieldValues = JSONString = A.OTWB.B(1525);
            // Each column repeats one pattern: valNull the value into InterimFieldValue, then
            // extend InterimSepFieldValues, JSONString and CommaSepFieldList. Only the name column
            // also extends CommaSepFieldValues, which later becomes the condition.
            InterimFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.TelecomMastAttachmentTypeName);
            CommaSepFieldValues += A.OTWB.B(1694742) + InterimFieldValue;
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue;
            JSONString += A.OTWB.B(1694817);
            CommaSepFieldList += A.OTWB.B(1694880) + InterimFieldValue;
            // IsRequired and CreatedBy pass true to valNull, as numeric columns do elsewhere in
            // CRUD.
            InterimFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue; JSONString += A.OTWB.B(1511118);
            CommaSepFieldList += A.OTWB.B(1511143) + InterimFieldValue;
            InterimFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.CreatedBy.ToString(), true);
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue; JSONString += A.OTWB.B(1492285);
            CommaSepFieldList += A.OTWB.B(1492308) + InterimFieldValue;
            InterimFieldValue = Utils.valNull(Utils.ToDateString(TelecomMastAttachmentTypeData.CreatedOn));
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue; JSONString += A.OTWB.B(1492337);
            CommaSepFieldList += A.OTWB.B(1492360) + InterimFieldValue;
            // The last three columns take fixed values instead of object data: A.OTWB.B(1525)
            // twice, then A.OTWB.B(1534).
            InterimFieldValue = A.OTWB.B(1525);
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue;
            JSONString += A.OTWB.B(1492389);
            CommaSepFieldList += A.OTWB.B(1492412) + InterimFieldValue;
            InterimFieldValue = A.OTWB.B(1525);
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue;
            JSONString += A.OTWB.B(1492441);
            CommaSepFieldList += A.OTWB.B(1492464) + InterimFieldValue;
            InterimFieldValue = A.OTWB.B(1534);
            InterimSepFieldValues += A.OTWB.B(2226) + InterimFieldValue;
            JSONString += A.OTWB.B(1492493);
            CommaSepFieldList += A.OTWB.B(1492516) + InterimFieldValue;

            // Utils.I gets JSONString, InterimSepFieldValues and CommaSepFieldList trimmed by two
            // characters, then CommaSepFieldValues trimmed by five and passed through a Replace
            // between two A.OTWB.B values.
            return DTO.TelecomMastAttachmentType(await Utils.I(A.OTWB.B(1694949), JSONString.Substring(2), InterimSepFieldValues.Substring(2), CommaSepFieldList.Substring(2), CommaSepFieldValues.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        static public async System.Threading.Tasks.Task<System.Collections.Generic.List<TelecomMastAttachmentType>> Edit(TelecomMastAttachmentType TelecomMastAttachmentTypeData)
        {
            await BusinessLogic.ValidateBeforePost(TelecomMastAttachmentTypeData, Utils.CrudAction.Edit);

            string UpdatedFields, CommaSepFieldValues, OriginalRowFieldValue, EditRowFieldValue, InterimFieldValue;
            UpdatedFields = CommaSepFieldValues = OriginalRowFieldValue = EditRowFieldValue = InterimFieldValue = A.OTWB.B(1525);
            // The stored type is loaded before any comparison; each column below compares its
            // formatted literal with the stored one.
            TelecomMastAttachmentType OriginalRow = await CRUD.TelecomMastAttachmentType(TelecomMastAttachmentTypeData);

            // The condition is built from EntryID only; EntryID itself is never compared.
            InterimFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CommaSepFieldValues = CommaSepFieldValues += A.OTWB.B(1492638) + InterimFieldValue;

            // Despite the names, OriginalRowFieldValue holds the incoming value and
            // EditRowFieldValue the stored one; the incoming value is what gets written when they
            // differ.
            OriginalRowFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.TelecomMastAttachmentTypeName);
            EditRowFieldValue = Utils.valNull(OriginalRow.TelecomMastAttachmentTypeName);
            if (OriginalRowFieldValue != EditRowFieldValue) UpdatedFields += A.OTWB.B(1694880) + OriginalRowFieldValue;

            OriginalRowFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            EditRowFieldValue = Utils.valNull(OriginalRow.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OriginalRowFieldValue != EditRowFieldValue) UpdatedFields += A.OTWB.B(1511143) + OriginalRowFieldValue;

            OriginalRowFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.UpdatedBy.ToString(), true);
            EditRowFieldValue = Utils.valNull(OriginalRow.UpdatedBy.ToString(), true);
            if (OriginalRowFieldValue != EditRowFieldValue) UpdatedFields += A.OTWB.B(1492412) + OriginalRowFieldValue;

            OriginalRowFieldValue = Utils.valNull(Utils.ToDateString(TelecomMastAttachmentTypeData.UpdatedOn));
            EditRowFieldValue = Utils.valNull(Utils.ToDateString(OriginalRow.UpdatedOn));
            if (OriginalRowFieldValue != EditRowFieldValue) UpdatedFields += A.OTWB.B(1492464) + OriginalRowFieldValue;

            OriginalRowFieldValue = Utils.valNull(TelecomMastAttachmentTypeData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            EditRowFieldValue = Utils.valNull(OriginalRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (OriginalRowFieldValue != EditRowFieldValue) UpdatedFields += A.OTWB.B(1492516) + OriginalRowFieldValue;

            // If UpdatedFields still equals its start value, nothing changed and null is returned
            // without calling Utils.K.
            if (UpdatedFields == A.OTWB.B(1525)) return null;

            // Only changed columns go to Utils.K, with the condition trimmed and rewritten the
            // same way as in Create.
            return DTO.TelecomMastAttachmentType(await Utils.K(A.OTWB.B(1694949), UpdatedFields.Substring(2), CommaSepFieldValues.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        static public async System.Threading.Tasks.Task<TelecomMastAttachment> GetOriginalRow(TelecomMastAttachment TelecomMastAttachmentData)
        {
            // Loads by EntryID through the single-int overload above.
            var TelecomMastAttachment1 = await CRUD.TelecomMastAttachment(TelecomMastAttachmentData.EntryID);

            // Exactly one row must come back; a null list, zero rows or several rows throw.
            if (TelecomMastAttachment1 == null || TelecomMastAttachment1.Count != 1) throw new Exception(A.OTWB.B(1492669));

            TelecomMastAttachment TelecomMastAttachment2 = TelecomMastAttachment1[0];

            // A SysRowVersion mismatch throws before any permission lookup.
            if (TelecomMastAttachment2.SysRowVersion != TelecomMastAttachmentData.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            // Permission checks run only when UpdatedBy and the stored CreatedBy both have values
            // and differ; otherwise the stored row is returned directly.
            if (TelecomMastAttachmentData.UpdatedBy.HasValue && TelecomMastAttachment2.CreatedBy.HasValue && TelecomMastAttachment2.CreatedBy.Value != TelecomMastAttachmentData.UpdatedBy.Value)
            {
                var Config1 = await DTO.Config(A.OTWB.B(14533) + TelecomMastAttachmentData.UpdatedBy.Value.ToString() + A.OTWB.B(14705));

                // An empty Config result leads on to the creator lookup, and any Config row skips
                // to the return.
                if (Config1 == null || Config1.Count == 0)
                {
                    // The creator lookup joins two session values, CreatedBy and two 1.ToString()
                    // values between A.OTWB.B pieces.
                    var UserData1 = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + TelecomMastAttachment2.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                    // Only an active, non-deleted creator leads to the membership query; otherwise
                    // the stored row is returned.
                    if (UserData1 != null && UserData1.Count > 0 && UserData1[0].IsActive && !UserData1[0].IsDeleted)
                    {
                        // This query text places UpdatedBy and CreatedBy around A.OTWB.B pieces,
                        // and GetDTAsync is called with a single argument.
                        var Data1 = await Utils.GetDTAsync(A.OTWB.B(1492892) + TelecomMastAttachmentData.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + TelecomMastAttachment2.CreatedBy.Value.ToString() + A.OTWB.B(1492969));

                        // Throws when no row comes back or the first cell equals A.OTWB.B(1534);
                        // any other value lets the stored row through.
                        if (Data1 == null || Data1.Rows.Count == 0 || Data1.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return TelecomMastAttachment2;
        }
    }
}
