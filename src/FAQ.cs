using System.Linq;
using A;
using System;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in FAQ.Mapped.cs
    [Table("tbFAQ", Schema = "dbo")]
    #endif
    public partial class FAQ
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Question;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Answer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _upVoteCount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _downVoteCount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CategoryFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ClientUrl;

        Category _CategoryCategoryFK;

        static string _SysDataSP = OTWB.B(416442);

        public string _ModelName
        {
            get
            {
                return OTWB.B(416005);
            }
        }

        public string _TableName
        {
            get
            {
                return OTWB.B(416012);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return OTWB.B(416023);
            }
        }

        public override string ToString()
        {
            string s = ToStringUrlParameters(false);

            s = s.Replace(OTWB.B(10112), OTWB.B(4394));
            s = s.Replace(OTWB.B(15062), OTWB.B(8419));
            s = s.Replace(OTWB.B(6461), "");
            return s;
        }

        public string ToStringJson(bool withParents = true)
        {
            string s = ToStringUrlParameters(withParents);

            s = s.Replace(OTWB.B(10112), OTWB.B(4394));
            s = s.Replace(OTWB.B(15062), OTWB.B(8419));
            s = s.Replace(OTWB.B(3788), OTWB.B(11900));
            s = s.Replace(OTWB.B(15067), OTWB.B(3604));
            s = s.Replace(OTWB.B(15074), OTWB.B(15079));
            return s;
        }

        #if REPEAT // built in FAQ.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = OTWB.B(8419);
            s += ((EntryID < 1) ? OTWB.B(15109) : (OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)));
            s += ((string.IsNullOrEmpty(Question)) ? OTWB.B(416099) : (OTWB.B(416072) + Question + OTWB.B(6461)));
            s += ((string.IsNullOrEmpty(Answer)) ? OTWB.B(416151) : (OTWB.B(416128) + Answer + OTWB.B(6461)));
            s += ((upVoteCount == null) ? OTWB.B(416209) : (OTWB.B(416176) + upVoteCount.ToString() + OTWB.B(6461)));
            s += ((downVoteCount == null) ? OTWB.B(416281) : (OTWB.B(416244) + downVoteCount.ToString() + OTWB.B(6461)));
            s += ((CreatedBy == null) ? OTWB.B(15897) : (OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)));
            s += ((CreatedOn == null) ? OTWB.B(15957) : (OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)));
            s += ((UpdatedBy == null) ? OTWB.B(16017) : (OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)));
            s += ((UpdatedOn == null) ? OTWB.B(16077) : (OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)));
            s += OTWB.B(16108);
            s += IsDeleted.ToString();
            s += OTWB.B(16137);
            s += SysRowVersion.ToString();
            s += OTWB.B(6461);
            s += (CategoryFK == null) ? "" : (withParents ? (OTWB.B(416351) + CategoryCategoryFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) : (OTWB.B(416320) + CategoryFK.ToString() + OTWB.B(6461)));
            s += ((string.IsNullOrEmpty(SysRef)) ? OTWB.B(16199) : (OTWB.B(16176) + SysRef + OTWB.B(6461)));
            s += ((string.IsNullOrEmpty(ClientUrl)) ? OTWB.B(416411) : (OTWB.B(416382) + ClientUrl + OTWB.B(6461)));
            s += OTWB.B(16224);
            return s;
        }
        #endif

        public string ToStringUrl()
        {
            string s = ToStringUrlParameters();

            s = s.Replace(OTWB.B(8419), "");
            s = s.Replace(OTWB.B(16224), "");
            s = s.Replace(OTWB.B(6461), "");
            return s;
        }

        [ForeignKey("CategoryFK")]
        [InverseProperty("FAQCategoryFKs")]
        public virtual Category CategoryCategoryFK
        {
            get
            {
                if (CategoryFK == null)
                {
                    return null;
                }
                else
                {
                    if (_CategoryCategoryFK == null)
                    {
                        _CategoryCategoryFK = DTO.Category_X(OTWB.B(324396) + CategoryFK.ToString()).FirstOrDefault();
                    }
                    return _CategoryCategoryFK;
                }
            }
        }

        #if REPEAT // built in FAQ.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FAQ.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FAQ.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FAQ.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in FAQ.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public bool IsActive { get; set; }
    }

    public partial class FAQ_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Question_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Answer_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _upVoteCount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _downVoteCount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CategoryFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ClientUrl_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Question_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Answer_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _upVoteCount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _downVoteCount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CategoryFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _ClientUrl_2;

        string _SysDataSP = OTWB.B(416442);

        public FAQ_Search()
        {
        }

        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((EntryID_1 == null) ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + ((Question_1 == null) ? "" : OTWB.B(416461) + Utils.valNull(Question_1, false)) + ((upVoteCount_1 == null) ? "" : OTWB.B(416494) + Utils.valNull(upVoteCount_1.ToString(), true)) + ((upVoteCount_2 == null) ? "" : OTWB.B(416533) + Utils.valNull(upVoteCount_2.ToString(), true)) + ((downVoteCount_1 == null) ? "" : OTWB.B(416572) + Utils.valNull(downVoteCount_1.ToString(), true)) + ((downVoteCount_2 == null) ? "" : OTWB.B(416615) + Utils.valNull(downVoteCount_2.ToString(), true)) + ((CategoryFK_1 == null) ? "" : OTWB.B(416658) + Utils.valNull(CategoryFK_1.ToString(), true)) + ((CategoryFK_2 == null) ? "" : OTWB.B(416695) + Utils.valNull(CategoryFK_2.ToString(), true)) + ((ClientUrl_1 == null) ? "" : OTWB.B(416732) + Utils.valNull(ClientUrl_1, false));
        }
    }
}
