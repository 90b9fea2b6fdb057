/*
 * Reads, inserts, updates and deletes attachment-type and attachment rows by building SQL text and
 * handing it to the Utils helpers V, K, M and I, then mapping the returned reader through the
 * matching DTO method. Update and Delete both call CheckBeforeUpdate first, which loads the stored
 * row and enforces the row-version and permission checks before any statement is built. Update
 * then compares each incoming field with the stored one and writes only the columns that differ.
 * Insert builds column, value, assignment and match lists in step and leaves the insert-or-match
 * decision to I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<GoodsReceivedNotesAttachmentType>> Update(GoodsReceivedNotesAttachmentType i)
        {

            String Column = "", SetStatement = "", oldValue = "", NewValue = "";

            // Validation runs before the stored row is read, so an exception here stops the edit
            // before any database access.
            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Edit);

            // CheckBeforeUpdate throws unless exactly one row has this EntryID and its
            // SysRowVersion equals the incoming one; the row it returns is the baseline that every
            // field below is compared against.
            var obj = await CheckBeforeUpdate(i);
            GoodsReceivedNotesAttachmentType newobj = obj;
            obj = null;



            // EntryID only forms the key clause and is never placed in the SET list; the leading "
            // and " is five characters, which Column.Substring(5) removes later.
            oldValue = MyCode.Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Column = Column + "  and EntryID=" + oldValue;
            oldValue = MyCode.Utils.valNull(i.GoodsReceivedNotesAttachmentTypeName);
            NewValue = MyCode.Utils.valNull(newobj.GoodsReceivedNotesAttachmentTypeName);
            // Both sides pass through the same valNull formatting, so the comparison is on the
            // exact text that would go into SQL. Each fragment starts with " ," so that
            // Substring(2) can drop the first separator: two changes give " ,A=x ,B=y", which
            // becomes "A=x ,B=y".
            if (oldValue != NewValue) SetStatement = SetStatement + " ,GoodsReceivedNotesAttachmentTypeName=" + oldValue;
    
            
            oldValue = MyCode.Utils.valNull(i.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            NewValue = MyCode.Utils.valNull(newobj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != NewValue) SetStatement = SetStatement + " ,IsRequired=" + oldValue;



            // The audit columns follow the same rule, so if the caller leaves UpdatedBy or
            // UpdatedOn equal to the stored values, they are not written.
            oldValue = MyCode.Utils.valNull(i.UpdatedBy.ToString(), true);
            NewValue = MyCode.Utils.valNull(newobj.UpdatedBy.ToString(), true);
            if (oldValue != NewValue) SetStatement = SetStatement + " ,UpdatedBy=" + oldValue;

            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i.UpdatedOn));
            NewValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newobj.UpdatedOn));
            if (oldValue != NewValue) SetStatement = SetStatement + " ,UpdatedOn=" + oldValue;



            oldValue = MyCode.Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = MyCode.Utils.valNull(newobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldValue != NewValue) SetStatement = SetStatement + " ,IsDeleted=" + oldValue;


            // When no column differs, no statement is sent and the caller receives null rather
            // than an empty list. With EntryID 7 the key becomes "EntryID=7" after Substring(5)
            // and the Replace.
            if (SetStatement == "") return null;
            else
                return
              DTO.GoodsReceivedNotesAttachmentType(await MyCode.Utils.K(@"GoodsReceivedNotesAttachmentType", SetStatement.Substring(2), Column.Substring(5).Replace("and", "")));
        }

        /// <summary>
        /// Returns the integer produced by Utils.M for a delete keyed on EntryID.
        /// </summary>
        public static async Task<int> Delete(GoodsReceivedNotesAttachmentType i)    //EntryID
        {
            String whrClase = "", EntryValue = "";

            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Delete);

            // The check throws on a missing row, a stale SysRowVersion or a failed permission
            // lookup, so none of those cases reaches the delete.
            var obj = await CheckBeforeUpdate(i);
            GoodsReceivedNotesAttachmentType olditem = obj;
            obj = null;

            EntryValue = i.EntryID.ToString(CultureInfo.InvariantCulture);
            // The fallback to the literal text "null" applies only when EntryID formats as an
            // empty string.
            if (String.IsNullOrEmpty(EntryValue)) EntryValue = "null";

            whrClase = whrClase + "  and EntryID=" + EntryValue;

            return await MyCode.Utils.M(@"GoodsReceivedNotesAttachmentType", whrClase.Substring(5).Replace("and", ""));

        }


        /// <summary>
        /// EntryID is formatted with the invariant culture, so plain digits are appended to the
        /// WHERE clause.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GetGoodsReceivedNotesAttachment(int EntryID)
        {
             return
                DTO.GoodsReceivedNotesAttachment
               (await MyCode.Utils.V(@"
SELECT EntryID, GoodsReceivedNotesAttachmentName, GradeID,ModuleName FROM GoodsReceivedNotesAttachment WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        }
        /// <summary>
        /// If either argument is the text "null", in any letter case, that column is filtered with
        /// IS NULL. Otherwise GradeId must parse as an int and ModuleName is limited to 250
        /// characters. For example, ("null", "Stores") produces "WHERE GradeID IS NULL and
        /// ModuleName=" followed by the value from SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GetGoodsReceivedNotesAttachments(String GradeId, String ModuleName)   //(strGradeID, ModuleName)
        {
            if (GradeId.ToLower() != "null" && !int.TryParse(GradeId, out int i) )
            {
                throw new Exception(@"invalid GradeID");
            }
            if (ModuleName.ToLower() != "null" &&  ModuleName.Length > 250)
            {
                throw new Exception(@"Module Name too lengthy, maximum 250 characters allowed");
            }

            return  DTO.GoodsReceivedNotesAttachment
            (
       await MyCode.Utils.V(@"
SELECT EntryID, GoodsReceivedNotesAttachmentName, GradeID,ModuleName FROM GoodsReceivedNotesAttachment 
WHERE GradeID" + (GradeId.ToLower() == "null" ? " IS NULL" : "=" + GradeId) + " and ModuleName" + (ModuleName.ToLower() == "null" ? " IS NULL" : "=" + MyCode.Utils.SingleQuotesExceptNull(ModuleName))));
        }
        /// <summary>
        /// Shared guard for the overloads below. Unlike the check at the start of the two-string
        /// overload, it also accepts a C# null.
        /// </summary>
        private static void CheckGoodsReceivedNotesAttachmentGradeId(String gradeId)
        {
            if (gradeId != null && gradeId.ToLower() != "null" && !int.TryParse(gradeId, out int g))
            {
                throw new Exception(@"invalid GradeID");
            }
        }
        /// <summary>
        /// The whole query text comes from GoodsReceivedNotesAttachment.ALL; this method only
        /// checks the grade first.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GetGoodsReceivedNotesAttachments(String GradeId, int EntryID, int userid)   //(strGradeID, EntryID, UserId)
        {
            CheckGoodsReceivedNotesAttachmentGradeId(GradeId);
            return     DTO.GoodsReceivedNotesAttachment
                           (await MyCode.Utils.V(Models.GoodsReceivedNotesAttachment.ALL(GradeId, EntryID, userid)));
        }
        /// <summary>
        /// Single quotes in ModuleName are doubled, and a null ModuleName becomes '', so it matches
        /// only empty module names. OFFSET takes EntryID, not pageIndex: EntryID 20 with pageSize
        /// 10 returns the 21st to 30th rows in descending EntryID order.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> GetGoodsReceivedNotesAttachments(String GradeID, String ModuleName, int EntryID, int pageSize, int pageIndex)
        {
            CheckGoodsReceivedNotesAttachmentGradeId(GradeID);
            return DTO.GoodsReceivedNotesAttachment(await MyCode.Utils.V(Models.GoodsReceivedNotesAttachment.ALL(GradeID, pageIndex, pageSize) + @" and ModuleName='" + (ModuleName ?? "").Replace("'", "''") + "' ORDER BY EntryID DESC OFFSET " + EntryID.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }
        /// <summary>
        /// Applies the same grade check and module filter as the overload above, but adds no
        /// ordering or offset beyond what ALL returns.
        /// </summary>
        public static async Task<List<GoodsReceivedNotesAttachment>> Paged(String GradeID, int pageSize, int pageIndex, String ModuleName)
        {
            CheckGoodsReceivedNotesAttachmentGradeId(GradeID);
            return DTO.GoodsReceivedNotesAttachment(await MyCode.Utils.V(Models.GoodsReceivedNotesAttachment.ALL(GradeID, pageIndex, pageSize) + @" and ModuleName='" + (ModuleName ?? "").Replace("'", "''") + "'"));
        }
                                
        public static async Task<List<GoodsReceivedNotesAttachmentType>> Insert(GoodsReceivedNotesAttachmentType i)
        {

            await BusinessLogic.ValidateBeforePost(i, MyCode.Utils.CrudAction.Create);
            string  Column="" , whrClase = "", ColumnValue = "", Values = "", SetStatement = "";
             

            ColumnValue = MyCode.Utils.valNull(i.GoodsReceivedNotesAttachmentTypeName);
            whrClase = whrClase + "  and GoodsReceivedNotesAttachmentTypeName=" + ColumnValue;
            Values = Values + ", " + ColumnValue;
            Column = Column + ", GoodsReceivedNotesAttachmentTypeName";
            SetStatement = SetStatement + " ,GoodsReceivedNotesAttachmentTypeName=" + ColumnValue;
            
            
            ColumnValue = MyCode.Utils.valNull(i.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + ", " + ColumnValue;
            Column = Column + ", IsRequired";
            SetStatement = SetStatement + " ,IsRequired=" + ColumnValue;


            ColumnValue = MyCode.Utils.valNull(i.CreatedBy.ToString(), true);
            Values = Values + ", " + ColumnValue;
            Column = Column + ", CreatedBy";
            SetStatement = SetStatement + " ,CreatedBy=" + ColumnValue;

            

            ColumnValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(i.CreatedOn));
            Values = Values + ", " + ColumnValue;
            Column = Column + ", CreatedOn";
            SetStatement = SetStatement + " ,CreatedOn=" + ColumnValue;



            // UpdatedBy and UpdatedOn are always inserted as null, and IsDeleted as 0, whatever
            // the incoming item holds.
            ColumnValue = "null";
            Values = Values + ", " + ColumnValue;
            Column = Column + ", UpdatedBy";
            SetStatement = SetStatement + " ,UpdatedBy=" + ColumnValue;



            ColumnValue = "null";
            Values = Values + ", " + ColumnValue;
            Column = Column + ", UpdatedOn";
            SetStatement = SetStatement + " ,UpdatedOn=" + ColumnValue;


            ColumnValue = "0";
            Values = Values + ", " + ColumnValue;
            Column = Column + ", IsDeleted";
            SetStatement = SetStatement + " ,IsDeleted=" + ColumnValue;


       
            // Substring(2) strips the leading ", " or " ," from the three lists, and Substring(5)
            // strips "  and" from the match clause, leaving for example
            // "GoodsReceivedNotesAttachmentTypeName=" plus the formatted name.
            return      DTO.GoodsReceivedNotesAttachmentType
                        (await MyCode.Utils.I(@"GoodsReceivedNotesAttachmentType",  Column.Substring(2) ,  Values.Substring(2),  SetStatement.Substring(2), whrClase.Substring(5).Replace("and", "")));


        }
    }
}
