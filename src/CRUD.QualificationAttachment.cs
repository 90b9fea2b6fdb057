/*
 * Loads, lists and writes qualification attachments and qualification attachment types.
 * QualificationAttachmentRecord reloads a row by EntryID through the id overload and insists on a
 * matching SysRowVersion. When the editor differs from the stored creator, it also runs a chain of
 * role lookups. The attachment update and delete methods call it before writing. The range, paged
 * and all-rows overloads wrap Models.QualificationAttachment.ALL, appending a sort or suffix only
 * after IsFilterCondition accepts it, and every list method maps its reader with
 * DTO.QualificationAttachment. The type create and edit methods build comma-joined value, column
 * and assignment lists plus an AND-joined criteria string, and pass them to Utils.I or Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Data Portal Class [Qualification Attachments]
    /// </summary>
    public partial class CRUD
    {
        #region QualificationAttachment Record        
        /// <summary>
        /// Fetches the selected PK QualificationAttachment for Update.
        /// </summary>
        /// <param name="QualificationAttachment">QualificationAttachment</param>       
        async static System.Threading.Tasks.Task<QualificationAttachment> QualificationAttachmentRecord(QualificationAttachment QualificationAttachment)
        {
            // Any result other than exactly one row, including a null list or no rows, throws.
            List<QualificationAttachment> dobjs = await CRUD.QualificationAttachment(QualificationAttachment.EntryID);
            if (dobjs == null || dobjs.Count != 1) throw new Exception("Unable to get QualificationAttachment");
            QualificationAttachment dobj = dobjs[0];

            // An incoming SysRowVersion that differs from the stored one means the row changed
            // after the caller read it, so the edit is refused.
            if (dobj.SysRowVersion != QualificationAttachment.SysRowVersion) throw new Exception("Record may have been updated/deleted.");

            // Only an editor who differs from the stored creator reaches the role checks. For
            // example, UpdatedBy 7 on a row created by 7 returns the record at once.
            if (QualificationAttachment.UpdatedBy.HasValue && dobj.CreatedBy.HasValue && dobj.CreatedBy.Value != QualificationAttachment.UpdatedBy.Value)
            {
                // First check: whether the configured assessor role title is one of the editor's
                // role titles. Any row found ends the checks and the record is returned.
                List<Config> cDTOs = await DTO.Config("Select ConfigValue From viwConfig Where ConfigID = 'AuthorizedRoleTitleOperationalRiskAssessor' And ConfigValue In (Select UserRoleTitleName from viwUserRoles Where UserEntryID = " + QualificationAttachment.UpdatedBy.Value.ToString() + ")");
                if (cDTOs == null || cDTOs.Count == 0)
                {
                    // Second check, reached only when the editor lacks that role. It looks for a
                    // user-data row for the current session whose UserRole matches the role prefix
                    // followed by the creator's id. A missing session value is written into the
                    // text as null.
                    List<UserData> udDTOs = await DTO.UserData("UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " And UserRole Like 'OperationalRiskAssessor" + dobj.CreatedBy.Value.ToString() + "' And BranchEntryID = " + 1.ToString() + " And IsActive = " + 1.ToString());
                    // Only a row that is both active and not deleted leads on to the third check.
                    if (udDTOs != null && udDTOs.Count > 0 && udDTOs[0].IsActive && !udDTOs[0].IsDeleted)
                    {
                        // Third check: the TempVar value for the same role title, matched against
                        // the role titles of the editor or the creator.
                        System.Data.DataTable dtCook = await Utils.GetDTAsync("Select Var_Val From TempVar Where Var_ID = 'AuthorizedRoleTitleOperationalRiskAssessor' And Var_Val In (Select Role_Title from vwUserRole where User_ID In (" + QualificationAttachment.UpdatedBy.Value.ToString() + "," + dobj.CreatedBy.Value.ToString() + "))", false, "", "");
                        // An empty result, or a first cell whose text is exactly lowercase false,
                        // refuses the edit. Any other first-cell text lets it through.
                        if ((dtCook == null || dtCook.Rows.Count == 0) || dtCook.Rows[0][0].ToString() == "false")
                        {
                            throw new Exception("You are not authorized to edit this Qualification Attachment");
                        }
                        dtCook = null;
                    }
                    udDTOs = null;
                }
                cDTOs = null;
            }

            // The stored row is returned, not the incoming object, so callers compare against
            // database values.
            return dobj;
        }
        #endregion QualificationAttachment Record

        #region Query QualificationAttachment By Id        
        /// <summary>
        /// Fetches the selected PK QualificationAttachment
        /// </summary>
        /// <param name="IntId">Integer Id Column</param>        
        public static async System.Threading.Tasks.Task<List<QualificationAttachment>> QualificationAttachment(Int32 IntId)
        {
            // IntId is an int formatted with InvariantCulture, so only digits and an optional
            // minus sign enter the query text.
            SqlDataReader sqldrDTO = await Utils.V("Select * From QualificationAttachment Where EntryID = " + IntId.ToString(CultureInfo.InvariantCulture));
            return DTO.QualificationAttachment(sqldrDTO);
        }
        #endregion Query QualificationAttachment By Id

        #region Query QualificationAttachment By Type        
        /// <summary>
        /// Fetches the selected QualificationAttachment attachments for the specified type
        /// </summary>
        /// <param name="QualificationEntryID">Qualification Entry Id</param>        
        /// <param name="QualificationAttachmentTypeName">QualificationAttachment Type Name</param>        
        public static async System.Threading.Tasks.Task<List<QualificationAttachment>> QTAttachment(String QualificationEntryID, String QualificationAttachmentTypeName)
        {
            int intEntryID;
            // Each argument is either the text null in any letter case, which becomes IS NULL, or
            // a real value: the entry id must parse as an int, and the type name may be at most
            // 250 characters. A null argument throws NullReferenceException at ToLower.
            if (QualificationEntryID.ToLower() != "null" && !int.TryParse(QualificationEntryID, out intEntryID)) throw new Exception("Qualification entry id must be a number.");
            if (QualificationAttachmentTypeName.ToLower() != "null" && QualificationAttachmentTypeName.Length > 250) throw new Exception("Attachment type cannot be longer than 250 characters.");

            // Example: the arguments 12 and NULL give Where QualificationEntryID = 12 And
            // QualificationAttachmentTypeName IS NULL. The id is inserted as passed, while a type
            // name goes through Utils.SingleQuotesExceptNull.
            SqlDataReader sqldrDTO = await Utils.V("Select * From QualificationAttachment Where QualificationEntryID" + (QualificationEntryID.ToLower() == "null" ? " IS NULL" : " = " + QualificationEntryID) + " And QualificationAttachmentTypeName" + (QualificationAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(QualificationAttachmentTypeName)));
            return DTO.QualificationAttachment(sqldrDTO);
        }
        #endregion Query QualificationAttachment By Type

        #region QualificationAttachment All        
        /// <summary>
        /// Fetches the all the QualificationAttachments
        /// </summary>        
        public async static System.Threading.Tasks.Task<List<QualificationAttachment>> QualificationAttachment()
        {
            // Uses an empty criteria string together with the Utils page number and page size
            // defaults.
            SqlDataReader sqldrDTO = await Utils.V(Models.QualificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.QualificationAttachment(sqldrDTO);
        }
        #endregion Get QualificationAttachment All

        #region QualificationAttachment Range        
        /// <summary>
        /// Fetches the selected Range of QualificationAttachments
        /// </summary>
        /// <param name="CriteriaStr">Criteria String</param>
        /// <param name="index">Start Row</param>
        /// <param name="size">Required No. of Rows</param>        
        public static async System.Threading.Tasks.Task<List<QualificationAttachment>> QualificationAttachment(String CriteriaStr, int index, int size)
        {
            // index and size fill the same ALL slots that the paged overload fills with PageIndex
            // and PageSize.
            SqlDataReader sqldrDTO = await Utils.V(Models.QualificationAttachment.ALL(CriteriaStr, index, size));
            return DTO.QualificationAttachment(sqldrDTO);
        }
        #endregion QualificationAttachment Range

        #region QualificationAttachment Paged        
        /// <summary>
        /// Fetches the all the QualificationAttachments for the selected page index.
        /// </summary>
        /// <param name="CriteriaStr">Criteria String</param>
        /// <param name="SortString">Sort String</param>
        /// <param name="SortIndex">Sort Column Index</param>
        /// <param name="PageSize">Page size</param>
        /// <param name="PageIndex">Selected Page index</param>        
        public static async System.Threading.Tasks.Task<List<QualificationAttachment>> QualificationAttachment(string CriteriaStr, string SortString, int SortIndex, int PageSize, int PageIndex)
        {
            // The sort text is checked with IsFilterCondition, the same test the suffix overload
            // applies to whole filter suffixes.
            if (!IsFilterCondition(SortString)) throw new Exception("Invalid filter");
            // Example: SortString Filename with SortIndex 2 appends Order By Filename, 2. SQL
            // Server reads a bare integer in ORDER BY as a select-list position, here the second
            // column. PageIndex is passed before PageSize to match the slot order the range
            // overload uses.
            SqlDataReader sqldrDTO = await Utils.V(Models.QualificationAttachment.ALL(CriteriaStr, PageIndex, PageSize) + " Order By " + SortString + ", " + SortIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.QualificationAttachment(sqldrDTO);
        }
        #endregion QualificationAttachment Paged

        #region QualificationAttachment Range Sorted        
        /// <summary>
        /// Fetches the selected Range of QualificationAttachments followed by the given query suffix.
        /// </summary>
        /// <param name="CriteriaStr">Criteria String</param>
        /// <param name="index">Start Row</param>
        /// <param name="size">Required No. of Rows</param>        
        /// <param name="SuffixStr">Query Suffix String</param>
        public static async System.Threading.Tasks.Task<List<QualificationAttachment>> QualificationAttachment(String CriteriaStr, int index, int size, String SuffixStr)
        {
            // SuffixStr is appended with no separator, so it must begin with its own space. It is
            // used only after IsFilterCondition accepts it.
            if (!IsFilterCondition(SuffixStr)) throw new Exception("Invalid filter");
            SqlDataReader sqldrDTO = await Utils.V(Models.QualificationAttachment.ALL(CriteriaStr, index, size) + SuffixStr);
            return DTO.QualificationAttachment(sqldrDTO);
        }
        #endregion QualificationAttachment Range Sorted

        #region Create QualificationAttachmentType        
        /// <summary>
        /// Creates and Posts a new QualificationAttachmentType in DB.
        /// </summary>
        /// <param name="QualificationAttachment">QualificationAttachmentType</param>       
        public static async System.Threading.Tasks.Task<List<QualificationAttachmentType>> QualificationAttachmentTypeCreate(QualificationAttachmentType QualificationAttachment)
        {
            // Validation with the Create action comes first, so a rejection throws before any
            // string is built.
            await BusinessLogic.ValidateBeforePost(QualificationAttachment, Utils.CrudAction.Create);

            // strInsertData holds the current field's value, strInsertColumns collects those
            // values in column order, and strInsertDataTypes collects the name = value pairs.
            string strInsertData = "";
            string strInsertColumns = "";
            string strInsertDataTypes = "";
            string strIColumns = "";    //Insert Query Columns
            string strIValues = "";     //Insert Query Criteria

            //QualificationAttachmentTypeName
            strInsertData = Utils.valNull(QualificationAttachment.QualificationAttachmentTypeName);
            // Only the type name enters the criteria, so two types with the same name produce
            // identical criteria.
            strIValues = strIValues + " AND QualificationAttachmentTypeName = " + strInsertData;
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",QualificationAttachmentTypeName";
            strInsertDataTypes = strInsertDataTypes + ",QualificationAttachmentTypeName = " + strInsertData;

            //IsRequired
            strInsertData = Utils.valNull(QualificationAttachment.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",IsRequired";
            strInsertDataTypes = strInsertDataTypes + ",IsRequired = " + strInsertData;

            //CreatedBy
            strInsertData = Utils.valNull(QualificationAttachment.CreatedBy.ToString(), true);
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",CreatedBy";
            strInsertDataTypes = strInsertDataTypes + ",CreatedBy = " + strInsertData;

            //CreatedOn
            strInsertData = Utils.valNull(Utils.ToDateString(QualificationAttachment.CreatedOn));
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",CreatedOn";
            strInsertDataTypes = strInsertDataTypes + ",CreatedOn = " + strInsertData;


            //UpdatedBy
            strInsertData = "null";
            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever the object
            // holds; only the name, IsRequired, CreatedBy and CreatedOn come from the object.
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",UpdatedBy";
            strInsertDataTypes = strInsertDataTypes + ",UpdatedBy = " + strInsertData;

            //UpdatedOn
            strInsertData = "null";
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",UpdatedOn";
            strInsertDataTypes = strInsertDataTypes + ",UpdatedOn = " + strInsertData;

            //IsDeleted
            strInsertData = "0";
            strInsertColumns = strInsertColumns + "," + strInsertData;

            strIColumns = strIColumns + ",IsDeleted";
            strInsertDataTypes = strInsertDataTypes + ",IsDeleted = " + strInsertData;

            // The comma-built strings start with a comma, which Substring(1) drops. strIValues
            // starts with " AND ", five characters, which Substring(5) removes, and any Val_Null
            // token left in it becomes null.
            SqlDataReader drIns = await Utils.I("QualificationAttachmentType", strIColumns.Substring(1), strInsertColumns.Substring(1), strInsertDataTypes.Substring(1), strIValues.Substring(5).Replace("Val_Null", "null"));
            return DTO.QualificationAttachmentType(drIns);
        }
        #endregion Create QualificationAttachmentType

        #region Edit QualificationAttachmentType        
        /// <summary>
        /// Edits the selected PK QualificationAttachmentType
        /// </summary>
        /// <param name="QualificationAttachment">QualificationAttachmentType</param>       
        public static async System.Threading.Tasks.Task<List<QualificationAttachmentType>> QualificationAttachmentTypeEdit(QualificationAttachmentType QualificationAttachment)
        {
            // Validation with the Edit action runs before the stored row is fetched.
            await BusinessLogic.ValidateBeforePost(QualificationAttachment, Utils.CrudAction.Edit);

            string strUpdateData = "";
            string strUpdateCriteria = "";

            string OrigValue = "";       //the current value stored in table
            string NewValue = "";         //the new value sent to server to update in table

            //Retrieve only the specified row corresponding to PKs EntryID In Original object from the database 
            QualificationAttachmentType cobj = await CRUD.ValidateRowVersion(QualificationAttachment);

            //EntryID            
            OrigValue = Utils.valNull(QualificationAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The criteria hold only the EntryID of the incoming object. cobj, returned by
            // ValidateRowVersion, is the stored row used for every comparison below.
            strUpdateCriteria = strUpdateCriteria + " AND EntryID = " + OrigValue;

            //QualificationAttachmentTypeName
            OrigValue = Utils.valNull(QualificationAttachment.QualificationAttachmentTypeName);
            // Here OrigValue holds the incoming object's value and NewValue the stored row's. When
            // they differ, the incoming value is written.
            NewValue = Utils.valNull(cobj.QualificationAttachmentTypeName);
            if (OrigValue != NewValue) strUpdateData = strUpdateData + ",QualificationAttachmentTypeName = " + OrigValue;

            //IsRequired
            OrigValue = Utils.valNull(QualificationAttachment.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(cobj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            // Every field follows the same compare-then-append pattern. CreatedBy and CreatedOn
            // are not compared, so an edit never changes them.
            if (OrigValue != NewValue) strUpdateData = strUpdateData + ",IsRequired = " + OrigValue + "";

            //UpdatedBy            
            OrigValue = Utils.valNull(QualificationAttachment.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(cobj.UpdatedBy.ToString(), true);
            if (OrigValue != NewValue) strUpdateData = strUpdateData + ",UpdatedBy = " + OrigValue + "";

            //UpdatedOn            
            OrigValue = Utils.valNull(Utils.ToDateString(QualificationAttachment.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(cobj.UpdatedOn));
            if (OrigValue != NewValue) strUpdateData = strUpdateData + ",UpdatedOn = " + OrigValue + "";

            //IsDeleted
            OrigValue = Utils.valNull(QualificationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(cobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OrigValue != NewValue) strUpdateData = strUpdateData + ",IsDeleted = " + OrigValue + "";

            // With no differing field, Utils.K is not called and the method returns null instead
            // of a list.
            if (strUpdateData == "") return null;

            // strUpdateData loses its leading comma and the criteria lose their leading AND. The
            // reader that comes back is mapped by DTO.QualificationAttachmentType.
            SqlDataReader drUpd = await Utils.K("QualificationAttachmentType", strUpdateData.Substring(1), strUpdateCriteria.Substring(5).Replace("Val_Null", "null"));
            return DTO.QualificationAttachmentType(drUpd);
        }
        #endregion Edit QualificationAttachmentType
    }
}
