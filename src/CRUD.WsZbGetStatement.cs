/*
 * Loads, searches and concurrency-checks WsZbGetStatement records, and builds a criteria-driven
 * listing as WsZbGetStatementTrans. Every read builds SQL text, awaits Utils.V for a SqlDataReader
 * and passes it to a DTO converter. The string-parameter overload checks each value before
 * splicing it into a call to the Preg_GetStatements function. The check method reloads by EntryID,
 * compares SysRowVersion and then applies company, session-user and active-user checks when the
 * updater differs from the creator. WsZbGetStatementTrans turns each non-empty property of its
 * argument into a WHERE clause term, with a separate OR group for DocNumber matching.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Exactly one row from vwWsZbGetStatement_Sys_ must match W.EntryID, and its SysRowVersion
        /// must equal the caller's, or an exception is thrown before any ownership checks.
        /// </summary>
        public static async Task<WsZbGetStatement> WsZbGetStatement(WsZbGetStatement W)
        {
            List<WsZbGetStatement> N = await CRUD.WsZbGetStatement(W.EntryID);
            if (N == null || N.Count != 1) { throw new Exception("غير قادر على تحميل الكيان"); }

            WsZbGetStatement E = N[0];

            if (E.SysRowVersion != W.SysRowVersion) { throw new Exception("هذا السجل تم تحديثه من قبل مستخدم آخر"); }

            // Runs only when both ids are present and differ. A Config result for the text
            // "Company" plus the updater id returns the record at once.
            if (W.UpdatedBy != null && E.CreatedBy != null && E.CreatedBy.Value != W.UpdatedBy.Value)
            {
                //لا يمكن تغيير هذا السجل لأنه تم إنشاؤه ضمن الشركة
                List<Config> KA = await DTO.Config("Company" + W.UpdatedBy.Value + "");
                if (KA != null && KA.Count > 0)
                {
                    //تم العثور على الشركة بنجاح
                    return E;
                }

                // The session user must be active and not deleted, and must appear among users
                // whose ParentEntryID matches the creator's. If no such row is found, nothing is
                // thrown and E is returned.
                List<UserData> UR = await DTO.UserData("select * from UserData where EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and UserAccountEntryID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + @" 
and UserName in (select cast(EntryID as varchar) from UserData where ParentEntryID in (select ParentEntryID from UserData where EntryID= " + E.CreatedBy.Value + ") and IsActive=" + 1 + " and IsDeleted =" + 0);
                if (UR != null && UR.Count > 0 && UR[0].IsActive && !UR[0].IsDeleted)
                {
                    // The union puts the updater's IsActive first, so its first cell decides the
                    // outcome: no rows or "0" throws, while any other value lets the record
                    // through.
                    DataTable DT = await MyCode.Utils.GetDTAsync("select IsActive from vwSS_Users_UserData where UserData_EntryID = " + W.UpdatedBy.Value + @"
union all 
select IsActive from vwSS_Users_UserData where UserData_EntryID = " + E.CreatedBy.Value + @"
     and IsActive=1
	 and IsDeleted=0", false, "", "");
                    //هذا الشخص غير فعال
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("لا يمكن تغيير هذا السجل لأنه تم إنشاؤه ضمن شركة أخرى");
                    }
                    DT = null;
                }
                KA = null;
                UR = null;
            }
            return E;
        }
        
        public static async Task<List<WsZbGetStatement>> WsZbGetStatement()
        {
            //        إرجاع جميع الكيانات في جدول الانتماء إلى الشركة
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.WsZbGetStatement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsZbGetStatement(DR);
        }

        /// <summary>
        /// Reads from the view vwWsZbGetStatement_Sys_ by EntryID, formatted with the invariant
        /// culture.
        /// </summary>
        public static async Task<List<WsZbGetStatement>> WsZbGetStatement(Int32 W_EntryID)
        {
            //        استعادة الكيان لباراميترات معطاة
            //        W_EntryID Int32
            SqlDataReader DR = await MyCode.Utils.V("select * from vwWsZbGetStatement_Sys_ where EntryID=" + W_EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsZbGetStatement(DR);
        }

        public static async Task<List<WsZbGetStatement>> WsZbGetStatement(string VLID, string IdentityNumber, string DocDateString, string DocDateStringTo, string CreatedOnString)
        {
            //        البحث عن الكيان بباراميترات نصية
            //        VLID string
            //        IdentityNumber string
            //        DocDateString string
            //        DocDateStringTo string
            //        CreatedOnString string
            Int32 VLIDINT;
            // Every argument may be the word "null" in any letter case, which skips its check.
            // VLID must otherwise parse as an Int32, so "123" passes and "12 3" throws.
            if (VLID.ToLower() != "null" && !Int32.TryParse(VLID, out VLIDINT))
            {
                throw new Exception("اكتب هويتك الشخصية كرقم بدون فراغات وبدون نقاط أو علامات أخرى");
            }

            if (IdentityNumber.ToLower() != "null" && IdentityNumber.Length > 50)
            {
                throw new Exception("هذا الحقل يجب ألا يتجاوز طوله 50 رموز");
            }

            DateTime DocDateStringDT;
            // The date strings are checked with DateTime.TryParse under the current culture, and
            // the parsed value is discarded. The original string, not a reformatted date, is what
            // goes into the query.
            if (DocDateString.ToLower() != "null" && !DateTime.TryParse(DocDateString, out DocDateStringDT))
            {
                throw new Exception("اكتب رقماً صالحاً لتاريخ الميلاد (فقط أرقام ولا يجوز ترك فراغات بين خانات الرقم)");
            }

            if (DocDateStringTo.ToLower() != "null" && !DateTime.TryParse(DocDateStringTo, out DocDateStringDT))
            {
                throw new Exception("اكتب رقماً صالحاً لتاريخ الميلاد (فقط أرقام ولا يجوز ترك فراغات بين خانات الرقم)");
            }

            if (CreatedOnString.ToLower() != "null" && !DateTime.TryParse(CreatedOnString, out DocDateStringDT))
            {
                throw new Exception("اكتب رقماً صالحاً للتاريخ والتوقيت (فقط أرقام ولا يجوز ترك فراغات بين خانات الرقم)");
            }

            // VLID is inserted unquoted, so "null" becomes an SQL NULL argument. The other four
            // values go through SingleQuotesExceptNull, and the argument order must match the
            // function's parameters.
            SqlDataReader DR = await MyCode.Utils.V("select * from [Preg_GetStatements](" + VLID + "," + MyCode.Utils.SingleQuotesExceptNull(IdentityNumber) + "," + MyCode.Utils.SingleQuotesExceptNull(DocDateString) + "," + MyCode.Utils.SingleQuotesExceptNull(DocDateStringTo) + "," + MyCode.Utils.SingleQuotesExceptNull(CreatedOnString) + ")");
            return DTO.WsZbGetStatement(DR);
        }

        public static async Task<List<WsZbGetStatement>> WsZbGetStatement(string S, Int32 PageNum, Int32 PageSize)
        {
            //        إرجاع جميع الكيانات في جدول الانتماء إلى الشركة
            //        S string لاستخدامها في تجزئة الصفحات أو البحث
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.WsZbGetStatement.ALL(S, PageNum, PageSize));
            return DTO.WsZbGetStatement(DR);
        }

        public static async Task<List<WsZbGetStatement>> WsZbGetStatement(string S, string Filter, Int32 FilterValue, Int32 PageNum, Int32 PageSize)
        {
            // Filter and FilterValue are concatenated directly after the page text. For example, a
            // Filter of " and X=" with 7 gives "... and X=7".
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.WsZbGetStatement.ALL(S, PageNum, PageSize) + "" + Filter + "" + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsZbGetStatement(DR);
        }

        public static async Task<List<WsZbGetStatement>> WsZbGetStatement(string S, Int32 PageNum, Int32 PageSize, string Condition)
        {
            // Condition is appended only when IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader DR = await MyCode.Utils.V(ErpWeb.Services.Models.WsZbGetStatement.ALL(S, PageNum, PageSize) + Condition);
            return DTO.WsZbGetStatement(DR);
        }

        /// <summary>
        /// AND starts as " where " and each set property appends a term followed by " and ", so the
        /// chain is always closed by the bracketed group added later.
        /// </summary>
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(WsZbGetStatementTrans W)
        {
            //        إرجاع جميع الكيانات في جدول الانتماء إلى الشركة
            string AND = " where ";
            // Numeric ids are inserted unquoted. The text fields use N'%value%' substring matches,
            // with single quotes doubled.
            if (W.VLID != null) AND = AND + " V.VLID=" + W.VLID + " and ";
            if (W.Name4 != null && W.Name4.Length > 0) AND = AND + " Name4 like N'%" + W.Name4.Replace("'", "''") + "%' and ";
            if (W.Name3 != null && W.Name3.Length > 0) AND = AND + " Name3 like N'%" + W.Name3.Replace("'", "''") + "%' and ";
            if (W.Name2 != null && W.Name2.Length > 0) AND = AND + " Name2 like N'%" + W.Name2.Replace("'", "''") + "%' and ";
            if (W.Name1 != null && W.Name1.Length > 0) AND = AND + " Name1 like N'%" + W.Name1.Replace("'", "''") + "%' and ";
            if (W.IdentityNumber != null && W.IdentityNumber.Length > 0) AND = AND + " IdentityNumber like N'%" + W.IdentityNumber.Replace("'", "''") + "%' and ";
            if (W.FamilyID != null) AND = AND + " V.FamilyID = " + W.FamilyID + " and ";
            if (W.IdentifierTypeID != null) AND = AND + " V.IdentifierTypeID = " + W.IdentifierTypeID + " and ";
            if (W.WorkplaceEntryID != null) AND = AND + " WorkplaceEntryID = " + W.WorkplaceEntryID + " and ";
            if (W.WorkplaceWahdaEntryID != null) AND = AND + " WorkplaceWahdaEntryID = " + W.WorkplaceWahdaEntryID + " and ";
            if (W.CreatedBy != null) AND = AND + " CreatedBy = " + W.CreatedBy + " and ";
            // The DocNumber group is ORed inside brackets and ends with "0 = 0", so when DocNumber
            // is empty the group is " (  0 = 0 ) " and matches every row. For example, VLID 5
            // alone yields " where  V.VLID=5 and  (  0 = 0 ) ".
            AND = AND + " ( ";
            // Reversing both sides makes a leading wildcard work as a suffix search: a DocNumber
            // of "%123" becomes "321%", which matches values ending in 123.
            if (W.DocNumber != null && W.DocNumber.Length > 0) AND = AND + " reverse(CAST(V.VLID AS VARCHAR(18))) like reverse('" + W.DocNumber.Replace("'", "''") + @"') or ";
            if (W.DocNumber != null && W.DocNumber.Length > 0) AND = AND + " reverse(CAST(Name1 AS VARCHAR(300))) like reverse('" + W.DocNumber.Replace("'", "''") + @"') or ";
            if (W.DocNumber != null && W.DocNumber.Length > 0) AND = AND + " reverse(CAST(Name2 AS VARCHAR(300))) like reverse('" + W.DocNumber.Replace("'", "''") + @"') or ";
            if (W.DocNumber != null && W.DocNumber.Length > 0) AND = AND + " reverse(CAST(Name3 AS VARCHAR(300))) like reverse('" + W.DocNumber.Replace("'", "''") + @"') or ";
            if (W.DocNumber != null && W.DocNumber.Length > 0) AND = AND + " reverse(CAST(Name4 AS VARCHAR(300))) like reverse('" + W.DocNumber.Replace("'", "''") + @"') or ";
            if (W.DocNumber != null && W.DocNumber.Length > 0) AND = AND + " reverse(IdentityNumber) like reverse('" + W.DocNumber.Replace("'", "''") + @"') or ";
            AND = AND + " 0 = 0 ) ";
            // ActionsFilter selects its dbo.StateStrip calls from the session flag: below 32 it
            // uses -1, below 64 it uses -2 plus -1, and 64 or above it uses 1. Lines starting with
            // -- are SQL comments and are not evaluated.
            SqlDataReader DR = await MyCode.Utils.V(@"select [VLID]
      ,[VLPrefix]
      ,[CreatedBy]
      ,[CreatedOn]
      ,[UpdatedBy]
      ,[UpdatedOn]
      ,[Name1]
      ,[Name2]
      ,[Name3]
      ,[Name4]
      ,[WorkplaceEntryID]
      ,[WorkplaceWahdaEntryID]
      ,[WorkplaceVersionDate]
      ,[IdentifierTypeID]
      ,[IdentityOffice]
      ,[IdentityGovernorate]
      ,[IdentityNumber]
      ,[IdentityDateString] 
      ,[GenderID]
      ,[FamilyID]
      ,[FamilyHeadName]
      ,[FamilyHeadID]
      ,[FamilyMembersNum]
      ,[MotherName] 
      ,[DateOfBirth]
      ,[PlaceOfBirth]
      ,[Email]
      ,[Mobile]
      ,[Telephone]
      ,[WorkplaceGovernorateID]
      ,[WorkplaceAreaID]
      ,[WorkplaceStreet]
      ,[WorkplaceSector]
      ,[WorkplacePersonName]
      ,[WorkplacePersonMobile]
      ,[WorkplacePersonTelephone]
      ,[GPSLocation]
      ,[Notes1] 
      ,[State]
      ,[StUserName]
      ,[StDateString]
    , StFlag = [dbo].[fnGetStateFlag](State,'IsDeleted') 
    --,IsDeletedFlag= case when ([dbo].[fnGetStateFlag](State,'IsDeleted')" + " = 1 THEN " + BTN.IMG(@"DS", "الحالة مشطوبة", "justify-content-center", "position: relative;left: 25px;") + @" else '' end  
	
    , SecurityMask = [dbo].[fnGetSecurityMask](GetDate(), State, 31)
    ,ActionsFilter = convert(varchar(max),case when (" + MyCode.Utils.GetSessionValue(Sessions.PRG_PregTadjeel_Flag_num, "null") + @") <32  then dbo.StateStrip(-1,'WsZbGetStatement',State,'WsZbGetStatement')" + " when (" + MyCode.Utils.GetSessionValue(Sessions.PRG_PregTadjeel_Flag_num, "null") + @") <64  then dbo.StateStrip(-2,'WsZbGetStatement',State,'WsZbGetStatement') +  dbo.StateStrip(-1,'WsZbGetStatement',State,'WsZbGetStatement')" + " when (" + MyCode.Utils.GetSessionValue(Sessions.PRG_PregTadjeel_Flag_num, "null") + @")>=64  then dbo.StateStrip( 1,'WsZbGetStatement',State,'WsZbGetStatement')" + @" end)
    --,[dbo].[BTN_AS_JSON]('DocStatement.aspx',7,(select sysrowversion,EntryID as DocStatement_EntryID,@ AS Search_DocNumber for json path)
    
    ---------------------------
  FROM [vwWsZbGetStatement_Sys_]
   V
" + AND + @"
   order by VLID DESC TZ50126 50126 TZ  D7A516D37E71741E5D137360765CB89E9A1B97B34610C110FDA24E7E3CC19492 EndSQL ");
            // The converter receives an explicit null as its second argument.
            WsZbGetStatementTrans M = null;
            return DTO.WsZbGetStatementTrans(DR, M);
        }
    }//CRUD 
}
