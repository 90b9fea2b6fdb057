/*
 * Reads invoice request attachment types through several overloads, checks an attachment type
 * against its stored copy and an approval-group rule, and inserts invoice request detail lines.
 * InvoiceRequestAttachmentType_Create awaits BusinessLogic.ValidateBeforePost and then
 * InvoiceRequestAttachmentType_Update, whose exceptions stop it, before passing an EntryID
 * condition to MyCode.Utils.M. InvoiceRequestDetails_Post builds column names, values, a "Name:
 * value" text and a key condition in parallel, then hands all four to MyCode.Utils.I. Every read
 * passes SQL text to MyCode.Utils.V and converts the rows with DTO.InvoiceRequestAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType()
        {
            // The default page comes from ALL with an empty filter and the MyCode.Utils
            // page-number and page-size defaults.
            return DTO.InvoiceRequestAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public async static Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(int EntryID)
        {
            // The READUNCOMMITTED hint reads without waiting on locks, so a row that another
            // transaction is changing can be returned in its uncommitted state.
            return DTO.InvoiceRequestAttachmentType(await MyCode.Utils.V("SELECT * FROM objInvoiceRequestAttachmentType WITH (READUNCOMMITTED) WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) + ""));
        }

        public async static Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(string ItemCode)
        {
            // ItemCode must be the text "null" (in any case) or at most 150 characters; anything
            // longer throws before the procedure runs. A null ItemCode throws at ToLower.
            if (ItemCode.ToLower() != "null" && ItemCode.Length > 150)
            {
                // Attemp to safegaurd against script from crieting spelling error 
                // To the database when an invoice approver add an item
                throw new Exception("Fatal Error, Cannot be inserted into the Table");
            }
            // ItemCode reaches the procedure quoted through SingleQuotesExceptNull.
            return DTO.InvoiceRequestAttachmentType(await MyCode.Utils.V("EXEC spXInvoiceRequestAttachmentTypeMobile " + MyCode.Utils.SingleQuotesExceptNull(ItemCode)));
        }

        public async static Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(string FilterBy, int skip, int take)
        {
            return DTO.InvoiceRequestAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachmentType.ALL(FilterBy, skip, take)));
        }

        public async static Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(string FilterBy, string searchString, int EntryID, int skip, int take)
        {
            // searchString is placed after " WHERE " verbatim, so it is first checked with
            // IsFilterCondition.
            if (!IsFilterCondition(searchString)) throw new Exception("Invalid filter");
            return DTO.InvoiceRequestAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachmentType.ALL(FilterBy, skip, take) + " WHERE " + searchString + " ORDER BY objInvoiceRequestAttachmentType.EntryID ASC" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(string FilterBy, int skip, int take, string sortOrder)
        {
            // sortOrder is checked with IsFilterCondition and appended verbatim after the ALL
            // text.
            if (!IsFilterCondition(sortOrder)) throw new Exception("Invalid filter");
            return DTO.InvoiceRequestAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestAttachmentType.ALL(FilterBy, skip, take) + sortOrder));
        }

        public async static Task<int> InvoiceRequestAttachmentType_Create(InvoiceRequestAttachmentType oInvoiceRequestAttachmentType)
        {
            // Lets validate the StatusFK before we save it
            await BusinessLogic.ValidateBeforePost(oInvoiceRequestAttachmentType, MyCode.Utils.CrudAction.Delete);

            string strColumnValues = "";
            string strTemp = "";

            // This call throws if the row is missing, its SysRowVersion differs, or the approval
            // check fails, which stops the method before the condition is built. Its returned
            // object is discarded.
            await CRUD.InvoiceRequestAttachmentType_Update(oInvoiceRequestAttachmentType);

            strTemp = oInvoiceRequestAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strTemp)) strTemp = "NULL";
            strColumnValues += " AND objInvoiceRequestAttachmentType.EntryID = " + strTemp;
            // Substring(5) drops the leading " AND " added when the condition was built.
            return await MyCode.Utils.M("objInvoiceRequestAttachmentType", strColumnValues.Substring(5).Replace("objInvoiceRequestAttachmentType.SysRowVersion,", ""));
        }

        public async static Task<InvoiceRequestAttachmentType> InvoiceRequestAttachmentType_Update(InvoiceRequestAttachmentType oInvoiceRequestAttachmentType)
        {
            List<InvoiceRequestAttachmentType> obj;
            InvoiceRequestAttachmentType objInvoiceRequestAttachmentType;
            // The same rules apply as in GetCurrentForEdit: exactly one stored row, and a
            // SysRowVersion equal to the caller's.
            obj = await CRUD.InvoiceRequestAttachmentType(oInvoiceRequestAttachmentType.EntryID);
            if (obj == null || obj.Count != 1) throw new Exception("InvoiceRequestAttachmentType Not Found");
            objInvoiceRequestAttachmentType = obj[0];
            if (objInvoiceRequestAttachmentType.SysRowVersion != oInvoiceRequestAttachmentType.SysRowVersion) throw new Exception("InvoiceRequestAttachmentType has been changed since the last time user retireved the record");

            // check with approver group to see if this user has approval rights
            if (oInvoiceRequestAttachmentType.UpdatedBy.HasValue && objInvoiceRequestAttachmentType.CreatedBy.HasValue && objInvoiceRequestAttachmentType.CreatedBy.Value != oInvoiceRequestAttachmentType.UpdatedBy.Value)
            {
                // The updater's id is appended inside the quoted ConfigCode value. Any returned
                // row skips the group checks below.
                var userApproval = await DTO.Config("CompanyFK =1 And ConfigCode ='ApproverGroupUserFK" + oInvoiceRequestAttachmentType.UpdatedBy.Value.ToString() + "'");
                //if is not a super user then proceed to check these are in the same group
                if (userApproval == null || userApproval.Count == 0)
                {
                    // The query text combines both session values, each falling back to "0", with
                    // the creator's id.
                    var user = await DTO.UserData("EntryID>" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and  SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' and  UserFK= " + objInvoiceRequestAttachmentType.CreatedBy.Value.ToString() + " and CompanyFK=" + 1.ToString() + " or RoleFK=1 And RowNumber=" + 1.ToString());

                    if (user != null && user.Count > 0 && user[0].IsActive == true && user[0].IsDeleted == false)
                    {

                        // let us check to see if the person who created
                        DataTable dt = await MyCode.Utils.GetDTAsync("Exec spXEnforceApprovalWorkflowGroup 'CreatedById=" + oInvoiceRequestAttachmentType.UpdatedBy.Value.ToString() + " AND CreatedById</>" + objInvoiceRequestAttachmentType.CreatedBy.Value.ToString() + "'");
                        // The procedure is consulted only for an active, not-deleted user match.
                        // The edit is denied when it returns no row or its first cell is the text
                        // "TRUE"; any other first value lets it through.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "TRUE")
                        {
                            throw new Exception("You are not assigned to the approval work flow approval group of this invoice creator");
                        }
                        dt = null;
                    }
                }
            }

            // The stored copy is returned, not the caller's object.
            return objInvoiceRequestAttachmentType;
        }

        public async static Task<List<InvoiceRequestDetails>> InvoiceRequestDetails_Post(InvoiceRequestDetails oInvoiceRequestDetails)
        {
            // Lets validate the StatusFK before we save it
            await BusinessLogic.ValidateBeforePost(oInvoiceRequestDetails, MyCode.Utils.CrudAction.Create);

            string strColumnNames = "";
            string strColumnValues = "";
            string strLogValueToPost = "";
            string strLogColumnToPost = "";
            string strTemp = "";

            // Convert.ToString with InvariantCulture formats numbers the same on any server, so a
            // value of 12.5 becomes "12.5", never "12,5".
            strTemp = Convert.ToString(oInvoiceRequestDetails.InvoiceRequestFK, CultureInfo.InvariantCulture);
            strTemp = MyCode.Utils.valNull(strTemp, true);
            // Only InvoiceRequestFK and InvoiceItemFK go into the key condition that becomes
            // MyCode.Utils.I's fifth argument.
            strLogColumnToPost += " AND objInvoiceRequestDetails.InvoiceRequestFK = " + strTemp;
            strColumnValues += ", " + strTemp;
            // A parallel text collects each column as "Name: value", separated by "; ", and is
            // passed as MyCode.Utils.I's fourth argument.
            strLogValueToPost += "; InvoiceRequestFK: " + strTemp;
            strColumnNames += ", InvoiceRequestFK";

            strTemp = Convert.ToString(oInvoiceRequestDetails.InvoiceItemFK, CultureInfo.InvariantCulture);
            strTemp = MyCode.Utils.valNull(strTemp, true);
            strLogColumnToPost += " AND objInvoiceRequestDetails.InvoiceItemFK = " + strTemp;
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; InvoiceItemFK: " + strTemp;
            strColumnNames += ", InvoiceItemFK";

            strTemp = Convert.ToString(oInvoiceRequestDetails.UnitPrice, CultureInfo.InvariantCulture);
            strTemp = MyCode.Utils.valNull(strTemp, true);
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; UnitPrice: " + strTemp;
            strColumnNames += ", UnitPrice";

            strTemp = Convert.ToString(oInvoiceRequestDetails.Quantity, CultureInfo.InvariantCulture);
            strTemp = MyCode.Utils.valNull(strTemp, true);
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; Quantity: " + strTemp;
            strColumnNames += ", Quantity";

            strTemp = MyCode.Utils.valNull(oInvoiceRequestDetails.UnitsOfMeasureFK.ToString(), true);
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; UnitsOfMeasureFK: " + strTemp;
            strColumnNames += ", UnitsOfMeasureFK";

            strTemp = MyCode.Utils.valNull(oInvoiceRequestDetails.CreatedBy.ToString(), true);
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; CreatedBy: " + strTemp;
            strColumnNames += ", CreatedBy";

            strTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oInvoiceRequestDetails.CreatedOn));
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; CreatedOn: " + strTemp;
            strColumnNames += ", CreatedOn";

            // New detail rows always start with IsActive, IsReadOnly and IsDeleted set to 0,
            // whatever the object holds.
            strTemp = "0";
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; IsActive: " + strTemp;
            strColumnNames += ", IsActive";

            strTemp = "0";
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; IsReadOnly: " + strTemp;
            strColumnNames += ", IsReadOnly";

            strTemp = "0";
            strColumnValues += ", " + strTemp;
            strLogValueToPost += "; IsDeleted: " + strTemp;
            strColumnNames += ", IsDeleted";

            // Substring(2) drops the leading ", " or "; ", and Substring(5) drops the leading "
            // AND ". The table prefix is then removed from the key condition, so
            // "objInvoiceRequestDetails.InvoiceRequestFK = 3 AND ..." becomes "InvoiceRequestFK =
            // 3 AND ...".
            return DTO.InvoiceRequestDetails(await MyCode.Utils.I("objInvoiceRequestDetails", strColumnNames.Substring(2), strColumnValues.Substring(2), strLogValueToPost.Substring(2), strLogColumnToPost.Substring(5).Replace("objInvoiceRequestDetails.",""))); 
        }
    }
}
