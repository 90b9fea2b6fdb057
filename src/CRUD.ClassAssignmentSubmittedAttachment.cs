using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
     public partial class CRUD
     {

          public static async Task<List<ClassAssignmentSubmittedAttachment>> Create(ClassAssignmentSubmittedAttachment obj)
          {
               await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Create);

               string sqlInsFields = "", sqlWhereUpd = "", sNewVal = "", sqlInsValList = "", sqlUpdSetList = "";

               sNewVal = MyCode.Utils.valNull(obj.ClassAssignmentSubmittedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
               sqlWhereUpd = sqlWhereUpd + " and ClassAssignmentSubmittedFK = " + sNewVal;
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", ClassAssignmentSubmittedFK";
               sqlUpdSetList = "" + sqlUpdSetList + ", ClassAssignmentSubmittedFK =" + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.Filename);
               sqlWhereUpd = sqlWhereUpd + " and Filename = " + sNewVal;
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", Filename";
               sqlUpdSetList = "" + sqlUpdSetList + ", Filename = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.FileSize.ToString(), true);
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", FileSize";
               sqlUpdSetList = "" + sqlUpdSetList + ", FileSize = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.MimeType);
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", MimeType";
               sqlUpdSetList = "" + sqlUpdSetList + ", MimeType = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.Notes);
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", Notes";
               sqlUpdSetList = "" + sqlUpdSetList + ", Notes = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.AttachmentType.ToString(), true);
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", AttachmentType";
               sqlUpdSetList = "" + sqlUpdSetList + ", AttachmentType = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", CreatedBy";
               sqlUpdSetList = "" + sqlUpdSetList + ", CreatedBy = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", CreatedOn";
               sqlUpdSetList = "" + sqlUpdSetList + ", CreatedOn = " + sNewVal;

               sNewVal = "null";
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", UpdatedBy";
               sqlUpdSetList = "" + sqlUpdSetList + ", UpdatedBy = " + sNewVal;

               sNewVal = "null";
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", UpdatedOn";
               sqlUpdSetList = "" + sqlUpdSetList + ", UpdatedOn = " + sNewVal;

               sNewVal = "0";
               sqlInsValList = sqlInsValList + ", " + sNewVal;
               sqlInsFields = "" + sqlInsFields + ", IsDeleted";
               sqlUpdSetList = "" + sqlUpdSetList + ", IsDeleted=  " + sNewVal;

               var dr = await MyCode.Utils.I(
                         "Cbo.ClassAssignmentSubmittedAttachment",
                         sqlInsFields.Substring(2),
                         sqlInsValList.Substring(2),
                         sqlUpdSetList.Substring(2),
                         sqlWhereUpd.Substring(5).Replace(",", " "));
               return DTO.ClassAssignmentSubmittedAttachment(dr);
          }

          public static async Task<List<ClassAssignmentSubmittedAttachment>> Edit(ClassAssignmentSubmittedAttachment obj)
          {
               await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);
               string sqlUpdSetList = "", sqlWhereUpd = "";

               ClassAssignmentSubmittedAttachment DBval = null;
               DBval = await Select(obj);
               string sNewVal, sOldVal;
               sNewVal = MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
               sqlWhereUpd = "" + sqlWhereUpd + " and EntryID= " + sNewVal;
               sNewVal = MyCode.Utils.valNull(obj.ClassAssignmentSubmittedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
               sOldVal = MyCode.Utils.valNull(DBval.ClassAssignmentSubmittedFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", ClassAssignmentSubmittedFK =" + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.Filename);
               sOldVal = MyCode.Utils.valNull(DBval.Filename);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", Filename = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.FileSize.ToString(), true);
               sOldVal = MyCode.Utils.valNull(DBval.FileSize.ToString(), true);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", FileSize = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.MimeType);
               sOldVal = MyCode.Utils.valNull(DBval.MimeType);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", MimeType = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.Notes);
               sOldVal = MyCode.Utils.valNull(DBval.Notes);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", Notes = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.AttachmentType.ToString(), true);
               sOldVal = MyCode.Utils.valNull(DBval.AttachmentType.ToString(), true);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", AttachmentType = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
               sOldVal = MyCode.Utils.valNull(DBval.UpdatedBy.ToString(), true);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", UpdatedBy = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.UpdatedOn));
               sOldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(DBval.UpdatedOn));
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", UpdatedOn = " + sNewVal;

               sNewVal = MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
               sOldVal = MyCode.Utils.valNull(DBval.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
               if (sNewVal != sOldVal) sqlUpdSetList = "" + sqlUpdSetList + ", IsDeleted=  " + sNewVal;

               if (sqlUpdSetList == "")
               {
                    return null;
               }

               var dr = await MyCode.Utils.K(
                              "Cbo.ClassAssignmentSubmittedAttachment",
                              sqlUpdSetList.Substring(2),
                              sqlWhereUpd.Substring(5).Replace(",", " "));

               return DTO.ClassAssignmentSubmittedAttachment(dr);

          }

          public static async Task<int> Delete(ClassAssignmentSubmittedAttachment obj)
          {
               await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);

               string sqlWhere = "", sNV = "";
               var DBval = await Select(obj);

               sNV = obj.EntryID.ToString(CultureInfo.InvariantCulture);
               if (string.IsNullOrEmpty(sNV)) sNV = "";
               sqlWhere = sqlWhere + " and EntryID= " + sNV;

               var result = await MyCode.Utils.M(
                              "Cbo.ClassAssignmentSubmittedAttachment",
                              sqlWhere.Substring(5).Replace(",", " "));

               return result;
          }

          public static async Task<List<ClassAssignmentSubmittedAttachment>> Select(int EntryID)
          {
               var dr = await MyCode.Utils.V("SELECT * FROM Cbo.ClassAssignmentSubmittedAttachment WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID));
               return DTO.ClassAssignmentSubmittedAttachment(dr);
          }

          public static async Task<ClassAssignmentSubmittedAttachment> Select(ClassAssignmentSubmittedAttachment obj)
          {
               var dbVal = await Select(obj.EntryID);
               if (dbVal == null || dbVal.Count != 1) throw new Exception("No or multiple SubmittedAttachmentes found..");
               var fromDb = dbVal[0];
               if (fromDb.SysRowVersion != obj.SysRowVersion) { throw new Exception( "ClassAssignmentSubmittedAttachment has been changed by another source. Please exit and retry"); }

               if (obj.UpdatedBy != null && fromDb.CreatedBy != null && (fromDb.CreatedBy.Value != obj.UpdatedBy.Value))
               {
                    var loginUser = await DTO.Config("Select * from verp.userdata where EntryID=" + obj.UpdatedBy.Value + " ");
                    if (loginUser == null || loginUser.Count == 0)
                    {
                         var specUser = await DTO.UserData("Select * from dbo.userdata where EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                                                          " and SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " and UserEntryID="+  fromDb.CreatedBy.Value +
                                                           " and IsActive=" + 1 + " AND IsDeleted=" + 0);
                         if (specUser != null && specUser.Count>0 && specUser[0].IsActive && !specUser[0].IsDeleted)
                         {
                              var policyDT = await MyCode.Utils.GetDTAsync("Select top 1 ValueFieldValue From dbo.ProcessProfileDetail where ProcessProfileHeaderFk in (Select ProcessProfileHeaderEntryId From dbo.SecurityRoleProfile where SecurityRoleEntryId In (Select SecurityRoleFK From erpcontainer.dbo.UserSecurityRoleData where UserDataFK in (" + obj.UpdatedBy.Value + ", " + fromDb.CreatedBy.Value + ") and " +
                                                            " UserDataFK not in(Select FavoriteUserFK From dbo.UserFavoriteData where StartDate <= GetDate() and EndDate >= getdate() and IsDeleted = 0 and IsActive = 1) and IsDeleted = 0 and IsActive = 1) and IsDeleted = 0 and IsActive = 1) and " +
                                                            " ProcessEntryFk in(Select EntryId from dbo.Process Where ProcessLookupFK In(Select EntryId From tmdb.dbo.InternalProcessLookups where NameEntryFk In(Select EntryID From dbo.LabelDesc where Description ='PA_Define_WWR_Access') and IsDeleted = 0 And IsActive = 1)  and IsDeleted = 0 and IsActive = 1 ) and " +
                                                            " ProcessProcessLookupFK In(Select EntryId from tmdb.dbo.InternalProcessLookups where NameEntryFk In(Select EntryID From dbo.LabelDesc where Description='EnableRoamingAccess')  and IsDeleted=0 and IsActive=1 )and  IsDeleted=0 and IsActive=1 ", false, "", "");
                              if (policyDT == null || policyDT.Rows.Count == 0 || policyDT.Rows[0][0].ToString() == "0") throw new Exception("Person is not allowed to access this activity..");
                         }

                    }
               }
               return fromDb;
          }

          #if REPEAT // built in CRUD.ClassAssignmentSubmittedAttachment.cs
          public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(int EntryId)
          {
               var dr = await MyCode.Utils.GetSqlDRAsync(
                            "Select top 1 E.EntryID, E.ClassAssignmentSubmittedFK, E.Filename, E.FileSize, E.MimeType, E.Notes, E.AttachmentType, E.CreatedBy, E.CreatedOn, E.UpdatedBy, E.UpdatedOn, E.IsDeleted, E.SysAssemblyEntry, E.SysRowVersion from Cbo.ClassAssignmentSubmittedAttachment E  Where  E.EntryID = " + EntryId.ToString(CultureInfo.InvariantCulture)

                            );
               return DTO.ClassAssignmentSubmittedAttachment(dr);
          }
          #endif

          public static async Task<List<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachment(int ClassAssignmentSubmittedFK)
          {
               var dr = await MyCode.Utils.V("SELECT * FROM Cbo.ClassAssignmentSubmittedAttachment WHERE ClassAssignmentSubmittedFK = @ClassAssignmentSubmittedFK", new System.Data.SqlClient.SqlParameter("@ClassAssignmentSubmittedFK", ClassAssignmentSubmittedFK));
               return DTO.ClassAssignmentSubmittedAttachment(dr);
          }

     }

}
