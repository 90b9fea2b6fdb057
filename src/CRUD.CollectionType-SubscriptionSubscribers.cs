/*
 * Writes CollectionType rows and reads SubscriptionSubscribers within the CRUD partial class;
 * Post, Put and Delete are instance methods, so they need a CRUD object, unlike the static
 * readers. Each write calls ValidateBeforePost with its CrudAction, builds text from record values
 * and OTWB.B calls, and hands it to Utils.I, Utils.K or Utils.M. Put and Delete first go through
 * UpdateCollectionType for the version and ownership checks, and Put sends only columns whose text
 * differs from the stored copy. The SubscriptionSubscribers methods check their inputs, then map
 * the reader from Utils.V through DTO.SubscriptionSubscribers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		// CollectionType
		public async Task<List<CollectionType>> Post(CollectionType collectionTypeInput)
		{
			// Validation runs before any text is built, so a rejected record causes no insert.
			await BusinessLogic.ValidateBeforePost(collectionTypeInput, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

			CollectionType obProp = collectionTypeInput;

			// fields, fieldNames and fieldValues gain one entry per column and are cut with
			// Substring(2) before Utils.I. ssql receives only the CollectionTypeName entry and is
			// cut with Substring(5).
			string fields = "";
			string fieldNames = "";
			string fieldValues = "";
			string ssql = "";
			string transCode = "";

			// prepare values for sql
			transCode = ErpWeb.Services.MyCode.Utils.valNull(obProp.CollectionTypeName);
			// transCode is reused for every column, but only this first value also goes into ssql.
			ssql = ssql + OTWB.B(1991182) + transCode;
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1991235);
			fieldValues = fieldValues + OTWB.B(1991276) + transCode;
			transCode = ErpWeb.Services.MyCode.Utils.valNull(obProp.CurrencyFK.ToString(), true);
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1506533);
			fieldValues = fieldValues + OTWB.B(1506558) + transCode;
			// A missing MaxAmount becomes an empty string first, so Utils.valNull always receives
			// a non-null string here.
			transCode = ErpWeb.Services.MyCode.Utils.valNull(obProp.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1591842);
			fieldValues = fieldValues + OTWB.B(1591865) + transCode;
			transCode = ErpWeb.Services.MyCode.Utils.valNull(obProp.CreatedBy.ToString(), true);
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1492285);
			fieldValues = fieldValues + OTWB.B(1492308) + transCode;
			transCode = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obProp.CreatedOn));
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1492337);
			fieldValues = fieldValues + OTWB.B(1492360) + transCode;
			// The last three columns take fixed OTWB.B values instead of values from the input
			// record.
			transCode = OTWB.B(1525);
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1492389);
			fieldValues = fieldValues + OTWB.B(1492412) + transCode;
			transCode = OTWB.B(1525);
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1492441);
			fieldValues = fieldValues + OTWB.B(1492464) + transCode;
			transCode = OTWB.B(1534);
			fieldNames = fieldNames + OTWB.B(2226) + transCode;
			fields += OTWB.B(1492493);
			fieldValues = fieldValues + OTWB.B(1492516) + transCode;

			// execute insert
			List<CollectionType> retVal = DTO.CollectionType(await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1991323), fields.Substring(2), fieldNames.Substring(2), fieldValues.Substring(2), ssql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));

			return retVal;
		}

		// CollectionType
		public async Task<List<CollectionType>> Put(CollectionType collectionTypeInput)
		{
			// Edit validation runs before the stored row is read.
			await BusinessLogic.ValidateBeforePost(collectionTypeInput, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

			CollectionType obPropOld;
			CollectionType obProp = collectionTypeInput;

			// fields collects only changed assignments. fieldValues and fieldValuesOld hold the
			// new text and the stored text for one column at a time.
			string fields = "";
			string fieldValues = "";
			string fieldValuesOld = "";
			string ssql = "";

			// read old record from db
			obPropOld = await CRUD.UpdateCollectionType(collectionTypeInput);

			// prepare values for sql
			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(obProp.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// ssql holds the EntryID condition that selects the row; the key is never part of the
			// changes.
			ssql = ssql + OTWB.B(1492638) + fieldValues;

			// cannot change a pk

			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(obProp.CollectionTypeName);
			fieldValuesOld = ErpWeb.Services.MyCode.Utils.valNull(obPropOld.CollectionTypeName);
			// Values are compared as formatted text, so a column whose text matches on both sides
			// is left out of the update.
			if (fieldValues != fieldValuesOld)
				fields = fields + OTWB.B(1991276) + fieldValues;

			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(obProp.CurrencyFK.ToString(), true);
			fieldValuesOld = ErpWeb.Services.MyCode.Utils.valNull(obPropOld.CurrencyFK.ToString(), true);
			if (fieldValues != fieldValuesOld)
				fields = fields + OTWB.B(1506558) + fieldValues;

			// MaxAmount is coalesced to an empty string on both sides before the comparison.
			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(obProp.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			fieldValuesOld = ErpWeb.Services.MyCode.Utils.valNull(obPropOld.MaxAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (fieldValues != fieldValuesOld)
				fields = fields + OTWB.B(1591865) + fieldValues;

			// cannot update because CreatedBy is read only

			// cannot update because CreatedOn is read only

			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(obProp.UpdatedBy.ToString(), true);
			// UpdatedBy and UpdatedOn come from the caller's record and are written only when they
			// differ from the stored values.
			fieldValuesOld = ErpWeb.Services.MyCode.Utils.valNull(obPropOld.UpdatedBy.ToString(), true);
			if (fieldValues != fieldValuesOld)
				fields = fields + OTWB.B(1492412) + fieldValues;

			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obProp.UpdatedOn));
			fieldValuesOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obPropOld.UpdatedOn));
			if (fieldValues != fieldValuesOld)
				fields = fields + OTWB.B(1492464) + fieldValues;

			fieldValues = ErpWeb.Services.MyCode.Utils.valNull(obProp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			fieldValuesOld = ErpWeb.Services.MyCode.Utils.valNull(obPropOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (fieldValues != fieldValuesOld)
				fields = fields + OTWB.B(1492516) + fieldValues;

			// When no column differs, the method returns null without calling Utils.K, so callers
			// must handle null as well as a list.
			if (fields == "")
				return null;

			List<CollectionType> retVal = DTO.CollectionType(await ErpWeb.Services.MyCode.Utils.K(OTWB.B(1991323), fields.Substring(2), ssql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));

			return retVal;
		}

		// CollectionType
		public async Task<int> Delete(CollectionType collectionTypeInput)
		{
			// After Delete validation, UpdateCollectionType runs the version and ownership checks;
			// a failure throws before anything is removed.
			await BusinessLogic.ValidateBeforePost(collectionTypeInput, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);


			CollectionType obProp;

			string obPropSQL = "";
			string ssql = "";

			// read old record from db
			obProp = await CRUD.UpdateCollectionType(collectionTypeInput);

			// prepare values for sql
			obPropSQL = collectionTypeInput.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(obPropSQL))
				obPropSQL = OTWB.B(1525);
			// The key condition is built and cut the same way as in Put, and the int from Utils.M
			// is returned unchanged.
			ssql = ssql + OTWB.B(1492638) + obPropSQL;

			int retVal = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(1991323), ssql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

			return retVal;
		}

		// SubscriptionSubscribers


		public static async Task<List<SubscriptionSubscribers>> GetSubscriptionSubscribers(string filter, int offset, int count)
		{
			// filter, offset and count go to SubscriptionSubscribers.ALL unchanged.
			return DTO.SubscriptionSubscribers(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SubscriptionSubscribers.ALL(filter, offset, count)));
		}


		public static async Task<List<SubscriptionSubscribers>> GetSubscriptionSubscribersWhere(string filter, int offset, int count, string condition)
		{
			// condition is appended after the ALL text only once IsFilterCondition accepts it.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			return DTO.SubscriptionSubscribers(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SubscriptionSubscribers.ALL(filter, offset, count) + condition));

		}


		public static async Task<List<SubscriptionSubscribers>> GetSubscriptionSubscribersByColumn(string filter, string column, int value, int offset, int count)
		{
			// column is placed in the text as given, so it must pass IsColumnName. value is an int
			// formatted with the invariant culture.
			if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
			return DTO.SubscriptionSubscribers(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SubscriptionSubscribers.ALL(filter, offset, count) + OTWB.B(1493668) + column + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));

		}


		public static async Task<List<SubscriptionSubscribers>> GetSubscriptionSubscribersByKey(int key)
		{
			// key is an int, so the text appended to the OTWB.B prefix contains only digits and an
			// optional minus sign.
			return DTO.SubscriptionSubscribers(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1990630) + key.ToString(CultureInfo.InvariantCulture)));

		}


		public static async Task<List<SubscriptionSubscribers>> SearchSubscriptionSubscribers(string firstId, string secondId, string text, string date)
		{

			// Each of the four arguments is checked unless its lowercase form equals OTWB.B(1525).
			// All four must be non-null, because ToLower on null throws NullReferenceException.
			if (!(firstId.ToLower() == OTWB.B(1525)))
			{

				// firstId must parse as an int; '42' passes, while '42a' throws.
				if (!int.TryParse(firstId, out _))
				{
					throw (new Exception(OTWB.B(1562533)));
				}
			}

			if (!(secondId.ToLower() == OTWB.B(1525)))
			{

				if (!int.TryParse(secondId, out _))
				{
					throw (new Exception(OTWB.B(1988353)));
				}
			}

			if (!(text.ToLower() == OTWB.B(1525)))
			{

				// Text over 150 characters is rejected, and exactly 150 passes.
				if (text.Length > 150)
				{
					throw (new Exception(OTWB.B(1990764)));
				}
			}

			if (!(date.ToLower() == OTWB.B(1525)))
			{

				// DateTime.TryParse uses the current culture, so which date strings pass depends
				// on the server's culture settings.
				if (!DateTime.TryParse(date, out _))
				{
					throw (new Exception(OTWB.B(1495405)));
				}
			}

			// firstId, secondId and date go into the text exactly as given once checked; only text
			// goes through Utils.SingleQuotesExceptNull.
			return DTO.SubscriptionSubscribers(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1990904) + firstId + OTWB.B(1987906) + secondId + OTWB.B(1991044) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(text) + OTWB.B(1991133) + date));

		}


	}
}
