/*
 * Holds the shared pre-write check for NfcCardAttachmentType, several lookups of that type, and
 * the NfcPayment write builder. NfcCardAttachmentTypeUpdate loads the stored row with the
 * parameterized EntryID query. It requires exactly one row and a matching SysRowVersion. When the
 * updater differs from the creator, it also runs a chain of ErpConfig, session-user and
 * company-link lookups that can throw. The list lookups append clauses to the text from
 * NfcCardAttachmentType.ALL. NfcPaymentUpdate collects column, value, assignment and
 * match-condition lists for Utils.I.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

                /// <summary>
                /// Edit and Delete call this before building SQL, and it returns the stored row for
                /// them to compare against. It throws if the lookup does not return exactly one
                /// row, or if the caller's SysRowVersion differs from the stored one. That second
                /// check stops an edit from overwriting a row that someone else saved since it was
                /// read.
                /// </summary>
                public async static Task<NfcCardAttachmentType> NfcCardAttachmentTypeUpdate(NfcCardAttachmentType C)
				{
					List<NfcCardAttachmentType> A;
					NfcCardAttachmentType NfcCardAttachmentTypeOld;
					List<Config> A0; List<UserData> A1;
					DataTable ACTUALCHANGEPREFORMED;

					A = await NfcCardAttachmentType(C.EntryID); if (A == null || A.Count != 1) throw new Exception("4606- جريمة");

					NfcCardAttachmentTypeOld = A[0];

					if (NfcCardAttachmentTypeOld.SysRowVersion != C.SysRowVersion) throw new Exception(Resources.EditedBySomebodyAndResaved);

					// The company checks run only when UpdatedBy and the stored CreatedBy are both
					// set and differ.
					if (C.UpdatedBy != null && NfcCardAttachmentTypeOld.CreatedBy != null && NfcCardAttachmentTypeOld.CreatedBy != C.UpdatedBy)
					{


						// If ErpConfig has a row whose EntryID equals UpdatedBy, no further check
						// runs and the stored row is returned.
						A0 = (await DTO.Config("select * from ErpConfig where EntryID=" + C.UpdatedBy + ""));

						if (A0 == null || A0.Count == 0)
						{
							// The session's user id and session id (default "0" when absent) must
							// match an active, non-deleted UserData row whose CompanyFK equals the
							// stored CreatedBy. If no such row is found, nothing throws.
							A1 = (await DTO.UserData("select UD.* from  UserData as UD where UD.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and UD.SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + " and UD.IsDeleted=0 and UD.CompanyFK=" + NfcCardAttachmentTypeOld.CreatedBy + "" + " and UD.IsDeleted=" + 0 + " and UD.IsActive =" + 1 + ""));
							if (A1 != null && A1.Count > 0 && A1[0].IsActive && !A1[0].IsDeleted)
							{
								ACTUALCHANGEPREFORMED = await Utils.GetDTAsync("select distinct DM.CompanyFK from DMUserCompanyApplication as DM where DM.UserDataFK=" + C.UpdatedBy + " and DM.CompanyFK=" + NfcCardAttachmentTypeOld.CreatedBy + "");
								// For example, with UpdatedBy 7 and CreatedBy 3, suppose no
								// ErpConfig row has EntryID 7 and the session user is active in
								// company 3. If the link query for 7 and 3 then returns no row, or
								// its first value is "1", this throws LoginAgain.
								if (ACTUALCHANGEPREFORMED == null || ACTUALCHANGEPREFORMED.Rows.Count == 0 || ACTUALCHANGEPREFORMED.Rows[0][0].ToString() == "1")
								{
									throw new Exception(CAModule.LoginAgain);
								}
								ACTUALCHANGEPREFORMED = null;
							}
						}
					}

					return NfcCardAttachmentTypeOld;
				}



		public async static Task<List<NfcCardAttachmentType>> NfcCardAttachmentType(int EntryID)
        {
			// EntryID is passed as an SQL parameter. The clause refers to the E1 alias, which must
			// be defined by the _SelectSQL text.
			return DTO.NfcCardAttachmentType(await Utils.V(new ErpWeb.Services.Models.NfcCardAttachmentType()._SelectSQL + " E1 where E1.EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}

		public async static Task<List<NfcCardAttachmentType>> NfcCardAttachmentType(string xSearch, string EntryIDs, int CompanyFK, int currentPage, int pageSize)
		{
			// All characters except digits, commas, hyphens and spaces are dropped, and null
			// becomes empty. For example, "1, 2;3x" becomes "1, 23": the semicolon is removed, so
			// 2 and 3 merge.
			EntryIDs = new string((EntryIDs ?? "").Where(ch => char.IsDigit(ch) || ch == ',' || ch == '-' || ch == ' ').ToArray());
			return DTO.NfcCardAttachmentType(await Utils.V(ErpWeb.Services.Models.NfcCardAttachmentType.ALL(xSearch, currentPage, pageSize) + " and E1.EntryID in(" + EntryIDs + ") And E1.CompanyFK=" + CompanyFK.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		public async static Task<List<NfcCardAttachmentType>> NfcCardAttachmentTypeALL(string xSearch, int currentPage, int pageSize)
        {
			return DTO.NfcCardAttachmentType(await Utils.V(ErpWeb.Services.Models.NfcCardAttachmentType.ALL(xSearch, currentPage, pageSize)));
		}

		public async static Task<List<NfcCardAttachmentType>> NfcCardAttachmentTypeALL(string xSearch, int currentPage, int pageSize, string whereClause)
		{
			// whereClause is appended raw after the paged ALL query, and only IsFilterCondition
			// guards it.
			if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
			return DTO.NfcCardAttachmentType(await Utils.V(ErpWeb.Services.Models.NfcCardAttachmentType.ALL(xSearch, currentPage, pageSize) + whereClause));
		}

		public async static Task<List<NfcPayment>> NfcPaymentUpdate(NfcPayment C)
        {
            string A, B, T, VALUES, UPDATEVALUES;

            // Validation uses the Create action even though the method name says update.
            await (BusinessLogic.ValidateBeforePost(C, action : Utils.CrudAction.Create));

            // B holds the column list, A the values, UPDATEVALUES the assignments and VALUES the
            // match condition. Only PayingCardFK, ReceivingCardFK and TransDate feed VALUES.
            A = ""; B = ""; T = ""; VALUES=""; UPDATEVALUES = "";
            T = Utils.valNull(C.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            B +=  "Amount, "; A += "," + T; UPDATEVALUES += ", Amount = " + T;
            T = Utils.valNull(C.PayingCardFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VALUES = VALUES + " AND [PayingCardFK] = " + T; A += "," + T; UPDATEVALUES += ", PayingCardFK = " + T;
            B +=  "PayingCardFK, ";
            T = Utils.valNull(C.ReceivingCardFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            VALUES = VALUES + " AND [ReceivingCardFK] = " + T; A += "," + T; UPDATEVALUES += ", ReceivingCardFK = " + T;
            B +=  "ReceivingCardFK, ";
            T = Utils.valNull(C.UserDeviceFK.ToString(), true);
            A += "," + T; B +=  "UserDeviceFK, "; UPDATEVALUES += ", UserDeviceFK = " + T;
            T = Utils.valNull(Utils.ToDateString(C.TransDate));
            VALUES = VALUES + " AND [TransDate] = " + T; A += "," + T;
            B +=  "TransDate, "; UPDATEVALUES += ", TransDate = " + T;
            T = Utils.valNull(C.Ref);
            A += "," + T; B +=  "Ref, "; UPDATEVALUES += ", Ref = " + T;
            T = Utils.valNull(C.EncryptedCardPIN);
            A += "," + T;
            B +=  "EncryptedCardPIN, "; UPDATEVALUES += ", EncryptedCardPIN = " + T;
            T = Utils.valNull(C.GoogleStreetName);
            A += "," + T;
            B +=  "GoogleStreetName, "; UPDATEVALUES += ", GoogleStreetName = " + T;
            // A null Lat, Lng or Fee becomes an empty string before valNull, and a present value
            // is formatted with the invariant culture.
            T = Utils.valNull(C.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            A += "," + T; B +=  "Lat, "; UPDATEVALUES += ", Lat = " + T;
            T = Utils.valNull(C.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            A += "," + T; B +=  "Lng, "; UPDATEVALUES += ", Lng = " + T;
            T = Utils.valNull(C.Fee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            A += "," + T;
            B +=  "Fee, "; UPDATEVALUES += ", Fee = " + T;
            T = Utils.valNull(C.CreatedBy.ToString(), true);
            A += "," + T; B +=  "CreatedBy, "; UPDATEVALUES += ", CreatedBy = " + T;
            T = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            A += "," + T; B +=  "CreatedOn, "; UPDATEVALUES += ", CreatedOn = " + T;
            // HostName, IsDeleted and IsActive get fixed values (0, 0, 1) that do not come from C.
            T = "0";
            A += "," + T; B +=  "HostName, "; UPDATEVALUES += ", HostName = " + T;
            T = "0";
            A += "," + T; B +=  "IsDeleted, "; UPDATEVALUES += ", IsDeleted = " + T;
            T = "1";
            A += "," + T; B +=  "IsActive, "; UPDATEVALUES += ", IsActive = " + T;
            T = Utils.valNull(C.Notes);
            A += "," + T;
            B +=  "Notes, "; UPDATEVALUES += ", Notes = " + T;
            T = Utils.valNull(C.NfcCollectionFK.ToString(), true);
            A += "," + T;
            B +=  "NfcCollectionFK, "; UPDATEVALUES += ", NfcCollectionFK = " + T;

            // B ends with ", ", which TrimEnd removes. A's values each start with ",", which
            // Substring(1) removes, and UPDATEVALUES's leading ", " is removed by Substring(2).
            // The column and value lists keep the same order because each field appends to both in
            // the same step.
            return DTO.NfcPayment(await Utils.I("NfcPayment", B.TrimEnd(',', ' '), A.Substring(1), UPDATEVALUES.Substring(2), VALUES.Substring(5).Replace(" AND"," ")));

        }


		public async static Task<List<NfcCardAttachmentType>> NfcCardAttachmentType(string C)
		{
			// C is rejected when it is over 150 characters, unless it is "0". It is used both as
			// the search text for ALL and as the quoted EntryID in the appended WHERE.
			if (C.ToLower() != "0" && C.Length > 150) throw new Exception("Value too long");
			return DTO.NfcCardAttachmentType(await Utils.V(ErpWeb.Services.Models.NfcCardAttachmentType.ALL(C, Utils.PageNumberDefault, Utils.PageSizeDefault) + " WHERE E1.EntryID = " + Utils.SingleQuotesExceptNull(C)));

		}

		public async static Task<List<NfcCardAttachmentType>> NfcCardAttachmentType()
		{
			// An empty search text is used with the default page number and page size.
			return DTO.NfcCardAttachmentType(await Utils.V(ErpWeb.Services.Models.NfcCardAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

		}
	}
}
