/*
 * Reads Erp_DateRequestq and CustomerqAttachmentType rows, and creates, updates or deletes
 * Erp_DateRequestq rows from concatenated SQL text. Update and Delete both go through
 * ValidateChange first. It reloads the stored row, requires its SysRowVersion to match and, when a
 * different user edits a row, applies config, user and recent-activity checks before any write.
 * Update then sends only the columns whose rendered value differs from the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Web.Security;
using System.Globalization;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models {
	public partial class CRUD {
		/// <summary>
		/// Single-row lookup by EntryID, also used by ValidateChange.
		/// </summary>
		public static async Task<List<DateRequestq>> DateRequestq(int EntryID) { return DTO.DateRequestq(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [Erp_DateRequestq] WHERE [EntryID] = "+EntryID.ToString(CultureInfo.InvariantCulture))); }
		/// <summary>
		/// FieldName is wrapped in brackets with each "]" doubled, so the whole name stays one
		/// bracketed identifier. For example, "Type]x" becomes "[Type]]x]", and null becomes "[]".
		/// The test is joined with AND onto whatever filter ALL produced.
		/// </summary>
		public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentType(string Filter, string FieldName, int FieldValue, int FirstRow, int LastRow) { return DTO.CustomerqAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerqAttachmentType.ALL(Filter, FirstRow, LastRow)+" AND ["+(FieldName ?? "").Replace("]", "]]")+"] = "+FieldValue.ToString(CultureInfo.InvariantCulture))); }
		/// <summary>
		/// The condition is appended verbatim only if IsFilterCondition accepts it; otherwise the
		/// throw expression fires before any query is sent.
		/// </summary>
		public static async Task<List<CustomerqAttachmentType>> CustomerqAttachmentType(string Filter, int FirstRow, int LastRow, string Condition) { return DTO.CustomerqAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerqAttachmentType.ALL(Filter, FirstRow, LastRow) +(IsFilterCondition(Condition) ? Condition : throw new Exception("Invalid filter")))); }
		public static async Task<List<DateRequestq>> Create(DateRequestq T) {;await BusinessLogic.ValidateBeforePost(T, MyCode.Utils.CrudAction.Create);
string C = "";
				string I = "";
				string V = "";
				string N = "";
				string X = "";
				V = ErpWeb.Services.MyCode.Utils.valNull(MyCode.Utils.ToDateString(T.RequestDate));
				I = I+" AND RequestDate = "+V;
				N = N+", "+V;
				C+=", [RequestDate]" ;
				X = X+", RequestDate = "+V;
				V = ErpWeb.Services.MyCode.Utils.valNull(T.RequestqFK.ToString(CultureInfo.InvariantCulture), true);
				I = I+" AND RequestqFK = "+V;
				N = N+", "+V;
				C+=", [RequestqFK]" ;
				X = X+", RequestqFK = "+V;
				V = ErpWeb.Services.MyCode.Utils.valNull(T.CreatedBy.ToString(), true);
				N = N+", "+V;
				C+=", [CreatedBy]" ;
				X = X+", CreatedBy = "+V;
				V = ErpWeb.Services.MyCode.Utils.valNull(MyCode.Utils.ToDateString(T.CreatedOn));
				N = N+", "+V;
				C+=", [CreatedOn]" ;
				X = X+", CreatedOn = "+V;
				// UpdatedBy, UpdatedOn and IsDeleted are inserted as 0 regardless of the object.
				V = "0";
				N = N+", "+V;
				C+=", [UpdatedBy]" ;
				X = X+", UpdatedBy = "+V;
				V = "0";
				N = N+", "+V;
				C+=", [UpdatedOn]" ;
				X = X+", UpdatedOn = "+V;
				V = "0";
				N = N+", "+V;
				C+=", [IsDeleted]" ;
				X = X+", IsDeleted = "+V;
				// Substring(2) removes the leading ", " from the three lists, and Substring(5)
				// removes " AND " from the condition. Every ", " in the condition is then
				// rewritten as " , ".
				return DTO.DateRequestq(await ErpWeb.Services.MyCode.Utils.I("[Erp_DateRequestq]", C.Substring(2), N.Substring(2), X.Substring(2), I.Substring(5).Replace(", "," , ")));
}
		public static async Task<List<DateRequestq>> Update(DateRequestq T) {;await BusinessLogic.ValidateBeforePost(T,ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
string C = "";
				string newValue = "";
				string oldValue = "";
				string s= "";                
				// ValidateChange throws on a missing row, a row-version mismatch or a crossed edit
				// limit. DBT is the stored copy that each field is compared with.
				var DBObject = await CRUD.ValidateChange(T);
				DateRequestq DBT=DBObject;
				DBObject=null;
				      
				newValue = ErpWeb.Services.MyCode.Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
				C = C+" AND EntryID = "+newValue;
				newValue = ErpWeb.Services.MyCode.Utils.valNull(MyCode.Utils.ToDateString(T.RequestDate));
				oldValue = ErpWeb.Services.MyCode.Utils.valNull(MyCode.Utils.ToDateString(DBT.RequestDate));
				if(newValue != oldValue) 
				s = s+ ", RequestDate = "+newValue;
				newValue = ErpWeb.Services.MyCode.Utils.valNull(T.RequestqFK.ToString(CultureInfo.InvariantCulture), true);
				oldValue = ErpWeb.Services.MyCode.Utils.valNull(DBT.RequestqFK.ToString(CultureInfo.InvariantCulture), true);
				if(newValue != oldValue) 
				s = s+ ", RequestqFK = "+newValue;
				newValue = ErpWeb.Services.MyCode.Utils.valNull(T.UpdatedBy.ToString(), true);
				oldValue = ErpWeb.Services.MyCode.Utils.valNull(DBT.UpdatedBy.ToString(), true);
				if(newValue != oldValue) 
				s = s+ ", UpdatedBy = "+newValue;
				newValue = ErpWeb.Services.MyCode.Utils.valNull(MyCode.Utils.ToDateString(T.UpdatedOn));
				oldValue = ErpWeb.Services.MyCode.Utils.valNull(MyCode.Utils.ToDateString(DBT.UpdatedOn));
				if(newValue != oldValue) 
				s = s+ ", UpdatedOn = "+newValue;
				newValue = ErpWeb.Services.MyCode.Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				oldValue = ErpWeb.Services.MyCode.Utils.valNull(DBT.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if(newValue != oldValue) 
				s = s+ ", IsDeleted = "+newValue;
				// Only differing columns are written; with none, null is returned and nothing is
				// sent.
				if(s != ""){
				return DTO.DateRequestq(await ErpWeb.Services.MyCode.Utils.K("[Erp_DateRequestq]", s.Substring(2),C.Substring(5).Replace(", "," , "))); }
				return null;
			}
		public static async Task<int> Delete(DateRequestq T) {;await BusinessLogic.ValidateBeforePost(T,ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
string C = "";
				string N = "";
				var DBObject = await CRUD.ValidateChange(T);
				DateRequestq DBT=DBObject;
				DBObject=null;
				// After the leading " AND " is removed, the key is "EntryID = n".
				N = T.EntryID.ToString(CultureInfo.InvariantCulture);
				if(string.IsNullOrEmpty(N)) N = "0";
				C = C+" AND EntryID = "+N;
				return await ErpWeb.Services.MyCode.Utils.M("[Erp_DateRequestq]", C.Substring(5).Replace(", "," , ")); }
		/// <summary>
		/// Loads the stored row by EntryID, and throws unless exactly one comes back and its
		/// SysRowVersion equals the caller's.
		/// </summary>
		public static async Task<DateRequestq> ValidateChange(DateRequestq T){
List<DateRequestq> DateRequestqass=await DateRequestq(T.EntryID);
					if (DateRequestqass == null || DateRequestqass.Count!=1) throw new Exception("Invalid attempt to change/Delete a record");
					DateRequestq dbRDR=DateRequestqass[0];
					if (dbRDR.SysRowVersion != T.SysRowVersion) throw new Exception("You were using an older version of this record. Please reload the record from the database.");
					// Further checks apply only when both ids exist and the updater is not the
					// creator. A matching Config row returns early. A missing, inactive or deleted
					// creator also returns without the count check.
					if (T.UpdatedBy.HasValue && dbRDR.CreatedBy.HasValue && (dbRDR.CreatedBy.Value!=T.UpdatedBy.Value)){
						var configResult=await DTO.Config("SELECT * FROM [Config] WHERE [IsActive] = 1 AND [IsDeleted] = 0 AND [UserEntryID] = "+T.UpdatedBy.Value.ToString()+" AND [Config] LIKE \"DataPointLimit\"");
						List<Config> _Config =configResult;
						configResult=null;
						if (_Config != null && _Config.Count > 0)
						return dbRDR;
						var userResult=await DTO.UserData("SELECT * FROM UserData("+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+","+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))+") WHERE [IsActive] = 1 AND [IsDeleted] = 0 AND [EntryID] = "+dbRDR.CreatedBy.Value.ToString()+" AND COALESCE([DataView],1) <= "+1.ToString()+" AND COALESCE([DataEdit],1) <= "+1.ToString());
						List<UserData> _UserData =userResult;
						userResult=null;
						if (_UserData == null || _UserData.Count == 0 || _UserData[0].IsActive==false  || _UserData[0].IsDeleted==true)
						return dbRDR;
						// Counts non-deleted rows updated by either user in the last seven days;
						// an empty result or a count of 0 throws.
						var tableResult=await MyCode.Utils.GetDTAsync("SELECT COUNT(*) FROM [Erp_DateRequestq] WHERE [IsDeleted] = 0 AND [UpdatedBy] IN ("+T.UpdatedBy.Value.ToString()+", "+dbRDR.CreatedBy.Value.ToString()+") AND [UpdatedOn] BETWEEN DATEADD(day, -7, GETDATE()) AND GETDATE()", false, "", "");
						DataTable _DataTable =tableResult;
						tableResult=null;
						if (_DataTable == null || _DataTable.Rows.Count == 0 || _DataTable.Rows[0][0].ToString() == "0") throw new Exception("Crossed Data Edit Limit.");
					}
					return dbRDR;
					}
		/// <summary>
		/// First page of the default listing, with an empty filter and the paging defaults.
		/// </summary>
		public static async Task<List<DateRequestq>> DateRequestqFirstPage() { return DTO.DateRequestq(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DateRequestq.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault))); }
		}
		}
