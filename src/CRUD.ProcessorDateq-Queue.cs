/*
 * Reads ProcessorDateq rows by composing SELECT text for V and mapping the reader through
 * DTO.ProcessorDateq, and writes Queue rows by composing column, value and condition strings for
 * I, K or M against Table plus "_Log". Every read overload that appends caller text checks it
 * first: IDsFrom and IDsTo must be numeric or Constants.SqlValueNULL, ColumnName must pass
 * IsColumnName and WhereClause must pass IsFilterCondition. C, U and D each await
 * BusinessLogic.ValidateBeforePost with their matching CrudAction before building any text. U and
 * D load the stored row through CreateAtQueue; U appends only changed fields and returns null when
 * none changed, while D builds an EntryID condition only.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static System.Threading.Tasks.Task<List<ProcessorDateq>> R_ProcessorDateq(int EntryID)
		{
			// The EntryID is rendered with the invariant culture, so the SQL digits do not vary
			// with server settings.
			System.Data.SqlClient.SqlDataReader dt = await V("SELECT * FROM ProcessorDateq A WHERE A.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ProcessorDateq(dt);
		}

		public async static System.Threading.Tasks.Task<List<ProcessorDateq>> R_ProcessorDateq(string IDsFrom, string IDsTo)
		{
			// Each bound must equal Constants.SqlValueNULL, ignoring case, or parse as an int;
			// flow only receives the parse result, and the original string is what gets
			// concatenated.
			if (IDsFrom.ToLower() != Constants.SqlValueNULL && !int.TryParse(IDsFrom, out int flow))
				throw new Exception("IDsFrom is not all or a number.");
			if (IDsTo.ToLower() != Constants.SqlValueNULL && !int.TryParse(IDsTo, out flow))
				throw new Exception("IDsTo is not all or a number.");

			// SQL BETWEEN is inclusive, so bounds "3" and "7" select entries 3 through 7.
			System.Data.SqlClient.SqlDataReader dt = await V("SELECT * FROM ProcessorDateq A WHERE A.EntryID between " + IDsFrom + " AND " + IDsTo);
			return DTO.ProcessorDateq(dt);
		}

		public async static System.Threading.Tasks.Task<List<ProcessorDateq>> R_ProcessorDateq(string SearchText, int LoginID, int OwnerFK)
		{
			// All filtering by SearchText, LoginID and OwnerFK comes from the text that
			// ProcessorDateq.ALL returns.
			System.Data.SqlClient.SqlDataReader dt = await V(Models.ProcessorDateq.ALL(SearchText, LoginID, OwnerFK));
			return DTO.ProcessorDateq(dt);
		}

		public async static System.Threading.Tasks.Task<List<ProcessorDateq>> R_ProcessorDateq(string SearchText, string ColumnName, int ColumnValue, int LoginID, int OwnerFK)
		{
			// ColumnName is concatenated into the SQL, so IsColumnName must accept it first;
			// ColumnValue is an int. For example, "OwnerFK" and 5 append " AND A.OwnerFK=5" after
			// the ALL text.
			if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
			System.Data.SqlClient.SqlDataReader dt = await V(Models.ProcessorDateq.ALL(SearchText, LoginID, OwnerFK) + " AND A." + ColumnName + "=" + ColumnValue.ToString(CultureInfo.InvariantCulture));
			return DTO.ProcessorDateq(dt);
		}

		public async static System.Threading.Tasks.Task<List<ProcessorDateq>> R_ProcessorDateq(string SearchText, int LoginID, int OwnerFK, string WhereClause)
		{
			// WhereClause is appended raw, so IsFilterCondition must accept it or an exception is
			// thrown before V is called.
			if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader dt = await V(Models.ProcessorDateq.ALL(SearchText, LoginID, OwnerFK) + WhereClause);
			return DTO.ProcessorDateq(dt);
		}

		public async static System.Threading.Tasks.Task<List<Queue>> C(Queue Queue)
		{
			await BusinessLogic.ValidateBeforePost(Queue, Utils.CrudAction.Create);

			// colsBuilder collects column names, valuesBuilder collects values each preceded by
			// Constants.DelimiterInSql, tempLogSaveNewDataByLevel collects name=value pairs, and
			// keysBuilder gets " AND" conditions only for QueueName and OwnerFK.
			string colsBuilder = "";
			string keysBuilder = "";
			string valuesBuilder = "";
			string tempLogSaveNewDataByLevel = "";
			string strValue;
			strValue = valNull(Queue.QueueName);
			keysBuilder = keysBuilder + " AND QueueName=" + strValue;
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",QueueName=" + strValue;
			colsBuilder += ",QueueName";
			// Non-string values such as OwnerFK pass true to valNull, while string fields such as
			// QueueName are passed without it.
			strValue = valNull(Queue.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
			keysBuilder = keysBuilder + " AND OwnerFK=" + strValue;
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",OwnerFK=" + strValue;
			colsBuilder += ",OwnerFK";
			strValue = valNull(Queue.SortOrder);
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",SortOrder=" + strValue;
			colsBuilder += ",SortOrder";
			strValue = valNull(Queue.IsInternal.ToString(CultureInfo.InvariantCulture), true);
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",IsInternal=" + strValue;
			colsBuilder += ",IsInternal";
			strValue = valNull(Queue.QueueRequirements);
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",QueueRequirements=" + strValue;
			colsBuilder += ",QueueRequirements";
			strValue = valNull(Queue.CreatedBy.ToString(), true);
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",CreatedBy=" + strValue;
			colsBuilder += ",CreatedBy";
			strValue = valNull(ToDateString(Queue.CreatedOn));
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",CreatedOn=" + strValue;
			colsBuilder += ",CreatedOn";
			// On create, UpdatedBy and UpdatedOn are always Constants.SqlValueNULL and IsDeleted
			// is always Constants._0, whatever the caller set.
			strValue = Constants.SqlValueNULL;
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",UpdatedBy=" + strValue;
			colsBuilder += ",UpdatedBy";
			strValue = Constants.SqlValueNULL;
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",UpdatedOn=" + strValue;
			colsBuilder += ",UpdatedOn";
			strValue = Constants._0;
			valuesBuilder = valuesBuilder + Constants.DelimiterInSql + strValue;
			tempLogSaveNewDataByLevel = tempLogSaveNewDataByLevel + ",IsDeleted=" + strValue;
			colsBuilder += ",IsDeleted";

			// Substring(1) drops the leading comma, Substring(2) removes the leading characters
			// that must equal DelimiterInSql's length, and Substring(5) drops " AND ", leaving for
			// example "QueueName=x AND OwnerFK=y" before the SqlValueStart replacement.
			System.Data.SqlClient.SqlDataReader dt = await I(Table + "_Log", colsBuilder.Substring(1), valuesBuilder.Substring(2), tempLogSaveNewDataByLevel.Substring(1), keysBuilder.Substring(5).Replace(Constants.SqlValueStart, Constants.SqlValueStart_ForCommaReplacement));

			return DTO.Queue(dt);
		}


		public async static System.Threading.Tasks.Task<List<Queue>> U(Queue Queue)
		{
			await BusinessLogic.ValidateBeforePost(Queue, Utils.CrudAction.Edit);

			string colsBuilder = "";
			string tempLogSaveNewDataByLevel = "";
			string previousValue;
			string strValue;
			// The stored Queue is loaded first so each field can be compared against its saved
			// value.
			Queue Queue_Previous = await CreateAtQueue(Queue);
			string entryIDToLog = valNull(Queue.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// The condition holds only EntryID; its leading " AND " is removed later by
			// Substring(5).
			tempLogSaveNewDataByLevel += " AND EntryID=" + entryIDToLog;

			// Both sides go through the same valNull rendering, so equal values compare equal as
			// strings; CreatedBy and CreatedOn are never compared, so this update cannot change
			// them.
			previousValue = valNull(Queue_Previous.QueueName);
			strValue = valNull(Queue.QueueName);
			if (previousValue != strValue)
				colsBuilder += ",QueueName=" + strValue;
			previousValue = valNull(Queue_Previous.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
			strValue = valNull(Queue.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
			if (previousValue != strValue)
				colsBuilder += ",OwnerFK=" + strValue;
			previousValue = valNull(Queue_Previous.SortOrder);
			strValue = valNull(Queue.SortOrder);
			if (previousValue != strValue)
				colsBuilder += ",SortOrder=" + strValue;
			previousValue = valNull(Queue_Previous.IsInternal.ToString(CultureInfo.InvariantCulture), true);
			strValue = valNull(Queue.IsInternal.ToString(CultureInfo.InvariantCulture), true);
			if (previousValue != strValue)
				colsBuilder += ",IsInternal=" + strValue;
			previousValue = valNull(Queue_Previous.QueueRequirements);
			strValue = valNull(Queue.QueueRequirements);
			if (previousValue != strValue)
				colsBuilder += ",QueueRequirements=" + strValue;
			previousValue = valNull(Queue_Previous.UpdatedBy.ToString(), true);
			strValue = valNull(Queue.UpdatedBy.ToString(), true);
			if (previousValue != strValue)
				colsBuilder += ",UpdatedBy=" + strValue;
			previousValue = valNull(ToDateString(Queue_Previous.UpdatedOn));
			strValue = valNull(ToDateString(Queue.UpdatedOn));
			if (previousValue != strValue)
				colsBuilder += ",UpdatedOn=" + strValue;
			previousValue = valNull(Queue_Previous.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			strValue = valNull(Queue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (previousValue != strValue)
				colsBuilder += ",IsDeleted=" + strValue;

			// With no differing field, null is returned and K is never called, so callers must
			// handle a null result.
			if (colsBuilder == "")
				return null;
			else
			{
				// Substring(1) removes the leading comma from the changed-column list before it is
				// passed to K with the EntryID condition.
				System.Data.SqlClient.SqlDataReader dt = await K(Table + "_Log", colsBuilder.Substring(1), tempLogSaveNewDataByLevel.Substring(5).Replace(Constants.SqlValueStart, Constants.SqlValueStart_ForCommaReplacement));
				return DTO.Queue(dt);
			}

		}

		public async static System.Threading.Tasks.Task<int> D(Queue Queue)
		{
			await BusinessLogic.ValidateBeforePost(Queue, Utils.CrudAction.Delete);

			string tempLogSaveNewDataByLevel = "";
			// The stored row is loaded through CreateAtQueue before the delete condition is built.
			Queue Queue_Previous = await CreateAtQueue(Queue);
			string entryIDToLog = Queue.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryIDToLog))
				entryIDToLog = Constants.SqlValueNULL;
			tempLogSaveNewDataByLevel += " AND EntryID=" + entryIDToLog;


			// The int returned by M is passed back to the caller unchanged.
			int flag = await M(Table + "_Log", tempLogSaveNewDataByLevel.Substring(5).Replace(Constants.SqlValueStart, Constants.SqlValueStart_ForCommaReplacement));
			return flag;
		}
	}
}
