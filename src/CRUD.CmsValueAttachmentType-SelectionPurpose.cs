/*
 * Holds the attachment-type lookups, the pre-save check that attachment-type edits and deletes
 * rely on, and the create and update writers for selection purposes. GetBeforeSave reloads the
 * stored row through the EntryID overload and requires a matching SysRowVersion. When the editor
 * is not the creator, it consults the config, userData, userHierarchyTable and __sysDefaultValue
 * tables before allowing the change. The catch blocks only rethrow, so every exception reaches the
 * caller unchanged.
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
        /// Returns the default page: empty keywords, with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault passed to ALL as page and limit.
        /// </summary>
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentType() { try { var DR = await Utils.V(Models.CmsValueAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.CmsValueAttachmentType(DR); } catch { throw; } }
        /// <summary>
        /// Single-row lookup used by GetBeforeSave, which throws unless exactly one row comes back.
        /// </summary>
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentType(int EntryID) { try { var DR = await Utils.V("SELECT * FROM cmsValueAttachmentType where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)); return DTO.CmsValueAttachmentType(DR); } catch { throw; } }
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentType(string Keywords) { try { if (Keywords.ToLower() != "null" && Keywords.Length > 150) { throw new Exception("Search keywords is too long"); }; var DR = await Utils.V("EXECUTE cmsValueAttachmentType_ALL @Keywords=" + Utils.SingleQuotesExceptNull(Keywords)); return DTO.CmsValueAttachmentType(DR); } catch { throw; } }
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentType(string Keywords, int Page, int Limit) { try { var DR = await Utils.V(Models.CmsValueAttachmentType.ALL(Keywords, Page, Limit)); return DTO.CmsValueAttachmentType(DR); } catch { throw; } }
        /// <summary>
        /// The throw sits inside the conditional, so a filter IsFilterCondition refuses raises
        /// "Invalid filter" before Utils.V is called; an accepted filter is appended right after
        /// ALL's text.
        /// </summary>
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentType(string Keywords, int Page, int Limit, string Filters) { try { var DR = await Utils.V(Models.CmsValueAttachmentType.ALL(Keywords, Page, Limit) + (IsFilterCondition(Filters) ? Filters : throw new Exception("Invalid filter"))); return DTO.CmsValueAttachmentType(DR); } catch { throw; } }
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentType(string Keywords, string Filters, int SaveFilters, int Page, int Limit) { try { var DR = await Utils.V(Models.CmsValueAttachmentType.ALL(Keywords, Page, Limit) + " /*filters*/ where " + Filters + "~ ~1050=" + SaveFilters.ToString(System.Globalization.CultureInfo.InvariantCulture)); return DTO.CmsValueAttachmentType(DR); } catch { if (!IsFilterCondition(Filters)) throw new Exception("Invalid filter"); throw; } }

        /// <summary>
        /// Returns the stored attachment type for Item.EntryID once the edit is allowed. "!EntryID"
        /// is thrown unless exactly one row exists. "SysRowVersion" is thrown when the stored
        /// version differs from Item's, so a save based on an older read is refused. The ownership
        /// checks run only when Item.UpdatedBy and the stored CreatedBy both have values and
        /// differ.
        /// </summary>
        public static async Task<CmsValueAttachmentType> GetBeforeSave(CmsValueAttachmentType Item)
        {
            try
            {
                List<CmsValueAttachmentType> CmsValueAttachmentTypeBeforeSave;
                CmsValueAttachmentType CmsValueAttachmentTypeBeforeSave1;

                if ((CmsValueAttachmentTypeBeforeSave = await CmsValueAttachmentType(Item.EntryID)) == null || CmsValueAttachmentTypeBeforeSave.Count != 1) throw new Exception("!EntryID");
                CmsValueAttachmentTypeBeforeSave1 = CmsValueAttachmentTypeBeforeSave[0];
                if (CmsValueAttachmentTypeBeforeSave1.SysRowVersion != Item.SysRowVersion) throw new Exception("SysRowVersion");

                if (Item.UpdatedBy.HasValue && CmsValueAttachmentTypeBeforeSave1.CreatedBy.HasValue && CmsValueAttachmentTypeBeforeSave1.CreatedBy.Value != Item.UpdatedBy.Value)
                {
                    List<Config> Config;

                    // Any non-deleted config row for the updating user lets the edit through at
                    // once; the selected column's value is not examined here.
                    if ((Config = await DTO.Config("SELECT canChangeOtherPeopleEnteredData FROM config WHERE UserEntryID=" + Item.UpdatedBy.Value.ToString() + " AND IsDeleted=0")) != null && Config.Count > 0)
                    {
                        return CmsValueAttachmentTypeBeforeSave1;
                    }
                    else
                    {
                        List<UserData> UserData;

                        // Looks up the session's user, requiring it to be active, not deleted and
                        // reachable through userHierarchyTable from the row's creator or from the
                        // other branch the query names. When no qualifying row is found, nothing
                        // is thrown and the stored row is returned.
                        if ((UserData = await DTO.UserData("SELECT Active, IsDeleted FROM userData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND PasswordHash=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND Active=1 AND IsDeleted=0 AND (UserEntryID IN (SELECT UserEntryID FROM userHierarchyTable WHERE ParentFK IN (SELECT EntryID FROM userData WHERE UserEntryID=" + CmsValueAttachmentTypeBeforeSave1.CreatedBy.Value.ToString() + " AND IsDeleted=0)) OR EntryID IN (SELECT UserEntryID FROM userHierarchyTable WHERE ParentFK IN (SELECT UserEntryID FROM userData WHERE UserEntryID=" + 1.ToString() + " AND IsDeleted=0)))")) != null && UserData.Count > 0 && UserData[0].IsActive == true && UserData[0].IsDeleted == false)
                        {
                            System.Data.DataTable DT;

                            // Reads the updater's own canChangeOtherPeopleEnteredData value, or
                            // the UserEntryID 0 row when the updater has none. A missing table, no
                            // rows or a first cell of "0" refuses the edit.
                            if ((DT = await Utils.GetDTAsync("IF EXISTS (SELECT FieldValue FROM __sysDefaultValue WHERE UserEntryID=" + Item.UpdatedBy.Value.ToString() + " AND FieldName='canChangeOtherPeopleEnteredData') SELECT FieldValue FROM __sysDefaultValue WHERE UserEntryID=" + Item.UpdatedBy.Value.ToString() + " AND FieldName='canChangeOtherPeopleEnteredData' ELSE SELECT FieldValue FROM __sysDefaultValue WHERE UserEntryID=0 AND FieldName='canChangeOtherPeopleEnteredData'", false, "", "")) == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("You are not allowed to change data entered by other users");
                            }
                        }
                    }
                }
                return CmsValueAttachmentTypeBeforeSave1;
            }
            catch { throw; }
        }

        /// <summary>
        /// Follows the attachment-type create under short names: S is the formatted current value,
        /// P the column list, V the values, T the column=value pairs and F the AND criteria, which
        /// hold only SelectionPurposeName and ParentFK. UpdatedBy and UpdatedOn start as NULL and
        /// IsDeleted as 0 whatever Item holds.
        /// </summary>
        public static async Task<List<SelectionPurpose>> CreateSelectionPurpose(SelectionPurpose Item)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Create);
                string F, P, S, V, T;
                F = P = S = V = T = "";

                {
                    S = Utils.valNull(Item.SelectionPurposeName); F = F + " AND SelectionPurposeName=" + S; V = V + ", " + S; P = P + ", SelectionPurposeName"; T = T + ", SelectionPurposeName=" + S;
                    S = Utils.valNull(Item.ParentFK.ToString(), true); F = F + " AND ParentFK=" + S; V = V + ", " + S; P = P + ", ParentFK"; T = T + ", ParentFK=" + S;
                    S = Utils.valNull(Item.CreatedBy.ToString(), true); V = V + ", " + S; P = P + ", CreatedBy"; T = T + ", CreatedBy=" + S;
                    S = Utils.valNull(Utils.ToDateString(Item.CreatedOn)); V = V + ", " + S; P = P + ", CreatedOn"; T = T + ", CreatedOn=" + S;
                    S = "NULL"; V = V + ", " + S; P = P + ", UpdatedBy"; T = T + ", UpdatedBy=" + S;
                    S = "NULL"; V = V + ", " + S; P = P + ", UpdatedOn"; T = T + ", UpdatedOn=" + S;
                    S = "0"; V = V + ", " + S; P = P + ", IsDeleted"; T = T + ", IsDeleted=" + S;

                    // Each accumulator starts with its separator, so Substring(2) removes the
                    // first ", " and Substring(5) the first " AND ". The arguments go in the same
                    // order as in the attachment-type create.
                    var DR = await Utils.I("selectionPurpose", P.Substring(2), V.Substring(2), T.Substring(2), F.Substring(5).Replace("EntryID", "SelectionPurposeID"));
                    return DTO.SelectionPurpose(DR);
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Writes only changed columns. The stored row comes from SelectionPurpose_Security after
        /// validation, and each column's new and stored values are formatted alike and compared;
        /// only mismatches join F. With no change, null is returned and Utils.K is not called.
        /// </summary>
        public static async Task<List<SelectionPurpose>> UpdateSelectionPurpose(SelectionPurpose Item)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Edit);
                string F, P;
                F = P = "";

                var ASelectionPurpose = (await SelectionPurpose_Security(Item));
                P = P + " AND EntryID=" + Utils.valNull(Item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

                if (Utils.valNull(Item.SelectionPurposeName) != Utils.valNull(ASelectionPurpose.SelectionPurposeName)) F = F + ", SelectionPurposeName=" + Utils.valNull(Item.SelectionPurposeName);
                if (Utils.valNull(Item.ParentFK.ToString(), true) != Utils.valNull(ASelectionPurpose.ParentFK.ToString(), true)) F = F + ", ParentFK=" + Utils.valNull(Item.ParentFK.ToString(), true);
                if (Utils.valNull(Item.UpdatedBy.ToString(), true) != Utils.valNull(ASelectionPurpose.UpdatedBy.ToString(), true)) F = F + ", UpdatedBy=" + Utils.valNull(Item.UpdatedBy.ToString(), true);
                if (Utils.valNull(Utils.ToDateString(Item.UpdatedOn)) != Utils.valNull(Utils.ToDateString(ASelectionPurpose.UpdatedOn))) F = F + ", UpdatedOn=" + Utils.valNull(Utils.ToDateString(Item.UpdatedOn));
                if (Utils.valNull(Item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true) != Utils.valNull(ASelectionPurpose.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) F = F + ", IsDeleted=" + Utils.valNull(Item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (F == "") return null;

                // P is " AND EntryID=" plus the formatted ID v, so Substring(5) gives EntryID=v
                // and the Replace turns it into SelectionPurposeID=v.
                var DR = await Utils.K("selectionPurpose", F.Substring(2), P.Substring(5).Replace("EntryID", "SelectionPurposeID"));
                return DTO.SelectionPurpose(DR);
            }
            catch { throw; }
        }
    }
}
