/*
 * Maps a tbBillComplaintType row and builds text forms and SQL command text from it. Instance
 * members give the model, table and select names, and turn the current field values into
 * query-string, JSON-like and compact text. They also load related BillComplaints through
 * DataHelper, matched on this row's EntryID. The static builders ALL, RowFirst, RowLast,
 * RowPrevious and RowNext share the static SysDataSP and the session's user and session IDs. They
 * differ only in their last parameters: paging values, or an ID named for a navigation direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Linq;
namespace ErpWeb.Services.Models
{
	[Table("tbBillComplaintType", Schema = "dbo")]
			public partial class BillComplaintType
			{
				public string _ModelName
				{
					get
					{ 
						return "BillComplaintType";
					}
				}
				public string _TableName
				{
					get
					{ 
						return "tbBillComplaintType";
					}
				}
				public string _SelectSQL
				{
					get
					{ 
						return "SelectBillComplaintType";
					}
				}
				/// <summary>
				/// Reuses ToStringUrlParameters without parents, swaps braces for brackets and
				/// drops the leading "?", so the text ends with "[]".
				/// </summary>
				public override string ToString()
				{
					return ToStringUrlParameters()
					.Replace("{","[")
					.Replace("}","]")
					.Replace("?","");
				}

                /// <summary>
                /// Only EntryID and ComplaintTypeName get the colon form. For example, EntryID 3
                /// and name "Late" give "?EntryID: 3, ComplaintTypeName: Late, CreatedBy=, ..." and
                /// the text ends with "SysRowVersion=0, []" when the version is 0. The leading "?"
                /// is kept.
                /// </summary>
                public string ToStringJson(bool withParents = true)
                {
                    return ToStringUrlParameters(withParents)
                        .Replace("{", "[").Replace("}", "]").Replace("&", ", ")
                        .Replace("EntryID=", "EntryID: ").Replace("ComplaintTypeName=", "ComplaintTypeName: ");
                }
                
				/// <summary>
				/// Every field is always written, with an empty value when it is unset. EntryID
				/// counts as set only when it is at least 1, so a new entity with 0 gives
				/// "EntryID=&amp;". Dates use DateTime's default ToString, so their format follows
				/// the current culture.
				/// </summary>
				public string ToStringUrlParameters(bool withParents = false)
				{
					return "?" 
						+ ( EntryID >= 1 
							? "EntryID=" + EntryID + "&" 
							: "EntryID=&") 
						+ (string.IsNullOrEmpty(ComplaintTypeName) 
							? "ComplaintTypeName=&"
							: "ComplaintTypeName=" + ComplaintTypeName + "&") 
						+ (!CreatedBy.HasValue 
							? "CreatedBy=&"
							: "CreatedBy=" + CreatedBy + "&") 
						+ (!CreatedOn.HasValue 
							? "CreatedOn=&"
							: "CreatedOn=" + CreatedOn + "&") 
						+ (!UpdatedBy.HasValue 
							? "UpdatedBy=&"
							: "UpdatedBy=" + UpdatedBy + "&") 
						+ (!UpdatedOn.HasValue 
							? "UpdatedOn=&"
							: "UpdatedOn=" + UpdatedOn + "&") 
						+ "IsDeleted=" 
						+ IsDeleted + "&" + "SysRowVersion=" 
						+ SysRowVersion + "&" 
						+ "{}";
				}

				/// <summary>
				/// Removes "?", "{}" and every "&amp;", so pairs run together with no separator, as
				/// in "EntryID=3ComplaintTypeName=LateCreatedBy=...".
				/// </summary>
				public string ToStringUrl()
				{
					return ToStringUrlParameters().Replace("?","")
					.Replace("{}", "").Replace("&","");
				}

				private int _EntryID;
				/// <summary>
				/// EntryID is the identity key, so the database assigns it on insert. Until then it
				/// stays 0.
				/// </summary>
				[Key]
				[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
				public int EntryID
				{
				get
				{
					return _EntryID;
				}
				set
				{
					_EntryID = value;
					}
				}
				private string _ComplaintTypeName;
				public string ComplaintTypeName
				{
				get
				{
					return _ComplaintTypeName;
				}
				set
				{
					_ComplaintTypeName = value;
					}
				}
				private int? _CreatedBy;
				public int? CreatedBy
				{
				get
				{
					return _CreatedBy;
				}
				set
				{
					_CreatedBy = value;
					}
				}
				private DateTime? _CreatedOn;
				public DateTime? CreatedOn
				{
				get
				{
					return _CreatedOn;
				}
				set
				{
					_CreatedOn = value;
					}
				}
				private int? _UpdatedBy;
				public int? UpdatedBy
				{
				get
				{
					return _UpdatedBy;
				}
				set
				{
					_UpdatedBy = value;
					}
				}
				private DateTime? _UpdatedOn;
				public DateTime? UpdatedOn
				{
				get
				{
					return _UpdatedOn;
				}
				set
				{
					_UpdatedOn = value;
					}
				}
				private bool _IsDeleted;
				public bool IsDeleted
				{
				get
				{
					return _IsDeleted;
				}
				set
				{
					_IsDeleted = value;
					}
				}
				private long _SysRowVersion;
				/// <summary>
				/// The Timestamp attribute marks SysRowVersion as the row-version concurrency
				/// token.
				/// </summary>
				[Timestamp]
				public long SysRowVersion
				{
				get
				{
					return _SysRowVersion;
				}
				set
				{
					_SysRowVersion = value;
					}
				}

				#region Relations
				/// <summary>
				/// Get Related BillComplaints List from BillComplaintsBillComplaintTypeFK Reference
				/// </summary>
				public virtual async Task<ICollection<BillComplaints>> BillComplaintsBillComplaintTypeFKs(string sqlFilter = "")
				{
				// Matches BillComplaintsBillComplaintTypeFK to this row's EntryID and ANDs the
				// caller's sqlFilter inside parentheses. This way, OR terms in the filter cannot
				// widen the match beyond this type.
				return await DataHelper.GetListAsync<BillComplaints>($@" and BillComplaintsBillComplaintTypeFK = {EntryID} and (" + sqlFilter + ")");
				}
				#endregion
				public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
				{
				return
				" select " 
				+ SysDataSP 
				+ "       @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ "	   ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ "       ,@Search = " + Utils.valNull(search) 
				+ "       ,@PageNo = " + Convert.ToString(pageNo,CultureInfo.InvariantCulture) 
				+ "       ,@PageSize = " + Convert.ToString(pageSize,CultureInfo.InvariantCulture);
				}

				public static string RowFirst(int id, string search = "")
				{
				return
				" select " 
				+ SysDataSP 
				+ "       @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ "	   ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ "       ,@Search = " + Utils.valNull(search) 
				+ "       ,@ID = " + Convert.ToString(id,CultureInfo.InvariantCulture)
				+ "";
				}

				public static string RowLast(int id, string search = "")
				{
				return
				" select " 
				+ SysDataSP 
				+ "       @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ "	   ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ "       ,@Search = " + Utils.valNull(search) 
				+ "       ,@LastID = " + Convert.ToString(id,CultureInfo.InvariantCulture)
				+ "";
				}

				public static string RowPrevious(int id, string search = "")
				{
				return
				" select " 
				+ SysDataSP 
				+ "       @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ "	   ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ "       ,@Search = " + Utils.valNull(search) 
				+ "       ,@PreviousID = " + Convert.ToString(id,CultureInfo.InvariantCulture)
				+ "";
				}

				public static string RowNext(int id, string search = "")
				{
				return 
				" select " 
				+ SysDataSP 
				+ "       @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ "	   ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ "       ,@Search = " + Utils.valNull(search) 
				+ "       ,@NextID = " + Convert.ToString(id,CultureInfo.InvariantCulture) 
				+ "";
				}

				/// <summary>
				/// Static, so one value is shared by every call to the static builders in the
				/// process, unlike the instance SysDataSP on the search classes.
				/// </summary>
				public static string SysDataSP { get; set; }
			}
}
