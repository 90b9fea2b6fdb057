using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static Task<List<NfcCollector>> NfcCollector()
		{
			var utils = (Utils.V((ErpWeb.Services.Models.NfcCollector.ALL("",1,25))));
			return DTO.NfcCollector(await utils);
		}
		public async static Task<List<NfcCollector>> NfcCollector(int EntryID)
		{
			var utils = (Utils.V("SELECT * FROM NfcCollector WHERE EntryId=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			return DTO.NfcCollector(await utils);
		}
		
		public async static Task<List<NfcCollector>> NfcCollector(string SearchQ, string FieldName, int FieldValue, int PageNumber, int PageSize){
			var utils = (Utils.V(ErpWeb.Services.Models.NfcCollector.ALL(SearchQ, PageNumber, PageSize) + " AND " + QuoteIdentifier(FieldName) + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			return DTO.NfcCollector(await utils);
		}
		#if REPEAT // built in CRUD.HealthInsurancePlan-HealthInsurancePremium.cs
		private static string QuoteIdentifier(string name)
		{
			if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("Column name is required.", nameof(name));
			var parts = name.Trim().Split('.');
			return string.Join(".", Array.ConvertAll(parts, p => "[" + p.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
		}
		#endif
		public async static Task<List<NfcCollector>> NfcCollector(string PageNumber, string PageSize){
			int p,s; if(PageNumber.ToLower() != "null" &&  !int.TryParse(PageNumber, out p) ){throw new Exception("PageNumber unable to convert string to integer, sql injection protection!");}
		if(PageSize.ToLower() != "null" &&  !int.TryParse(PageSize, out s) ){throw new Exception("PageSize unable to convert string to integer, sql injection protection!");}
			var utils = (Utils.V("SELECT * FROM NfcCollector WHERE QFilter=0 ORDER BY EntryID DESC OFFSET (" + PageNumber + " - 1) * " + PageSize + " ROWS FETCH NEXT " + PageSize + " ROWS ONLY") );
			return DTO.NfcCollector(await utils);
		}
        public async static Task<List<NfcCollector>> NfcCollector(string SearchQ, int PageNumber, int PageSize){
			var utils = (Utils.V(ErpWeb.Services.Models.NfcCollector.ALL(SearchQ, PageNumber, PageSize)));
			return DTO.NfcCollector(await utils);
		}
        public async static Task<List<NfcCollector>> NfcCollector(string SearchQ, int PageNumber, int PageSize, string WH){
			if (!IsFilterCondition(WH)) throw new Exception("Invalid filter");
			var utils = (Utils.V(ErpWeb.Services.Models.NfcCollector.ALL(SearchQ, PageNumber, PageSize) + WH));
			return DTO.NfcCollector(await utils);
		}
		
		public async static Task<NfcCollector> NfcCollectorCheck(NfcCollector x)
        {
			var DATA = await NfcCollector(x.EntryID);
			if(DATA == null || DATA.Count != 1) throw new Exception("PJK=2.K41.K1.V: Failed Read Data.");
			var o = DATA[0];
			if(o.SysRowVersion != x.SysRowVersion) throw new Exception("Tampering Record Detected, You can't save this data!");
			
			if(x.UpdatedBy == null || o.CreatedBy == null
				|| o.CreatedBy.Value == x.UpdatedBy.Value) return o;
			
			// VALIDATE PRIVILEGE
			var PRIV = await DTO.Config("PRV0012_Validate NfcCollector_Update Data Acess_UserEntryID_" + x.UpdatedBy.Value.ToString() + "_WH_0=0");
			if(PRIV != null && PRIV.Count > 0) return o;
			
			var UserData = await DTO.UserData("EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") 
				+ " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")
				+ " AND def1.ToUserFK IN (SELECT " + nameof(UserGroup) + "EntryID FROM " + nameof(UserGroup) + " dx WHERE dx.UserFK=" + o.CreatedBy.Value.ToString() 
				+ " AND dx.WithdrawalOn IS NULL AND dx.IsHiddenUserForUser=" + 1.ToString() + " AND  dx.Wh_0=" + 1.ToString() );
			if(UserData == null || UserData.Count == 0 || !UserData[0].IsActive || UserData[0].IsDeleted) return o;
			
			//- Check Friends.
			var FriendStatus = await Utils.GetDTAsync(@"SELECT 'Friend' FROM Friend 
wHERE M_FriendID_0F=" + x.UpdatedBy.Value.ToString() 
			+" AND M_FriendID_0T=" + o.CreatedBy.Value.ToString() 
			+" AND RequestOn IS NOT NULL AND AcceptedOn IS NOT NULL AND QFilter=0;");
            if(FriendStatus == null || FriendStatus.Rows.Count == 0 || FriendStatus.Rows[0][0].ToString() != nameof(Friend)) throw new Exception("PJK=2.K41.K1.V: You are not authorize to View!");
            FriendStatus = null;

			return o;
		}
		
		public async static Task<List<UserDeviceNotice>> C(UserDeviceNotice x)
		{
			await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);
			
			string Fields = ""; 
			string FieldsName = ""; // This is used for Log Output
			string SQLParam = "";
			string SQLVal = "";
			string Val = "";
			
			Val = x.UserDeviceTokenFK.ToString(System.Globalization.CultureInfo.InvariantCulture)
					; Val = Utils.valNull(Val, true);
						SQLParam = SQLParam + " AND " + nameof(x.UserDeviceTokenFK) + " = " + Val;
						SQLVal = SQLVal + ", " + Val;
						FieldsName = FieldsName + ", " + nameof(x.UserDeviceTokenFK) + " = " + Val;
						Fields = Fields + ", " + nameof(x.UserDeviceTokenFK);
						
			Val = Utils.valNull(x.MessageToDevice);
			SQLParam = SQLParam + " AND " + nameof(x.MessageToDevice) + " = " + Val;
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.MessageToDevice) + " = " + Val;
			Fields = Fields + ", " + nameof(x.MessageToDevice);
						
			Val = Utils.valNull(Utils.ToDateString(x.ScheduledDeliveryDate));
			SQLParam = SQLParam + " AND " + nameof(x.ScheduledDeliveryDate) + " = " + Val;
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.ScheduledDeliveryDate) + " = " + Val;
			Fields = Fields + ", " + nameof(x.ScheduledDeliveryDate);
						
			Val = Utils.valNull(Utils.ToDateString(x.ActualDeliveryDate));
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.ActualDeliveryDate) + " = " + Val;
			Fields = Fields + ", " + nameof(x.ActualDeliveryDate);
						
			Val = Utils.valNull(Utils.ToDateString(x.ResponseDate));
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.ResponseDate) + " = " + Val;
			Fields = Fields + ", " + nameof(x.ResponseDate);
						
			Val = Utils.valNull(x.ResponseFromDevice);
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.ResponseFromDevice) + " = " + Val;
			Fields = Fields + ", " + nameof(x.ResponseFromDevice);
						
			Val = Utils.valNull(x.ResponseCount.ToString(), true);
			SQLParam = SQLParam + " AND " + nameof(x.ResponseCount) + " = " + Val;
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.ResponseCount) + " = " + Val;
			Fields = Fields + ", " + nameof(x.ResponseCount);
						
			Val = x.MobileAppFK.ToString(System.Globalization.CultureInfo.InvariantCulture)
					; Val = Utils.valNull(Val, true);
						SQLParam = SQLParam + " AND " + nameof(x.MobileAppFK) + " = " + Val;
						SQLVal = SQLVal + ", " + Val;
						FieldsName = FieldsName + ", " + nameof(x.MobileAppFK) + " = " + Val;
						Fields = Fields + ", " + nameof(x.MobileAppFK);
						
			Val = x.SenderDeviceFK.ToString(System.Globalization.CultureInfo.InvariantCulture)
					; Val = Utils.valNull(Val, true);
						SQLVal = SQLVal + ", " + Val;
						FieldsName = FieldsName + ", " + nameof(x.SenderDeviceFK) + " = " + Val;
						Fields = Fields + ", " + nameof(x.SenderDeviceFK);
						
			Val = Utils.valNull(x.SenderNotes);
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.SenderNotes) + " = " + Val;
			Fields = Fields + ", " + nameof(x.SenderNotes);
						
			Val = Utils.valNull(Utils.ToDateString(x.SenderProcessedDate));
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.SenderProcessedDate) + " = " + Val;
			Fields = Fields + ", " + nameof(x.SenderProcessedDate);
						
			Val = Utils.valNull(x.CreatedBy.ToString(), true);
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.CreatedBy) + " = " + Val;
			Fields = Fields + ", " + nameof(x.CreatedBy);
			
			Val = Utils.valNull(Utils.ToDateString(x.CreatedOn));
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.CreatedOn) + " = " + Val;
			Fields = Fields + ", " + nameof(x.CreatedOn);
			
			Val = "null";
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.CreatedDevice) + " = " + Val;
			Fields = Fields + ", " + nameof(x.CreatedDevice);
			
			Val = "null";
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.SysSessionID) + " = " + Val;
			Fields = Fields + ", " + nameof(x.SysSessionID);
			
			Val = "'N'";
			SQLVal = SQLVal + ", " + Val;
			FieldsName = FieldsName + ", " + nameof(x.SysOrganizationCode) + " = " + Val;
			Fields = Fields + ", " + nameof(x.SysOrganizationCode);
			
			var dt = await Utils.I(nameof(UserDeviceNotice), Fields.Substring(2), SQLVal.Substring(2), FieldsName.Substring(2), SQLParam.Substring(5).Replace(", ", ","));
			return DTO.UserDeviceNotice(dt);
		}
	}
}
