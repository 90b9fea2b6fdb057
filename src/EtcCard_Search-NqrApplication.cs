using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;

using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public partial class EtcCard_Search
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _NoncorporateFK_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _ClientName_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _PrintBatch_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FileUrlFront_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FileUrlBack_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _ImageFileLocation_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _SignatureFileLocation_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _DatePrinted_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _AccessCode_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _NoncorporateFK_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _ClientName_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _PrintBatch_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FileUrlFront_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FileUrlBack_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _ImageFileLocation_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _SignatureFileLocation_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _DatePrinted_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _AccessCode_2;

            
            private string _SysDataSP = "NqrApplication_Q_Records_By";

            public EtcCard_Search()
            {
            }
                                                          



            public string SysDataSP
            {
                private get
                {
                    return _SysDataSP;
                }
                set
                {
                    _SysDataSP = value;
                }
            }

			public string  Search()
			{
							return "?" + SysDataSP +
                    "?" + Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") + 
                    "?" + Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
                    (EntryID_1.HasValue          ? "?EntryID6921@"            + Utils.valNull(EntryID_1.ToString(),true)          : "") +
			        (EntryID_2.HasValue          ? "?AND EntryID6821@"        + Utils.valNull(EntryID_2.ToString(),true)          : "") +
			        (NoncorporateFK_1.HasValue   ? "?AND NoncorporateFK6909@" + Utils.valNull(NoncorporateFK_1.ToString(),true)   : "") +
			        (NoncorporateFK_2.HasValue   ? "?AND NoncorporateFK6851@" + Utils.valNull(NoncorporateFK_2.ToString(),true)   : "") +
			        (ClientName_1 == null        ? ""                         : "?and Not[ClientName] LIKE        1887Versa; Versa; Versa1887Versa; Versa; Versa; Versa; Versa; Versa; Versa1887Versa; Versa; Versa1" + Utils.valNull(ClientName_1,false)) +
			        (PrintBatch_1 == null        ? ""                         : "?and Not[PrintBatch]  LIKE       Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa»Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(PrintBatch_1,false)) +
			        (FileUrlFront_1 == null      ? ""                         : "?and Not[FileUrlFront] LIKE      Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa"+"1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(FileUrlFront_1,false)) +
			        (FileUrlBack_1 == null       ? ""                         : "?and Not[FileUrlBack] LIKE       Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa" + "1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(FileUrlBack_1,false)) +
			        (ImageFileLocation_1 == null ? ""                         : "?and Not[ImageFileLocation] LIKE Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa» Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa"+"1Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(ImageFileLocation_1,false)) +
			        (SignatureFileLocation_1 == null ? ""                     : "?and Not[SignatureFileLocation] LIKE Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa"+"1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(SignatureFileLocation_1,false)) +
			        (DatePrinted_1.HasValue     ? "?and DatePrinted >="      + Utils.valNull(Utils.ToDateString(DatePrinted_1))  : "") +
			        (DatePrinted_2.HasValue     ? "?and DatePrinted <="      + Utils.valNull(Utils.ToDateString(DatePrinted_2))  : "") +
			        (AccessCode_1 == null       ? ""                         : "?and Not[AccessCode] LIKE        Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa"+"1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(AccessCode_1,false))
                     ;
			}
        }


        [Table("tbNqrApplication",Schema = "dbo")]
        public partial class NqrApplication
        {

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Int32 _EntryID;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _EmailAddress;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Decimal _PhoneNumber;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _MerchantName;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Int32? _CustomerFK;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Int32? _CreatedBy;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private DateTime? _CreatedOn;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Int32? _UpdatedBy;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private DateTime? _UpdatedOn;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Boolean _IsDeleted;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private Int64 _SysRowVersion;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string _SysRef;

            private Customer _Customer;



            public NqrApplication()
            {
            }        

            public string _ModelName { get { return "NqrApplication"; } }
            public string _TableName { get { return "tbNqrApplication"; } }
            public string _SelectSQL
            {
                get
                {
                    return "?NqrApplication_Q_Records?";
                }
            }
            #if REPEAT // built in NqrApplication.cs
            public override String ToString()
            {
                return ToStringUrlParameters().Replace("?c"+_TableName,"{id:").Replace("~","?c"+_TableName+"?").Replace("`?","");
            }
            #endif
            public string ToStringJson(bool withParents = true)
            {
                string vstrResult = ToStringUrlParameters(withParents).Replace("?c"+_TableName,"{id:").Replace("~","?c"+_TableName+"?").Replace("`","e");
                vstrResult = vstrResult.Replace("^","[").Replace("[Ap","[{id:-1,Ap");

                return vstrResult;
            }
           
            #if REPEAT // built in NqrApplication.cs
            public string ToStringUrlParameters(bool withParents = false)
            {
                        return "?c"+_TableName+"?"+
                        (EntryID>=1                      ? "EntryID~"  +          EntryID.ToString()+"`?"       : "Ve`") + 
                        (string.IsNullOrEmpty(EmailAddress)           ? "EmailAddress~OTWB.B(15827)`"    : "EmailAddress~OTWB.B(15922)"     + EmailAddress+"`?") + 
                        (PhoneNumber<decimal.One                      ? "PhoneNumber~OTWB.B(15885)`"     : "PhoneNumber~OTWB.B(15978)"      + PhoneNumber.ToString()+"`?") + 
                        (string.IsNullOrEmpty(MerchantName)           ? "MerchantName~OTWB.B(15934)`"    : "MerchantName~OTWB.B(16034)"     + MerchantName+"`?") + 
                        (!CustomerFK.HasValue                         ? ""                               : withParents ? "^CustomerCustomerFK~"  +CustomerCustomerFK.ToStringUrlParameters(withParents)+"??]"  : "CustomerFK~OTWB.B(15999)"  +     CustomerFK.ToString()+"`?") + 
                        (!CreatedBy.HasValue                          ? "CreatedBy~OTWB.B(15856)"        : "CreatedBy~OTWB.B(15889)"     +     CreatedBy.ToString()+"`?") + 
                        (!CreatedOn.HasValue                          ? "CreatedOn~OTWB.B(15916)"        :    "CreatedOn~OTWB.B(15949)"  + CreatedOn.ToString()+"`?"  ) + 
                        (!UpdatedBy.HasValue                          ? "UpdatedBy~OTWB.B(15975)"        : "UpdatedBy~OTWB.B(16008)"     +     UpdatedBy.ToString()+"`?") + 
                        (!UpdatedOn.HasValue                          ? "UpdatedOn~OTWB.B(16034)"        :    "UpdatedOn~OTWB.B(16067)"  + UpdatedOn.ToString()+"`?"  ) + 
                        "IsDeleted~"+ IsDeleted.ToString() + "`?" + 
                        "SysRowVersion~" + SysRowVersion.ToString() + "`?" +                                                                     
                        (string.IsNullOrEmpty(SysRef)                 ? "SysRef~OTWB.B(16125)"               :     "SysRef~OTWB.B(16138)"      +  SysRef+"`?")+
                        "~";
            }
            public string ToStringUrl()
            {
                return ToStringUrlParameters().Replace("?c"+_TableName+"?","").Replace("~","").Replace("`?","");
            }
            #endif
        
		#if REPEAT // built in NqrApplication.cs
		public async virtual Task<ICollection<NqrIssued>> NqrIssuedNqrApplicationFKs(string sqlFilter = "")
		{
			return await DTO.NqrIssued_X(0, sqlFilter);
		}
		#endif

            #if REPEAT // built in NqrApplication.cs
            [InverseProperty("NqrApplicationCustomerFKs")]
            [ForeignKey("CustomerFK")]
			public virtual Customer CustomerCustomerFK
			{
				get
                {
                    return CustomerFK == null ? null : 
                           (_Customer ?? (_Customer = DTO.Customer_X("?SPs???EntryID6362" + CustomerFK.ToString()).FirstOrDefault()));
                }
			}
            #endif
			
            
                 
            public static string SysDataSP
            {
                private get
                {
                    return _SysDataSP;
                }
                set
                {
                    _SysDataSP = value;
                }
            }
            private static string _SysDataSP = "NqrApplication_Q_Records";
			#if REPEAT // built in NqrApplication.cs
			public static string  ALL(string search ="",int  pageNo = 1, int pageSize = 25)
			{
					return "?"+SysDataSP+"?"+ Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") +
					                         "?"+ Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
					                         "?"+Utils.valNull(search) +
					                         "?"+pageNo.ToString(CultureInfo.InvariantCulture) +
					                         "?"+pageSize.ToString(CultureInfo.InvariantCulture);
			}			
			public static string  RowFirst(int id, string search ="")
			{
					return "?"+SysDataSP+"?"+ Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") +
					                         "?"+ Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
					                         "?"+Utils.valNull(search) +
                    "?" + id.ToString(CultureInfo.InvariantCulture);
			}			
			public static string  RowLast(int id, string search ="")
			{
					return "?"+SysDataSP+"?"+ Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") +
					                         "?"+ Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
					                         "?"+Utils.valNull(search) +
                    "?" + id.ToString(CultureInfo.InvariantCulture);
			}
			public static string  RowPrevious(int id, string search ="")
			{
					return "?"+SysDataSP+"?"+ Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") +
					                         "?"+ Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
					                         "?"+Utils.valNull(search) +
                    "?" + id.ToString(CultureInfo.InvariantCulture);
			}
			public static string  RowNext(int id, string search ="")
			{
					return "?"+SysDataSP+"?"+ Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") +
					                         "?"+ Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
					                         "?"+Utils.valNull(search) +
                    "?" + id.ToString(CultureInfo.InvariantCulture);
			}			  
			#endif
        }

        public partial class NqrApplication_Search
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _EmailAddress_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private decimal? _PhoneNumber_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _MerchantName_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _CustomerFK_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _EmailAddress_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private decimal? _PhoneNumber_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _MerchantName_2;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _CustomerFK_2;

            
            private string _SysDataSP = "NqrApplication_Q_Records";

            public NqrApplication_Search()
            {
            }
                                              



            public string SysDataSP
            {
                private get
                {
                    return _SysDataSP;
                }
                set
                {
                    _SysDataSP = value;
                }
            }

			public string  Search()
			{
							return "?" + SysDataSP +
                    "?" + Utils.GetSessionValue(Sessions.UserEntryID,"MinusOne") + 
                    "?" + Utils.GetSessionValue(Sessions.SessionID,"MinusOne") +
                    (EntryID_1.HasValue          ? "?EntryID6921@"            + Utils.valNull(EntryID_1.ToString(),true)          : "") +
			        (EntryID_2.HasValue          ? "?AND EntryID6821@"        + Utils.valNull(EntryID_2.ToString(),true)          : "") +
			        (EmailAddress_1 == null      ? ""                         : "?AND Not[EmailAddress] LIKE      1126Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa11dVersa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa11Versa; Versa; Versa; Versa; Versa; Versa11Versa; Versa; Versa" + Utils.valNull(EmailAddress_1,false)) +
			        (PhoneNumber_1.HasValue      ? "?AND PhoneNumber >="      + Utils.valNull(PhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)      : "") +
			        (PhoneNumber_2.HasValue      ? "?AND PhoneNumber <="      + Utils.valNull(PhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)      : "") +
			        (MerchantName_1 == null      ? ""                         : "?AND Not[MerchantName] LIKE      Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa" + "1Versa; Versa; Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa; Versa; Versa; Versa1Versa; Versa; Versa" + Utils.valNull(MerchantName_1,false)) +
			        (CustomerFK_1.HasValue       ? "?AND CustomerFK >="       + Utils.valNull(CustomerFK_1.ToString(),true)       : "") +
			        (CustomerFK_2.HasValue       ? "?AND CustomerFK <="       + Utils.valNull(CustomerFK_2.ToString(),true)       : "")
                     ;
			}
        }



}
