using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region List

		/// <summary>
		/// Asynchronously Retrieve the first page of BiometricFinger records as List</summary>
		/// <returns>List of BiometricFinger Object</returns>
		public static async System.Threading.Tasks.Task<List<BiometricFinger>> BiometricFinger()
		{
			{
				SqlDataReader data;
				try
				{
					data = await Utils.V(Models.BiometricFinger.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
					return DTO.BiometricFinger(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
		}

		#endregion

		#region Single

		/// <summary>
		/// Asynchronously Retrieve BiometricFinger record based on Primary Key 
		/// </summary>
		/// <param name="ID">EntryID of Type int</param>
		/// <returns>List of BiometricFinger Object</returns>
		public async static System.Threading.Tasks.Task<List<BiometricFinger>> Single(int ID)
		{
			{
				SqlDataReader data;
				try
				{
					data = await Utils.V("SELECT MAX(ref) as [ref], EntryID, BiometricFingerFK, ISNULL([Filename], '') AS [Filename], ISNULL(FileSize, 0) AS FileSize, ISNULL(MimeType,'') AS MimeType, ISNULL(Notes, '') AS [Notes], ISNULL(AttachmentType, 0) AS AttachmentType, ISNULL(CreatedBy, 0) AS CreatedBy, ISNULL(CreatedOn, 1) AS [CreatedOn], ISNULL(UpdatedBy, 0) AS UpdatedBy, ISNULL(UpdatedOn, 1) AS [UpdatedOn], IsDeleted FROM ERP.BiometricFingerAttachment WHERE [EntryID] =" + ID.ToString(CultureInfo.InvariantCulture));
					return DTO.BiometricFinger(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
		}

		#endregion

		#region FindByKey

		/// <summary>
		/// Asynchronously Retrieve BiometricFinger records by key; the key must be a whole number or null
		/// </summary>
		/// <param name="key">Key value as text</param>
		/// <returns>List of BiometricFinger Object</returns>
		public async static System.Threading.Tasks.Task<List<BiometricFinger>> FindByKey(string key)
		{
			{
				SqlDataReader data;
				int keyValue;
				try
				{
					if (key.ToLower() != "null" && !int.TryParse(key, out keyValue))
					{
						throw new Exception("Invalid key value");
					}
					data = await Utils.V("SELECT * FROM ERP.BiometricFinger WHERE [EntryID]" + (key.ToLower() == "null" ? " IS NULL" : " = " + key));
					return DTO.BiometricFinger(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
		}

		#endregion

		#region FindWhere

		/// <summary>
		/// Find Records on Table BiometricFinger based on where statement; returns a List of BiometricFinger Object
		/// </summary>
		/// <param name="pageNo">Page number; default 1</param>
		/// <param name="where">Where and WhereP parameters are to be used if a where filter should be applied when retrieving the record</param>
		/// <param name="pageSize">Number of records to retrieve per page - default 25</param>
		/// <returns>List of BiometricFinger Object </returns>
		public async static System.Threading.Tasks.Task<List<BiometricFinger>> FindWhere(string where, int pageNo = 1, int pageSize = 25)
		{
			{
				SqlDataReader data;
				try
				{
					data = await Utils.V(Models.BiometricFinger.ALL(where, pageNo, pageSize));
					return DTO.BiometricFinger(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
		}

		/// <summary>
		/// Find Records on Table BiometricFinger based on where statement and an additional field value; returns a List of BiometricFinger Object
		/// </summary>
		/// <param name="where">Where and WhereP parameters are to be used if a where filter should be applied when retrieving the record</param>
		/// <param name="fieldName">Name of the additional field</param>
		/// <param name="fieldValue">Value of the additional field</param>
		/// <param name="pageNo">Page number; default 1</param>
		/// <param name="pageSize">Number of records to retrieve per page - default 25</param>
		/// <returns>List of BiometricFinger Object </returns>
		public async static System.Threading.Tasks.Task<List<BiometricFinger>> FindWhereField(string where, string fieldName, int fieldValue, int pageNo = 1, int pageSize = 25)
		{
			{
				SqlDataReader data;
				try
				{
					data = await Utils.V(Models.BiometricFinger.ALL(where, pageNo, pageSize) + " AND [" + fieldName.Replace("]", "]]") + "] = " + fieldValue.ToString(CultureInfo.InvariantCulture));
					return DTO.BiometricFinger(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
		}

		/// <summary>
		/// Find Records on Table BiometricFinger based on where statement followed by an additional statement; returns a List of BiometricFinger Object
		/// </summary>
		/// <param name="where">Where and WhereP parameters are to be used if a where filter should be applied when retrieving the record</param>
		/// <param name="pageNo">Page number</param>
		/// <param name="pageSize">Number of records to retrieve per page</param>
		/// <param name="suffix">Statement appended to the query</param>
		/// <returns>List of BiometricFinger Object </returns>
		public async static System.Threading.Tasks.Task<List<BiometricFinger>> FindWhereAppend(string where, int pageNo, int pageSize, string suffix)
		{
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			{
				SqlDataReader data;
				try
				{
					data = await Utils.V(Models.BiometricFinger.ALL(where, pageNo, pageSize) + suffix);
					return DTO.BiometricFinger(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
		}

		#endregion

		#region Create

		/// <summary>
		/// Validate BiometricFingerAttachment record by checking all rules and references, then insert it; throw exception if fail
		/// </summary>
		/// <param name="obj">New BiometricFingerAttachment Object</param>
		/// <returns>List of BiometricFingerAttachment Object; throw exception if unsuccessful</returns>
		public async static System.Threading.Tasks.Task<List<BiometricFingerAttachment>> Create(BiometricFingerAttachment obj)
		{
			{
				SqlDataReader data;
				string d0;
				string d1;
				string d3;
				string d4;
				try
				{
					await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
					d0 = "";
					d1 = "";
					d3 = "";
					d4 = "";
					string ds5;
					int i5 = obj.BiometricFingerFK;
					ds5 = Utils.valNull(i5.ToString(CultureInfo.InvariantCulture), true);
					d1 = d1 + ", " + ds5;
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[BiometricFingerFK]";
					d4 = d4 + ", [BiometricFingerFK]=" + ds5;
					ds5 = Utils.valNull(obj.Filename);
					d1 = d1 + ", " + ds5;
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[Filename]";
					d4 = d4 + ", [Filename]=" + ds5;
					ds5 = Utils.valNull(obj.FileSize.ToString(), true);
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[FileSize]";
					d4 = d4 + ", [FileSize]=" + ds5;
					ds5 = Utils.valNull(obj.MimeType);
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[MimeType]";
					d4 = d4 + ", [MimeType]=" + ds5;
					ds5 = Utils.valNull(obj.Notes);
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[Notes]";
					d4 = d4 + ", [Notes]=" + ds5;
					ds5 = Utils.valNull(obj.AttachmentType.ToString(), true);
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[AttachmentType]";
					d4 = d4 + ", [AttachmentType]=" + ds5;
					ds5 = Utils.valNull(obj.CreatedBy.ToString(), true);
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[CreatedBy]";
					d4 = d4 + ", " + ds5;
					ds5 = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
					d3 = d3 + ", " + ds5;
					d0 = d0 + ", " + "[CreatedOn]";
					d4 = d4 + ", " + ds5;
					d3 = d3 + ", " + "null";
					d0 = d0 + ", " + "[UpdatedBy]";
					d4 = d4 + ", [UpdatedBy]=" + "null";
					d3 = d3 + ", " + "null";
					d0 = d0 + ", " + "[UpdatedOn]";
					d4 = d4 + ", [UpdatedOn]=" + "null";
					d3 = d3 + ", " + "0";
					d0 = d0 + ", " + "[IsDeleted]";
					d4 = d4 + ", [IsDeleted]=" + "0";
					data = await Utils.I("BiometricFingerAttachment", d0.Substring(2), d3.Substring(2), d4.Substring(2), d1.Substring(2).Replace("[]", ""));
					return DTO.BiometricFingerAttachment(data);
				}
				catch (Exception e)
				{
					throw e;
				}
				finally
				{
					d0 = null;
					d1 = null;
					d3 = null;
					d4 = null;
				}
			}
		}

		#endregion

		#region Save

		/// <summary>
		/// Validate BiometricFingerAttachment record by checking all rules and references, then update the changed fields; throw exception if fail
		/// </summary>
		/// <param name="obj">BiometricFingerAttachment Object</param>
		/// <returns>List of BiometricFingerAttachment Object, or null if nothing changed; throw exception if unsuccessful</returns>
		public async static System.Threading.Tasks.Task<List<BiometricFingerAttachment>> Save(BiometricFingerAttachment obj)
		{
			{
				SqlDataReader data;
				string d0;
				string d1;
				BiometricFingerAttachment objOld;
				try
				{
					await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
					d0 = "";
					d1 = "";
					objOld = await BiometricFingerAttachmentCheck(obj);
					string ds4;
					int i4 = obj.EntryID;
					ds4 = Utils.valNull(i4.ToString(CultureInfo.InvariantCulture), true);
					d1 = d1 + ", " + ds4;
					string ds5;
					i4 = obj.BiometricFingerFK;
					ds4 = Utils.valNull(i4.ToString(CultureInfo.InvariantCulture), true);
					i4 = objOld.BiometricFingerFK;
					ds5 = Utils.valNull(i4.ToString(CultureInfo.InvariantCulture), true);
					if (ds4 != ds5) d0 = d0 + ", [BiometricFingerFK]=" + ds4;
					ds4 = Utils.valNull(obj.Filename);
					ds5 = Utils.valNull(objOld.Filename);
					if (ds4 != ds5) d0 = d0 + ", [Filename]=" + ds4;
					ds4 = Utils.valNull(obj.FileSize.ToString(), true);
					ds5 = Utils.valNull(objOld.FileSize.ToString(), true);
					if (ds4 != ds5) d0 = d0 + ", [FileSize]=" + ds4;
					ds4 = Utils.valNull(obj.MimeType);
					ds5 = Utils.valNull(objOld.MimeType);
					if (ds4 != ds5) d0 = d0 + ", [MimeType]=" + ds4;
					ds4 = Utils.valNull(obj.Notes);
					ds5 = Utils.valNull(objOld.Notes);
					if (ds4 != ds5) d0 = d0 + ", [Notes]=" + ds4;
					ds4 = Utils.valNull(obj.AttachmentType.ToString(), true);
					ds5 = Utils.valNull(objOld.AttachmentType.ToString(), true);
					if (ds4 != ds5) d0 = d0 + ", [AttachmentType]=" + ds4;
					ds4 = Utils.valNull(obj.UpdatedBy.ToString(), true);
					ds5 = Utils.valNull(objOld.UpdatedBy.ToString(), true);
					if (ds4 != ds5) d0 = d0 + ", [UpdatedBy]=" + ds4;
					ds4 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
					ds5 = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn));
					if (ds4 != ds5) d0 = d0 + ", [UpdatedOn]=" + ds4;
					ds4 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					ds5 = Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					if (ds4 != ds5) d0 = d0 + ", [IsDeleted]=" + ds4;
					if (d0 == "")
					{
						return null;
					}
					data = await Utils.K("BiometricFingerAttachment", d0.Substring(2), d1.Substring(2).Replace("[]", ""));
					return DTO.BiometricFingerAttachment(data);
				}
				catch (Exception e)
				{
					throw e;
				}
				finally
				{
					d0 = null;
					d1 = null;
					objOld = null;
				}
			}
		}

		#endregion

		#region Delete

		/// <summary>
		/// Validate BiometricFingerAttachment record by checking all rules and references, then delete it; throw exception if fail
		/// </summary>
		/// <param name="obj">BiometricFingerAttachment Object</param>
		/// <returns>Return number of row deleted if successful; throw exception if unsuccessful</returns>
		public async static System.Threading.Tasks.Task<int> Delete(BiometricFingerAttachment obj)
		{
			int returnReturn;
			string d0;
			BiometricFingerAttachment objOld;
			try
			{
				await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

				d0 = "";
				objOld = await BiometricFingerAttachmentCheck(obj);
				string ds2;
				ds2 = obj.EntryID.ToString(CultureInfo.InvariantCulture);
				if (string.IsNullOrEmpty(ds2)) ds2 = "null";
				d0 = d0 + ", " + ds2;

				returnReturn = await Utils.M("BiometricFingerAttachment", d0.Substring(2).Replace("[]", ""));
				return returnReturn;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				d0 = null;
				objOld = null;
			}
		}

		#endregion

	}
}
