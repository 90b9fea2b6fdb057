/*
 * Reads missing-person report rows through several argument combinations, and inserts, updates and
 * deletes report attachment rows. SQL text is built by joining results of global::A.OTWB.B calls
 * with argument or property values, then passed to Utils helpers and converted through DTO. The
 * put and delete methods await CRUD.GetPersisted before building their conditions, and the put
 * compares each new value with the stored copy to add only changed columns. The same B results
 * recur across methods for the table name and for the EntryID condition piece.
 */
using System;
using A;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Globalization;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
			public static async Task<List<MissingPersonReport>> MissingPersonReport(string EntryID, string CaseSrno,string DateFrom,string DateTo)
			{

					int k;
					DateTime d;
					// Each string argument skips its check when its lower-cased text equals
					// B(1525); otherwise EntryID and CaseSrno must parse as int and the dates as
					// DateTime, and each failure throws its own message.
					if (EntryID.ToLower() != global::A.OTWB.B((uint)1525) && !int.TryParse(EntryID, out k))
					{
					  throw new Exception(global::A.OTWB.B((uint)2644214));
					}
					if (CaseSrno.ToLower() != global::A.OTWB.B((uint)1525) && !int.TryParse(CaseSrno, out k))
					{
					  throw new Exception(global::A.OTWB.B((uint)2475631));
					}
					// DateTime.TryParse with no culture argument uses the current culture, so
					// accepted date text depends on the server settings.
					if (DateFrom.ToLower() != global::A.OTWB.B((uint)1525) && !DateTime.TryParse(DateFrom, out d))
					{
					  throw new Exception(global::A.OTWB.B((uint)2475712));
					}
					if (DateTo.ToLower() != global::A.OTWB.B((uint)1525) && !DateTime.TryParse(DateTo, out d))
					{
					  throw new Exception(global::A.OTWB.B((uint)2754316));
					}
					// The four argument strings enter the SQL text unchanged, in the order
					// EntryID, CaseSrno, DateFrom, DateTo.
					SqlDataReader R = await Utils.V((global::A.OTWB.B((uint)2754409) + EntryID + global::A.OTWB.B((uint)2474729) + CaseSrno + global::A.OTWB.B((uint)2474822) + DateFrom + global::A.OTWB.B((uint)2754549) + DateTo) + global::A.OTWB.B((uint)1495838));


					return DTO.MissingPersonReport(R);

			}
			public static async Task<List<MissingPersonReport>> MissingPersonReport(string CaseSrno,int EntryID, int IsDeleted)
			{
					// CaseSrno, EntryID and IsDeleted go straight to the model's ALL query.
					SqlDataReader R = await Utils.V(ErpWeb.Services.Models.MissingPersonReport.ALL(CaseSrno,EntryID,IsDeleted));


					return DTO.MissingPersonReport(R);

			}
			public static async Task<List<MissingPersonReport>> MissingPersonReport(string CaseSrno,string DateFrom,int DateTo,int EntryID,int IsDeleted)
			{

					// DateFrom is appended as given, while DateTo here is an int formatted with
					// the invariant culture.
					SqlDataReader R = await Utils.V(ErpWeb.Services.Models.MissingPersonReport.ALL(CaseSrno,EntryID,IsDeleted)+global::A.OTWB.B((uint)1493668) + DateFrom + global::A.OTWB.B((uint)1493675) + DateTo.ToString(CultureInfo.InvariantCulture));


					return DTO.MissingPersonReport(R);

			}
			public static async Task<List<MissingPersonReport>> MissingPersonReport(string CaseSrno,int EntryID,int IsDeleted,string FieldOptions)
			{

				// FieldOptions must pass IsFilterCondition before being appended with no
				// separator.
				if (!IsFilterCondition(FieldOptions)) throw new Exception("Invalid filter");
				SqlDataReader R = await Utils.V(ErpWeb.Services.Models.MissingPersonReport.ALL(CaseSrno,EntryID,IsDeleted) + FieldOptions);


					return DTO.MissingPersonReport(R);

			}
      #region MissingPersonReportAttachment
      /// <summary>
      /// Post MissingPersonReportAttachment
      /// </summary>
      /// <param name = "attachment">The MissingPersonReportAttachment object</param>
      /// <returns>MissingPersonReportAttachment object</returns>
      public static async Task<List<MissingPersonReportAttachment>> PostMissingPersonReportAttachment(MissingPersonReportAttachment attachment)
      {          
          // Validation runs before any SQL text is built.
          await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);


					// Four lists grow in parallel; where_cond receives only the foreign key and
					// Filename pieces, so those two values form the match condition.
					string Insert_Col = "";
					string Insert_Val = "";
					string Update_Col = "";
					string where_cond = "";

					string strVal = "";

          // The foreign key goes first into all four lists.
          strVal = Utils.valNull(attachment.MissingPersonReportFK.ToString(CultureInfo.InvariantCulture), true);
          where_cond = where_cond + global::A.OTWB.B((uint)2754642) + strVal;
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)2754701);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)2754748) + strVal;

          strVal = Utils.valNull(attachment.Filename);
          where_cond = where_cond + global::A.OTWB.B((uint)1510186) + strVal;
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1510219);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1510240) + strVal;

          // FileSize, MimeType, Notes and AttachmentType go into the column, value and update
          // lists but not into where_cond.
          strVal = Utils.valNull(attachment.FileSize.ToString(), true);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1510267);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1510288) + strVal;

          strVal = Utils.valNull(attachment.MimeType);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1510315);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1510336) + strVal;

          strVal = Utils.valNull(attachment.Notes);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1493949);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1493964) + strVal;

          strVal = Utils.valNull(attachment.AttachmentType.ToString(), true);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1510363);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1510396) + strVal;

          strVal = Utils.valNull(attachment.CreatedBy.ToString(), true);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1492285);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1492308) + strVal;

          strVal = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1492337);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1492360) + strVal;

          // The last three columns take the fixed results B(1525), B(1525) and B(1534) instead of
          // values from the attachment.
          strVal = global::A.OTWB.B((uint)1525);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1492389);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1492412) + strVal;

          strVal = global::A.OTWB.B((uint)1525);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1492441);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1492464) + strVal;

          strVal = global::A.OTWB.B((uint)1534);
          Update_Col = Update_Col + global::A.OTWB.B((uint)2226) + strVal;
          Insert_Col = Insert_Col + global::A.OTWB.B((uint)1492493);
          Insert_Val = Insert_Val + global::A.OTWB.B((uint)1492516) + strVal;
          
          
					// Substring(2) and Substring(5) cut the first two and five characters from the
					// lists, so the first piece appended to each must start with a separator of
					// that length.
					SqlDataReader R = await Utils.I(global::A.OTWB.B((uint)2754801),Insert_Col.Substring(2),Update_Col.Substring(2),Insert_Val.Substring(2),where_cond.Substring(5).Replace(global::A.OTWB.B((uint)1492606),global::A.OTWB.B((uint)1492621)));


        return DTO.MissingPersonReportAttachment(R);
      }
      
      /// <summary>
      /// Put MissingPersonReportAttachment
      /// </summary>
      /// <param name = "attachment">The MissingPersonReportAttachment object</param>
      /// <returns>MissingPersonReportAttachment object</returns>
      public static async Task<List<MissingPersonReportAttachment>> PutMissingPersonReportAttachment(MissingPersonReportAttachment attachment)
      {          
          await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);

					string Update_SQL = "";
					string where_cond = "";

					string strNewVal = "";
					string strOldVal = "";

					// The stored copy is kept in dbVal for the comparisons below.
					MissingPersonReportAttachment OldA = await CRUD.GetPersisted(attachment);
					MissingPersonReportAttachment dbVal = OldA;
					OldA = null;

          // EntryID alone forms the condition for the update.
          strNewVal = Utils.valNull(attachment.EntryID.ToString(), true);
          where_cond = where_cond + global::A.OTWB.B((uint)1492638) + strNewVal;

          strNewVal = Utils.valNull(attachment.MissingPersonReportFK.ToString(), true);
          strOldVal = Utils.valNull(dbVal.MissingPersonReportFK.ToString(), true);
          // Each changed column reuses the piece the insert used for its value, e.g. B(2754748)
          // for the foreign key.
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)2754748) + strNewVal;

          strNewVal = Utils.valNull(attachment.Filename);
          strOldVal = Utils.valNull(dbVal.Filename);
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1510240) + strNewVal;

          strNewVal = Utils.valNull(attachment.FileSize.ToString(), true);
          strOldVal = Utils.valNull(dbVal.FileSize.ToString(), true);
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1510288) + strNewVal;

          strNewVal = Utils.valNull(attachment.MimeType);
          strOldVal = Utils.valNull(dbVal.MimeType);
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1510336) + strNewVal;

          strNewVal = Utils.valNull(attachment.Notes);
          strOldVal = Utils.valNull(dbVal.Notes);
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1493964) + strNewVal;

          strNewVal = Utils.valNull(attachment.AttachmentType.ToString(), true);
          strOldVal = Utils.valNull(dbVal.AttachmentType.ToString(), true);
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1510396) + strNewVal;

          strNewVal = Utils.valNull(attachment.UpdatedBy.ToString(), true);
          strOldVal = Utils.valNull(dbVal.UpdatedBy.ToString(), true);
          // UpdatedBy, UpdatedOn and IsDeleted use the same pieces the insert used for its three
          // fixed-value columns.
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1492412) + strNewVal;

          strNewVal = Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
          strOldVal = Utils.valNull(Utils.ToDateString(dbVal.UpdatedOn));
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1492464) + strNewVal;

          strNewVal = Utils.valNull(attachment.IsDeleted.ToString(), true);
          strOldVal = Utils.valNull(dbVal.IsDeleted.ToString(), true);
          if (strNewVal != strOldVal) Update_SQL = Update_SQL + global::A.OTWB.B((uint)1492516) + strNewVal;


          // When nothing differs, no SQL is sent.
          if (Update_SQL == "") return null; //Return null if nothing to update

					// Uses the same table piece B(2754801) as the insert and delete.
					SqlDataReader R = await Utils.K(global::A.OTWB.B((uint)2754801),Update_SQL.Substring(2),where_cond.Substring(5).Replace(global::A.OTWB.B((uint)1492606),global::A.OTWB.B((uint)1492621)));


        return DTO.MissingPersonReportAttachment(R);
      }
          
      /// <summary>
      /// Delete MissingPersonReportAttachment
      /// </summary>
      /// <param name = "attachment">The MissingPersonReportAttachment object</param>
      /// <returns>int</returns>
      public static async Task<int> DeleteMissingPersonReportAttachment(MissingPersonReportAttachment attachment)
      {          
          // Validation runs before the stored copy is loaded.
          await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);

					string where_cond = "";
					string strNewVal = "";

					MissingPersonReportAttachment OldA = await CRUD.GetPersisted(attachment);
					MissingPersonReportAttachment dbVal = OldA;
					OldA = null;

          strNewVal = attachment.EntryID.ToString(CultureInfo.InvariantCulture);
          if (string.IsNullOrEmpty(strNewVal)) strNewVal = global::A.OTWB.B((uint)1525);
          // The condition uses the same EntryID piece B(1492638) as the update.
          where_cond = where_cond + global::A.OTWB.B((uint)1492638) + strNewVal;


					// The int from Utils.M is returned unchanged.
					int R = await Utils.M(global::A.OTWB.B((uint)2754801),where_cond.Substring(5).Replace(global::A.OTWB.B((uint)1492606),global::A.OTWB.B((uint)1492621)));


        return R;
      }
      #endregion
    }
}
