/*
 * Reads and writes Support and SupportAttachment rows by building SQL text, passing it to shared
 * Utils calls and mapping the results to model lists through DTO. The single-record Support lookup
 * loads the stored row and rejects a caller whose SysRowVersion no longer matches. When the editor
 * differs from the creator, it then runs config, user-data and database-function checks before
 * returning the stored record. Attachment Create builds column, value, set and match fragments
 * side by side and strips their leading separators before handing them to I. Attachment Update
 * sends only the fields that differ from the stored row, and a row-version bump guards the write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Support

        /// <summary>
        /// Loads the stored Support for Customer.EntryID and returns it only if exactly one row
        /// exists, its SysRowVersion equals the caller's, and the access checks below let the
        /// updater through; every other outcome throws with a ConstErrorMsg message.
        /// </summary>
        async public static Task<Support> Support(Support Customer)
        {
            List<Support> Supports = await CRUD.Support(Customer.EntryID);
            Support Support = null;

            // A null list, zero rows or more than one row all raise SupportDoesntExists, so a
            // duplicated EntryID is treated the same as a missing one.
            if (!(Supports != null && Supports.Count == 1))
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.SupportDoesntExists);

            Support = Supports[0];

            // Optimistic concurrency: a caller holding version 4 of a row that is now at version 5
            // is rejected instead of overwriting the newer data.
            if (Support.SysRowVersion != Customer.SysRowVersion)
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.RecordUpdatedByAnotherUser);

            #region DoesSameUserHaveAccessToThis

            // Access checks run only when UpdatedBy and CreatedBy are both set and differ; a
            // creator editing their own record, or a missing value on either side, goes straight
            // to the final return.
            if (Customer.UpdatedBy.HasValue && Support.CreatedBy.HasValue && Support.CreatedBy.Value != Customer.UpdatedBy.Value)
            {
                // Any Config row with ConfigID 3224 whose ConfigValue contains the updater's ID
                // between commas grants access at once; the surrounding commas mean ID 12 matches
                // ",12," but not ",112,".
                List<Config> Configs = await DTO.Config(" ConfigID =3224 and ConfigValue like '%,"
                                            + Customer.UpdatedBy.Value.ToString() + ",%'");

                if (Configs != null && Configs.Count > 0)
                    return Support;

                // Looks for a UserData row whose EntryID is the session's user or session ID,
                // linked to the record's creator as SalespersonMaster, with SalespeopleAR Yes and
                // Disabled No; a missing session value falls back to ErpNull in the IN list.
                List<UserData> userData = await DTO.UserData(" EntryID in (" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.ErpNull)
                                                + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ErpWeb.Services.MyCode.Utils.ErpNull)
                                                + ") and SalespersonMaster_EntryID=" + Support.CreatedBy.Value.ToString()
                                                + " and SalespeopleAR =" + ((int)MyCode.Utils.SalespeopleAR.Yes).ToString()
                                                + " and Disabled=" + ((int)MyCode.Utils.Disabled.No).ToString());

                // Only the first returned row is checked. If it is active and not deleted, access
                // is granted without asking the database function.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    //Do Nothing
                }
                else
                {
                    // Otherwise the database function SalesManagerAccessDenied decides, called
                    // with the updater first and the creator second.
                    string tSQL = "select dbo.SalesManagerAccessDenied("
                            + Customer.UpdatedBy.Value.ToString() + ", "
                            + Support.CreatedBy.Value.ToString() + ")";
                    DataTable tempDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(tSQL, false, "", "");

                    // No table, no rows, or a first cell equal to TrueString all deny access, so
                    // an empty answer counts as a refusal.
                    if (tempDT == null || tempDT.Rows.Count == 0 || tempDT.Rows[0][0].ToString() == ErpWeb.Services.MyCode.Utils.TrueString)
                    {
                        throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.NotAllowedToViewThisRecord);
                    }
                    tempDT = null;
                }
                Configs = null;
                userData = null;
            }
            #endregion

            // Reached when the access checks passed or were not needed.
            return Support;
        }

        /// <summary>
        /// Returns the default page of all Support rows: an empty filter with PageNumberDefault and
        /// PageSizeDefault.
        /// </summary>
        async public static Task<List<Support>> Support()
        {
            string ssSQL = ErpWeb.Services.Models.Support.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault);

            return DTO.Support(await ErpWeb.Services.MyCode.Utils.V(ssSQL));
        }

        async public static Task<List<Support>> Support(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the query carries plain
            // digits, with a leading minus sign for negatives.
            string ssSQL = "Select * from Support where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture);

            return DTO.Support(await ErpWeb.Services.MyCode.Utils.V(ssSQL));
        }

        /// <summary>
        /// Runs Support_Save with five arguments. Each must either equal ErpNull in lowercase or
        /// pass a format check first, and a failed check throws its own ConstErrorMsg message
        /// before any SQL is sent.
        /// </summary>
        async public static Task<List<Support>> Support(string CallCenterCall_EntryID, string SalesOrder_EntryID, string CreatedBy, string Brand, string SysRowVersion)
        {
            int tempInt;

            // A value whose lowercase form equals ErpNull skips parsing and is written into the
            // call unchanged; anything else must parse as int.
            if (CallCenterCall_EntryID.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && !int.TryParse(CallCenterCall_EntryID, out tempInt))
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.InvalidCallCenterCallID);

            if (SalesOrder_EntryID.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && !int.TryParse(SalesOrder_EntryID, out tempInt))
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.InvalidSalesOrderID);

            if (CreatedBy.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && !int.TryParse(CreatedBy, out tempInt))
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.InvalidCreatedBy);

            // Brand only gets a length check (at most 400 characters) because it goes into the
            // call through SingleQuotesExceptNull rather than as a bare number.
            if (Brand.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && Brand.Length > 400)
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.InvalidBrand);

            if (SysRowVersion.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull && !int.TryParse(SysRowVersion, out tempInt))
                throw new Exception(ErpWeb.Services.MyCode.Utils.ConstErrorMsg.InvalidSysRowVersion);

            // CallCenterCall_EntryID, SalesOrder_EntryID, CreatedBy and SysRowVersion are
            // concatenated unquoted, which is why each was parsed as int above.
            string ssSQL = "exec Support_Save @CallCenterCall_EntryID=" + CallCenterCall_EntryID
                            + ", @SalesOrder_EntryID=" + SalesOrder_EntryID
                            + ", @CreatedBy=" + CreatedBy
                            + ", @Brand=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Brand)
                            + ", @SysRowVersion=" + SysRowVersion
                            + ";";

            return DTO.Support(await ErpWeb.Services.MyCode.Utils.V(ssSQL));
        }

        async public static Task<List<Support>> Support(string Where, int PageNo, int PageSize)
        {
            // Support.ALL builds the paged query from the caller's Where text, page number and
            // page size.
            string ssSQL = ErpWeb.Services.Models.Support.ALL(Where, PageNo, PageSize);

            return DTO.Support(await ErpWeb.Services.MyCode.Utils.V(ssSQL));
        }

        async public static Task<List<Support>> Support(string Where, string ColumnName, int Value, int PageNo, int PageSize)
        {
            // ColumnName must pass IsColumnName before it is spliced in after "Support.";
            // otherwise an ArgumentException names the parameter.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // Adds an equality on the chosen column. For example, ColumnName SupportFK with Value
            // 7 appends " and Support.SupportFK=7" to the ALL text.
            string ssSQL = ErpWeb.Services.Models.Support.ALL(Where, PageNo, PageSize)
                            + " and Support." + ColumnName + "=" + Value.ToString(CultureInfo.InvariantCulture);

            return DTO.Support(await ErpWeb.Services.MyCode.Utils.V(ssSQL));
        }

        async public static Task<List<Support>> Support(string Where, int PageNo, int PageSize, string ExtraWhere)
        {
            // ExtraWhere is appended to the ALL text exactly as given.
            string ssSQL = ErpWeb.Services.Models.Support.ALL(Where, PageNo, PageSize) + ExtraWhere;

            return DTO.Support(await ErpWeb.Services.MyCode.Utils.V(ssSQL));
        }
        #endregion Support

        #region SupportAttachment

        /// <summary>
        /// Validates the attachment for Create, then builds the column list, value list, SET list
        /// and a match on SupportFK and Filename, and passes all four to I.
        /// </summary>
        async public static Task<List<SupportAttachment>> Create(SupportAttachment Customer)
        {
            await BusinessLogic.ValidateBeforePost(Customer, MyCode.Utils.CrudAction.Create);

            string ColumnsSQL, UpdateSQL, tempValue, ValuesSQL, SetSQL;
            // Every fragment starts empty and each field adds its own leading separator, so the
            // Substring calls at the end remove the first one.
            ColumnsSQL = UpdateSQL = tempValue = ValuesSQL = SetSQL = "";

            // SupportFK and Filename are the only fields added to UpdateSQL, so the match text
            // ends up as "SupportFK=... and Filename=...".
            tempValue = MyCode.Utils.valNull(Customer.SupportFK.ToString(CultureInfo.InvariantCulture), true);
            UpdateSQL += " and SupportFK=" + tempValue;
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", SupportFK";
            SetSQL += ", SupportFK=" + tempValue;

            tempValue = MyCode.Utils.valNull(Customer.Filename);
            UpdateSQL += " and Filename=" + tempValue;
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", Filename";
            SetSQL += ", Filename=" + tempValue;

            // Numeric and enum-like fields call valNull with true as the second argument, while
            // text fields such as Filename, MimeType and Notes use the one-argument form.
            tempValue = MyCode.Utils.valNull(Customer.FileSize.ToString(), true);
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", FileSize";
            SetSQL += ", FileSize=" + tempValue;

            tempValue = MyCode.Utils.valNull(Customer.MimeType);
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", MimeType";
            SetSQL += ", MimeType=" + tempValue;

            tempValue = MyCode.Utils.valNull(Customer.Notes);
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", Notes";
            SetSQL += ", Notes=" + tempValue;

            tempValue = MyCode.Utils.valNull(Customer.AttachmentType.ToString(), true);
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", AttachmentType";
            SetSQL += ", AttachmentType=" + tempValue;

            tempValue = MyCode.Utils.valNull(Customer.CreatedBy.ToString(), true);
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", CreatedBy";
            SetSQL += ", CreatedBy=" + tempValue;

            tempValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Customer.CreatedOn));
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", CreatedOn";
            SetSQL += ", CreatedOn=" + tempValue;

            // A new attachment always starts with UpdatedBy and UpdatedOn null and SysLog 1,
            // whatever the model holds.
            tempValue = "null";
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", UpdatedBy";
            SetSQL += ", UpdatedBy=" + tempValue;

            tempValue = "null";
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", UpdatedOn";
            SetSQL += ", UpdatedOn=" + tempValue;

            tempValue = "1";
            ValuesSQL += ", " + tempValue;
            ColumnsSQL += ", SysLog";
            SetSQL += ", SysLog=" + tempValue;

            // Substring(2) drops the leading ", " from the three comma lists and Substring(5)
            // drops " and " from the match text, which then has ",null" replaced by ",Null".
            return DTO.SupportAttachment(await MyCode.Utils.I("SupportAttachment",
                                                                ColumnsSQL.Substring(2),
                                                                ValuesSQL.Substring(2),
                                                                SetSQL.Substring(2),
                                                                UpdateSQL.Substring(5).Replace(",null", ",Null")));
        }

        /// <summary>
        /// Validates for Update, reloads the stored row, and builds SET and value fragments only
        /// for fields whose new value differs from the stored one.
        /// </summary>
        async public static Task<List<SupportAttachment>> Update(SupportAttachment Customer)
        {
            await BusinessLogic.ValidateBeforePost(Customer, MyCode.Utils.CrudAction.Update); 

            // The stored row is fetched by the text form of EntryID. Anything other than exactly
            // one row raises NoSuchRecordFound.
            List<SupportAttachment> objs = await ErpWeb.Services.Models.SupportAttachment._SupportAttachment(Customer.EntryID.ToString());
            SupportAttachment obj;

            if (objs != null && objs.Count == 1)
                obj = objs[0];
            else
                throw new Exception(MyCode.Utils.ConstErrorMsg.NoSuchRecordFound);

            string tSQL, UpdateSQL, ValuesSQL, tempValue;
            tSQL = UpdateSQL = ValuesSQL = tempValue = "";
            // Each field is compared with obj; an equal value adds nothing, so unchanged columns
            // are never rewritten.
            if (Customer.SupportFK == obj.SupportFK)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.SupportFK.ToString());
                UpdateSQL += ",SupportFK=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.Filename == obj.Filename)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.Filename);
                UpdateSQL += ",Filename=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.FileSize == obj.FileSize)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.FileSize.ToString());
                UpdateSQL += ",FileSize=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.MimeType == obj.MimeType)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.MimeType);
                UpdateSQL += ",MimeType=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.Notes == obj.Notes)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.Notes);
                UpdateSQL += ",Notes=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.AttachmentType == obj.AttachmentType)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.AttachmentType.ToString());
                UpdateSQL += ",AttachmentType=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.CreatedBy == obj.CreatedBy)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.CreatedBy.ToString());
                UpdateSQL += ",CreatedBy=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.CreatedOn == obj.CreatedOn)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Customer.CreatedOn));
                UpdateSQL += ",CreatedOn=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            // When UpdatedBy's text equals ErpNull, UpdatedBy=null is written without comparing
            // against the stored value; otherwise it follows the same compare-then-set rule as the
            // other fields.
            if (Customer.UpdatedBy.ToString() == MyCode.Utils.ErpNull)
            {
                tempValue = "null";
                UpdateSQL += ",UpdatedBy=" + tempValue;
                ValuesSQL += "," + tempValue;
            }
            else if (Customer.UpdatedBy == obj.UpdatedBy)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.UpdatedBy.ToString());
                UpdateSQL += ",UpdatedBy=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.UpdatedOn == obj.UpdatedOn)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Customer.UpdatedOn));
                UpdateSQL += ",UpdatedOn=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            if (Customer.SysLog == obj.SysLog)
            {
                //do nothing
            }
            else
            {
                tempValue = MyCode.Utils.valNull(Customer.SysLog);
                UpdateSQL += ",SysLog=" + tempValue;
                ValuesSQL += "," + tempValue;
            }

            // The caller's SysRowVersion becomes part of the version-bump condition below.
            string tempSysRowVersion = " and SysRowVersion=" + MyCode.Utils.valNull(Customer.SysRowVersion.ToString());

            // When no field changed, null is returned and nothing is sent to the database.
            if (UpdateSQL.Trim().Length > 0)
            {
                // Substring(1) removes the leading comma from both fragments; ValuesSQL also has
                // ",null" turned into ",Null".
                UpdateSQL = UpdateSQL.Substring(1);
                ValuesSQL = ValuesSQL.Substring(1).Replace(",null", ",Null");
            }
            else
            {
                return null;
            }

            tSQL = tSQL + ErpWeb.Services.Models.SupportAttachment.Update(Customer.EntryID.ToString(), UpdateSQL, ValuesSQL); 

            // Bumps SysRowVersion only where EntryID and the caller's version match, and
            // @@ROWCOUNT = 1 gates the field update. If the caller sends version 3 and the row is
            // at 3, it becomes 4 and the changes apply. If the row is already at 4, no row matches
            // and only the final select runs.
            tSQL = " Update SupportAttachment set SysRowVersion=SysRowVersion+1 where EntryID=" + obj.EntryID.ToString() + tempSysRowVersion
                    + " if @@ROWCOUNT = 1 begin " + tSQL + " end"
                    + " Select * from Supportattachment Where EntryID = " + obj.EntryID.ToString();

            return DTO.SupportAttachment(await MyCode.Utils.V(tSQL));
        }
        #endregion SupportAttachment
    }
}
