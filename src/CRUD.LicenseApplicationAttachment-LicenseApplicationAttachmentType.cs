/*
 * Holds the LicenseApplicationAttachment read helpers, together with the create and edit paths for
 * LicenseApplicationAttachmentType. GetOriginalForEdit reloads an attachment by EntryID, requires
 * a single match and an unchanged SysRowVersion, and applies a cross-user edit rule built from a
 * Config lookup, a session user lookup and a hierarchy query. The readers differ only in the
 * command text they pass to Utils.V, and each result is mapped by
 * DTO.LicenseApplicationAttachment. Create sends every column with fixed audit values. Edit gets
 * the stored type through VerifyExisting, sends only changed columns, and returns null when none
 * changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Threading.Tasks;
using System.Transactions;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    
  
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored attachment so an edit can be checked against it. The incoming
        /// SysRowVersion must equal the stored one, so callers must pass back the value they
        /// originally read.
        /// </summary>
        internal async static Task<LicenseApplicationAttachment> GetOriginalForEdit(LicenseApplicationAttachment LicenseApplicationAttachment)
        {
            List<LicenseApplicationAttachment> LicenseApplicationAttachments;
            LicenseApplicationAttachments = await CRUD.LicenseApplicationAttachment(LicenseApplicationAttachment.EntryID);
            // A null list, an empty list and a list of several rows all throw, so EntryID must
            // match exactly one attachment.
            if (LicenseApplicationAttachments == null || LicenseApplicationAttachments.Count != 1)
            {
                throw new Exception("LicenseApplicationAttachment.No Files or Multiple Files.Invalid Method(1492669)");
            }

            LicenseApplicationAttachment LicenseApplicationAttachmentOld = LicenseApplicationAttachments[0];

            if (LicenseApplicationAttachmentOld.SysRowVersion != LicenseApplicationAttachment.SysRowVersion)
            {
                throw new Exception("The record is locked by another user.Please try again after sometime.(1492740)");
            }

            // The rule applies only when both ids are present and differ. Editing one's own
            // record, or a record with no CreatedBy, goes straight to the return.
            if(LicenseApplicationAttachment.UpdatedBy.HasValue && LicenseApplicationAttachmentOld.CreatedBy.HasValue && LicenseApplicationAttachmentOld.CreatedBy.Value != LicenseApplicationAttachment.UpdatedBy.Value )
            {
                // Looks up an active Config value whose KeyName is the editor's id followed by
                // IsAllowedToUpdateOthersRecord. Any match skips the user and hierarchy checks and
                // approves the edit.
                List<Config> Configs = await DTO.Config($"select Value from Config where IsActive=1 and KeyName='{LicenseApplicationAttachment.UpdatedBy.Value}IsAllowedToUpdateOthersRecord'");
                if(Configs == null || Configs.Count == 0)
                {
                    // Reads the current session's UserData row, keyed by the session's user and
                    // session ids, together with an isAuthorized value from fnIsUseCaseAllowed for
                    // use case '2001'.
                    List<UserData> users = await DTO.UserData("Select *,([dbo].[fnIsUseCaseAllowed]('2001',RoleEntryID)) isAuthorized from UserData" + 
                                                               $" where LoginEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} and SessionEntryID={Utils.GetSessionValue(Sessions.SessionID)}" + 
                                                               global::A.OTWB.B(393186) + LicenseApplicationAttachmentOld.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    // The hierarchy check runs only when a first user row exists, is active and is
                    // not deleted. An empty or inactive result lets the stored row be returned
                    // without it.
                    if(users != null && users.Count>0 && users[0].IsActive==true && users[0].IsDeleted==false)
                    {
                        
                        // IndividualHierachy receives the editor id first and the creator id
                        // second. No row, or a first cell reading "False", rejects the edit.
                        DataTable dt = await Utils.GetDTAsync($"Select dbo.IndividualHierachy({LicenseApplicationAttachment.UpdatedBy.Value},{LicenseApplicationAttachmentOld.CreatedBy.Value}) ");
                        if(dt == null || dt.Rows.Count==0 || dt.Rows[0][0].ToString()== "False")
                        {
                            throw new Exception("LicenseApplication.UpdatedBy is an invalid entry.(1492988)");
                        }
                    }
                }
            }

            return LicenseApplicationAttachmentOld;
        }
        /// <summary>
        /// Uses ALL with empty search text and the default page number and size.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment()
        {
            string CommandString = ErpWeb.Services.Models.LicenseApplicationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            return DTO.LicenseApplicationAttachment(await Utils.V(CommandString));
        }
        /// <summary>
        /// GetOriginalForEdit relies on this reader to return the single attachment for an EntryID.
        /// The ID is formatted invariantly and appended to a fixed command prefix.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(int ID)
        {
            string CommandString =
            global::A.OTWB.B(2730645) + ID.ToString(CultureInfo.InvariantCulture);
            return DTO.LicenseApplicationAttachment(await Utils.V(CommandString));
        }
        /// <summary>
        /// Calls LicenseApplicationAttachmentRead with an EntryID and a file name; either argument
        /// may be the literal "null" (in any case) to bypass its check. For example, EntryID "42"
        /// with a short name passes, while EntryID "abc" throws.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(string EntryID = "0", string LicenseApplicationAttachmentFileName = "", int pageNumber = 1, int rowsPerPage = 25)
        {
            int entryID;
            // Anything other than "null" must parse as an int, which keeps the unquoted EntryID
            // numeric in the command text.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out entryID)) throw new Exception("EntryID should be a valid integer value (1598904)");
            // Names longer than 250 characters are rejected, so a name of exactly 250 characters
            // is still allowed.
            if (LicenseApplicationAttachmentFileName.ToLower() != "null" && LicenseApplicationAttachmentFileName.Length > 250) throw new Exception("Name must be less than 250 chars.(1510688)");
            string CommandString =
            "[LicenseApplicationAttachmentRead] " + EntryID + "," + Utils.SingleQuotesExceptNull(LicenseApplicationAttachmentFileName);
            return DTO.LicenseApplicationAttachment(await Utils.V(CommandString));
        }
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(string CommandString, int pageNumber, int rowsPerPage)
        {
            return DTO.LicenseApplicationAttachment(await Utils.V(ErpWeb.Services.Models.LicenseApplicationAttachment.ALL(CommandString, pageNumber, rowsPerPage)));
        }
        /// <summary>
        /// ColumnName is placed directly into the command, so IsColumnName must accept it first;
        /// ColumnValue is an int formatted invariantly.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(string CommandString, string ColumnName, int ColumnValue, int pageNumber, int rowsPerPage)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            string Command = ErpWeb.Services.Models.LicenseApplicationAttachment.ALL(CommandString, pageNumber, rowsPerPage) +
            global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + ColumnValue.ToString(CultureInfo.InvariantCulture);
            return DTO.LicenseApplicationAttachment(await Utils.V(Command));
        }
        /// <summary>
        /// The orderby text is appended as given after the text ALL builds for the page.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(string CommandString, int page, int items, string orderby)
        {
            string Command = ErpWeb.Services.Models.LicenseApplicationAttachment.ALL(CommandString, page, items) +
            orderby; return DTO.LicenseApplicationAttachment(await Utils.V(Command));
        }
                /// <summary>
                /// Builds column names, values and update pairs for every column, plus a where
                /// clause from the type name only. These go to Utils.I with the create procedure,
                /// and the reader it returns is mapped by DTO.LicenseApplicationAttachmentType.
                /// </summary>
                public async static Task<List<LicenseApplicationAttachmentType>> Create(LicenseApplicationAttachmentType LicenseApplicationAttachmentType)
        {
            string ColumnNames = "";

            string WhereClause = "";

            string IndividualColumnValue = "";

            string ColumnValue = "";

            string UpdateValues = "";

            
            await BusinessLogic.ValidateBeforePost(LicenseApplicationAttachmentType, Utils.CrudAction.Create);
            IndividualColumnValue = "";
            // Only the type name feeds WhereClause, so the name is the sole condition passed along
            // with the insert lists.
            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.LicenseApplicationAttachmentTypeName);
            WhereClause = WhereClause + global::A.OTWB.B(2730959) + IndividualColumnValue;
            ColumnNames = ColumnNames + ",LicenseApplicationAttachmentTypeName";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "LicenseApplicationAttachmentTypeName = " + IndividualColumnValue;

            // IsRequired is a bool, so invariant ToString gives "True" or "False" before valNull.
            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames = ColumnNames + ",IsRequired";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "IsRequired = " + IndividualColumnValue;

            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.CreatedBy.ToString(), true);
            ColumnNames = ColumnNames + "," + "CreatedBy";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "CreatedBy = " + IndividualColumnValue;

            IndividualColumnValue = Utils.valNull(Utils.ToDateString(LicenseApplicationAttachmentType.CreatedOn));
            ColumnNames = ColumnNames + "," + "CreatedOn";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "CreatedOn = " + IndividualColumnValue;

                        // UpdatedBy, UpdatedOn and IsDeleted ignore the model: a new type always
                        // starts with null update audit fields and IsDeleted False.
                        IndividualColumnValue = "null";
            ColumnNames = ColumnNames + "," + "UpdatedBy";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "UpdatedBy = " + IndividualColumnValue;

                                    IndividualColumnValue = "null";
            ColumnNames = ColumnNames + "," + "UpdatedOn";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "UpdatedOn = " + IndividualColumnValue;

            IndividualColumnValue = "False";
            ColumnNames = ColumnNames + "," + "IsDeleted";
            ColumnValue = ColumnValue + "," + IndividualColumnValue;
            UpdateValues = UpdateValues + "," + "IsDeleted = " + IndividualColumnValue;



            // Substring(1) drops the leading comma from each list. The where clause loses its
            // first five characters, and any EntryID in it is qualified with the bracketed table
            // name.
            SqlDataReader sqlDataReader = await Utils.I( "[LicenseApplicationAttachmentTypeCreate]",ColumnNames.Substring(1),ColumnValue.Substring(1),UpdateValues.Substring(1),WhereClause.Substring(5).Replace("EntryID", "[LicenseApplicationAttachmentType].EntryID"));


            return DTO.LicenseApplicationAttachmentType(sqlDataReader);

            
        }

        /// <summary>
        /// VerifyExisting reloads and checks the stored type. Each editable column is then
        /// formatted the same way for the new and the stored value, and appended only when the two
        /// texts differ. EntryID forms the key condition, and CreatedBy and CreatedOn are never
        /// sent.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachmentType>> Edit(LicenseApplicationAttachmentType LicenseApplicationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(LicenseApplicationAttachmentType, Utils.CrudAction.Edit);
            string ColumnNames = "";
            string IndividualColumnValue = "";
            string ColumnValue = "";

            IndividualColumnValue = "";
            // VerifyExisting throws on a missing row, a version mismatch or a refused cross-user
            // edit, before anything is compared.
            LicenseApplicationAttachmentType LicenseApplicationAttachmentTypeOld = await CRUD.VerifyExisting(LicenseApplicationAttachmentType) ;
            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Substring(4) later removes the "AND " prefix, leaving "EntryID = " plus the value.
            // The Replace then qualifies that EntryID with [LicenseApplicationAttachmentType].
            ColumnValue = ColumnValue + "AND EntryID = " + IndividualColumnValue;

            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.LicenseApplicationAttachmentTypeName);
            string _LicenseApplicationAttachmentTypeName = IndividualColumnValue.ToString();
            string __LicenseApplicationAttachmentTypeName = Utils.valNull(LicenseApplicationAttachmentTypeOld.LicenseApplicationAttachmentTypeName);
            // Both sides go through valNull, so an unchanged name yields equal text and adds
            // nothing.
            if (_LicenseApplicationAttachmentTypeName != __LicenseApplicationAttachmentTypeName)
                ColumnNames = ColumnNames + "," + "LicenseApplicationAttachmentTypeName = " + IndividualColumnValue;
            
            
            
            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            string _IsRequired = IndividualColumnValue.ToString();
            string __IsRequired = Utils.valNull(LicenseApplicationAttachmentTypeOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (_IsRequired != __IsRequired)
                ColumnNames = ColumnNames + "," + "IsRequired = " + IndividualColumnValue;
            
            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.UpdatedBy.ToString(), true);
            string _UpdatedBy = IndividualColumnValue.ToString();
            string __UpdatedBy = Utils.valNull(LicenseApplicationAttachmentTypeOld.UpdatedBy.ToString(), true);
            if (_UpdatedBy != __UpdatedBy)
                ColumnNames = ColumnNames + "," + "UpdatedBy = " + IndividualColumnValue;
            
            IndividualColumnValue = Utils.valNull(Utils.ToDateString(LicenseApplicationAttachmentType.UpdatedOn));
            string _UpdatedOn = IndividualColumnValue.ToString();
            string __UpdatedOn = Utils.valNull(Utils.ToDateString(LicenseApplicationAttachmentTypeOld.UpdatedOn));
            if (_UpdatedOn != __UpdatedOn)
                ColumnNames = ColumnNames + "," + "UpdatedOn = " + IndividualColumnValue;
            
            IndividualColumnValue = Utils.valNull(LicenseApplicationAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string _IsDeleted = IndividualColumnValue.ToString();
            string __IsDeleted = Utils.valNull(LicenseApplicationAttachmentTypeOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_IsDeleted != __IsDeleted)
                ColumnNames = ColumnNames + "," + "IsDeleted = " + IndividualColumnValue;
            
            

            // Returns null rather than an empty list when nothing changed, and no update is sent.
            if (ColumnNames == "" )
            {
                return null;
            }

            SqlDataReader sqlDataReader = await Utils.K( "[LicenseApplicationAttachmentType]", ColumnNames.Substring(1), ColumnValue.Substring(4).Replace("EntryID", "[LicenseApplicationAttachmentType].EntryID"));
            return DTO.LicenseApplicationAttachmentType(sqlDataReader);

          
        }        
        
                


    }
}
