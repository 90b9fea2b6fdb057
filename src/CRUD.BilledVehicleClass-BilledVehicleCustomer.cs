using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#if REPEAT // built in CRUD.BilledVehicleAttachmentType-BilledVehicleClass.cs
		async public static Task<int> Delete(BilledVehicleClass Item)
		{
			await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Delete);
			var SQLCommandParameters = "";
			var Val = await LoadOriginal(Item); //to get row version field and Deleted in the instance for use in digital signature
			var strEntryID = Item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(strEntryID))
			{
				strEntryID = "null";
			}
			SQLCommandParameters = SQLCommandParameters + "BilledVehicle" + strEntryID;
			return await MyCode.Utils.ExecuteProcedure("Cx_WA_BilledVehicle_DEL", SQLCommandParameters.Substring(5).Replace("><", "\',\'"));
		}
		#endif

		async public static Task<BilledVehicleClass> Update(BilledVehicleClass Item)
		{
			var Original = await BilledVehicleClass(Item.EntryID); //to get row version field and Deleted in the instance for use in digital signature

			if (Original == null || Original.Count != 1)
				throw new Exception("This record is being edited by another user and your changes cannot be saved at this time. You need to start again after logging out & back in. Our apologies for the inconvenience.");

			if (Original[0].SysRowVersion != Item.SysRowVersion)
				throw new Exception("This record is being edited/deleted by same user on another session/browser and your changes cannot be saved at this time. You need to start again after closing/reopening your Browser. Our apologies for the inconvenience.");

			if (Item.UpdatedBy != null && Original[0].CreatedBy != null && Original[0].CreatedBy != Item.UpdatedBy)
			{
				var UserInstance = await ErpWeb.Services.Models.DTO.Config("Select * from SecUsers where UserEntryID=" + Item.UpdatedBy + " and TenantFK is null");
				if (UserInstance != null && UserInstance.Count > 0)
					return Original[0];
				var User = await ErpWeb.Services.Models.DTO.UserData("Select * from SecUsers where TenantFK IN (Select Value from Config where Module=\'Security\' AND [Key]=\'MyTenantFilter\' AND [UserFK]=" +
						   MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND [SessionID]=" +
						   MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ") AND [UserEntryID]=" +
						   Original[0].CreatedBy + " AND Parent=" + 1.ToString() + " AND IsSuperUser=" + 1.ToString());
				if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
				{
					var NOO = await ErpWeb.Services.MyCode.Utils.GetDTAsync("DECLARE @Result1 varchar(50), @Result2 varchar(50) EXEC Cx_GetNumOfObjects \'SecUserDevices\', @Option1 = \'Filter1\', @Value1 = " + Item.UpdatedBy + ",@Option2 = \'Filter2\', @Value2 = " + Original[0].CreatedBy + ", @Parameter1  = \'Accepted\',@Parameter2  = \'1\', @Filter =\' and Devices.Deleted=0\', @c1 = @Result1 output, @c2 = @Result2 output  select iif(@Result1 < @Result2,\'true\',\'false\') as Result", false, "", "");
					if (NOO == null || NOO.Rows.Count == 0 || NOO.Rows[0][0].ToString() == "false")
					{
						throw new Exception("Updating record failed! Access denied, maximum device count exceeded. Visit your account settings to manage your devices.");
					}
					NOO = null;
				}
				UserInstance = null;
				User = null;
			}
			return Original[0];
		}

		async public static Task<List<BilledVehicleClass>> BilledVehicleClass()
		{
			var MyReader = await MyCode.Utils.V(ErpWeb.Services.Models.BilledVehicleClass.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
			return DTO.BilledVehicleClass(MyReader);
		} //ALL with paging

		async public static Task<List<BilledVehicleClass>> BilledVehicleClass(int EntryID)
		{
			var MyReader = await MyCode.Utils.V("SELECT *  FROM Cx_WA_BilledVehicle_AV Where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.BilledVehicleClass(MyReader);
		}

		async public static Task<List<BilledVehicleClass>> APISearch(string SearchWord)
		{
			if (!(SearchWord.ToLower() == "null") && SearchWord.Length > 150)
				throw new Exception("Search Word exceeds limits!");
			var MyReader = await MyCode.Utils.V("SELECT *  FROM Cx_WA_BilledVehicle_AV Where SearchField=" + MyCode.Utils.SingleQuotesExceptNull(SearchWord) + "");
			return DTO.BilledVehicleClass(MyReader);
		}

		async public static Task<List<BilledVehicleClass>> BilledVehicleClass(string Filter, int PageNumber, int PageSize)
		{
			var MyReader = await MyCode.Utils.V(ErpWeb.Services.Models.BilledVehicleClass.ALL(Filter, PageNumber, PageSize)); //All with paging
			return DTO.BilledVehicleClass(MyReader);
		}

		async public static Task<List<BilledVehicleClass>> BilledVehicleClass(string Filter, string FieldName, int FieldValue, int PageNumber, int PageSize)
		{
			if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
			var MyReader = await MyCode.Utils.V(ErpWeb.Services.Models.BilledVehicleClass.ALL(Filter, PageNumber, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)); //All with paging and field filter
			return DTO.BilledVehicleClass(MyReader);
		}

		async public static Task<List<BilledVehicleClass>> BilledVehicleClass(string Filter, int PageNumber, int PageSize, string OrderBy)
		{
			if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
			var MyReader = await MyCode.Utils.V(ErpWeb.Services.Models.BilledVehicleClass.ALL(Filter, PageNumber, PageSize) + OrderBy); //All with paging and OrderBy
			return DTO.BilledVehicleClass(MyReader);
		}

		//Create
		async public static Task<List<BilledVehicleCustomer>> Create(BilledVehicleCustomer Item)
		{
			await BusinessLogic.ValidateBeforePost(Item, MyCode.Utils.CrudAction.Create);
			var SQLCommandParameters = "";
			var SQLCommandFields = "";
			var SQLCommandValues = "";
			var Sn = "";
			var Val = "";
			Val = MyCode.Utils.valNull(Item.BilledVehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			SQLCommandParameters = SQLCommandParameters + " AND BilledVehicleFK=" + Val;
			SQLCommandFields = SQLCommandFields + ", BilledVehicleFK";
			SQLCommandValues = SQLCommandValues + ", " + Val;
			Sn = Sn + ", BilledVehicleFK=" + Val;
			Val = MyCode.Utils.valNull(Item.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			SQLCommandValues = SQLCommandValues + ", " + Val;
			SQLCommandFields += ", CustomerFK";
			Sn = Sn + ", CustomerFK=" + Val;
			Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Item.DateStarted));
			SQLCommandParameters = SQLCommandParameters + " AND DateStarted=" + Val;
			SQLCommandValues = SQLCommandValues + ", " + Val;
			SQLCommandFields += ", DateStarted";
			Sn = Sn + ", DateStarted=" + Val;
			Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Item.DateStopped));
			SQLCommandValues = SQLCommandValues + ", " + Val;
			SQLCommandFields += ", DateStopped";
			Sn = Sn + ", DateStopped=" + Val;
			Val = MyCode.Utils.valNull(Item.CreatedBy.ToString(), true);
			SQLCommandFields += ", CreatedBy";
			SQLCommandValues = SQLCommandValues + ", " + Val;
			Sn = Sn + ", CreatedBy=" + Val;
			Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Item.CreatedOn));
			SQLCommandValues = SQLCommandValues + ", " + Val;
			SQLCommandFields += ", CreatedOn";
			Sn = Sn + ", CreatedOn=" + Val;
			Val = "null";
			SQLCommandValues = SQLCommandValues + ", " + Val;
			SQLCommandFields += ", UpdatedBy";
			Sn = Sn + ", UpdatedBy=" + Val;
			Val = "null";
			SQLCommandFields += ", UpdatedOn";
			SQLCommandValues = SQLCommandValues + ", " + Val;
			Sn = Sn + ", UpdatedOn=" + Val;
			SQLCommandFields += ", SysRowVersion";
			Val = "0";
			SQLCommandValues = SQLCommandValues + ", " + Val;
			Sn = Sn + ", SysRowVersion=" + Val;
			var MyReader = await MyCode.Utils.I("BILLEDVEHICLECUSTOMER", SQLCommandFields.Substring(2), SQLCommandValues.Substring(2), Sn.Substring(2), SQLCommandParameters.Substring(5).Replace("><", "\',\'")); //Execute command return reader
			return DTO.BilledVehicleCustomer(MyReader);
		} //Create

	}
}
