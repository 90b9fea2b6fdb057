/*
 * Loads contract attachments by id, by a stored-procedure search or through ContractAttachment.ALL
 * paging, and inserts contract attachment types. Post is the shared guard for attachment writes:
 * it reloads the row by EntryID, demands exactly one match, compares SysRowVersion, and when the
 * updater is not the creator it queries Config, UserData and a database function before allowing
 * the change. Every reader is handed to a DTO method for conversion. PUTContractAttachmentType
 * builds column, value, assignment and condition lists in step and hands them to Utils.I.
 */
#region using
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
#endregion


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async public static Task<ContractAttachment> Post(ContractAttachment C)
        {
            // Zero rows and several rows both count as not found, so a duplicated EntryID also
            // throws.
            List<ContractAttachment> R = await CRUD.ContractAttachment(C.EntryID);
            if ((R == null) || (R.Count != 1))
            {
                throw new Exception("No ContractAttachment Found for this user");
            }
            ContractAttachment E = R[0];
            // The caller must send back the SysRowVersion it read; any change to the row since
            // then makes the versions differ and the write is refused.
            if (E.SysRowVersion != C.SysRowVersion)
                throw new Exception("Update failed, this record has been updated by another user");

            // The extra checks run only when UpdatedBy and CreatedBy both have values and differ;
            // a creator editing their own row, or a missing id on either side, goes straight to
            // returning E.
            if ((C.UpdatedBy.HasValue) && (E.CreatedBy.HasValue) && (E.CreatedBy.Value != C.UpdatedBy.Value))
            {
                //Organization administrator can update the record

                List<Config> rConfig = await DTO.Config("Select ConfigName,ConfigValue from Config where ConfigName in ('SuperUser'," + C.UpdatedBy.Value.ToString() + ")");
                // Any Config row lets the update through with no further checks; only a null or
                // empty result leads on to the session and org lookup.
                if (rConfig == null || rConfig.Count == 0)
                {
                    List<UserData> rUser = await DTO.UserData(" where entryid = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + " and SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and entryid in (select OrgAdmin from org where entryid = (select CompanyEntryID from [user] where entryid = " + E.CreatedBy.Value.ToString() + "))" + " AND IsActive = " + 1.ToString() + "  AND IsDeleted = " + 0.ToString());
                    // When no active, undeleted session user is found as OrgAdmin of the creator's
                    // company, no exception is raised and E is returned; only a matching admin is
                    // then tested with dbo.FN.
                    if ((rUser != null) && (rUser.Count > 0) && (rUser[0].IsActive && (!rUser[0].IsDeleted)))
                    {
                        DataTable rDataTable = await Utils.GetDTAsync("Select dbo.FN(" + C.UpdatedBy.Value.ToString() + ", " + E.CreatedBy.Value.ToString() + ")", false, "", "");
                        // A null table, no rows, or a first cell whose text is "0" all mean
                        // refusal; any other value allows the update.
                        if ((rDataTable == null) || (rDataTable.Rows.Count == 0) || (rDataTable.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("Invalid Security Access");
                        }

                    }
                }
            }

            return E;
        }

        public static async Task<List<ContractAttachment>> ContractAttachment(int Id)
        {
            // Id is written with the invariant culture; Post relies on this returning exactly one
            // row for an existing entryid.
            return DTO.ContractAttachment(await Utils.V("Select * from ContractAttachment where ContractAttachment.entryid = " +
                Id.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ContractAttachment>> ContractAttachment(string pEntryID, string pSearch)
        {
            int EntryID;
            // The literal "null" in any case skips its check and is passed on into the procedure
            // call as is; other entry ids must parse as int, and search text may be at most 250
            // characters.
            if (pEntryID.ToLower() != "null" && !int.TryParse(pEntryID, out EntryID))
            {
                throw new Exception("Invalid EntryID");
            }
            if (pSearch.ToLower() != "null" && pSearch.Length > 250)
            {
                throw new Exception("Search text is too long");
            }
            // pEntryID is appended raw as the first procedure argument, and pSearch goes through
            // SingleQuotesExceptNull as the second.
            return DTO.ContractAttachment(await Utils.V("Exec ContractAttachmentSearch " + pEntryID + ", " + Utils.SingleQuotesExceptNull(pSearch)));
        }
        public static async Task<List<ContractAttachment>> ContractAttachment(string StrCondition, int pPageNo, int pPageSize)
        {
            return DTO.ContractAttachment(await Utils.V(Models.ContractAttachment.ALL(StrCondition, pPageNo, pPageSize)));
        }
        public static async Task<List<ContractAttachment>> ContractAttachment(string StrCondition, string pFilter, int pFilterID, int pPageNo, int pPageSize)
        {
            // pFilter has each single quote doubled and is wrapped in quotes, with null treated as
            // empty; for pFilter O'Neil and pFilterID 5 the appended text is ", 'O''Neil', 5".
            return DTO.ContractAttachment(await Utils.V(Models.ContractAttachment.ALL(StrCondition, pPageNo, pPageSize) +
                ", '" + (pFilter ?? "").Replace("'", "''") + "', " + pFilterID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ContractAttachment>> ContractAttachment(string StrCondition, int pPageNo, int pPageSize, string pSuffix)
        {
            // pSuffix is appended raw after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(pSuffix)) throw new Exception("Invalid filter");
            return DTO.ContractAttachment(await Utils.V(Models.ContractAttachment.ALL(StrCondition, pPageNo, pPageSize) + pSuffix));
        }
        public static async Task<List<ContractAttachment>> ContractAttachment()
        {
            return DTO.ContractAttachment(await Utils.V(ErpWeb.Services.Models.ContractAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        async public static Task<List<ContractAttachmentType>> PUTContractAttachmentType(ContractAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string strQ = "";
            string StrCols = "";
            string StrVals = "";
            string StrColVals = "";
            string StrVal = "";

            #region Insert Columns

            #region ContractAttachmentTypeName
            // Only the type name feeds strQ, the condition passed along with the insert; the other
            // fields go into the three lists alone.
            StrVal = Utils.valNull(C.ContractAttachmentTypeName);
            strQ = strQ + " and ContractAttachmentTypeName = " + StrVal;
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", ContractAttachmentTypeName";
            StrColVals = StrColVals + ", ContractAttachmentTypeName = " + StrVal;
            #endregion

            #region IsRequired
            StrVal = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", IsRequired";
            StrColVals = StrColVals + ", IsRequired = " + StrVal;
            #endregion

            #region CreatedBy
            StrVal = Utils.valNull(C.CreatedBy.ToString(), true);
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", CreatedBy";
            StrColVals = StrColVals + ", CreatedBy = " + StrVal;
            #endregion

            #region CreatedOn
            StrVal = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", CreatedOn";
            StrColVals = StrColVals + ", CreatedOn = " + StrVal;
            #endregion

            #region UpdatedBy
            // UpdatedBy, UpdatedOn and IsDeleted are fixed at null, null and 0 on creation,
            // whatever C holds.
            StrVal = "null";
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", UpdatedBy";
            StrColVals = StrColVals + ", UpdatedBy = " + StrVal;
            #endregion

            #region UpdatedOn
            StrVal = "null";
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", UpdatedOn";
            StrColVals = StrColVals + ", UpdatedOn = " + StrVal;
            #endregion

            #region IsDeleted
            StrVal = "0";
            StrVals = StrVals + ", " + StrVal;
            StrCols += ", IsDeleted";
            StrColVals = StrColVals + ", IsDeleted = " + StrVal;
            #endregion
            #endregion

            // Substring(2) drops each list's leading ", " and Substring(5) drops strQ's leading "
            // and "; Replace turns " = null" into " is null" because SQL equality with NULL never
            // matches, so a name that valNull renders as null gives ContractAttachmentTypeName is
            // null.
            SqlDataReader R = await Utils.I(ErpWeb.Services.Models.ContractAttachmentType.TableName,
                StrCols.Substring(2), StrVals.Substring(2), StrColVals.Substring(2),
                strQ.Substring(5).Replace(" = null", " is null"));
            return DTO.ContractAttachmentType(R);
        }
    }

}
