/*
 * Holds one row of the meal-schedule table as eight typed values: the row id om_id, the index
 * om_index, the linked department id om_tid, the meal-class number om_mclass, the remark
 * om_remark, the meal date om_mdate, and the timestamps om_cdate and om_udate. Each value has a
 * private field with an assignment flag and a NULL flag beside it. Writing a value sets assigned
 * and clears NULL, and DBNull_ = true sets both flags and keeps the value. DBNull_ = false throws,
 * and IsAssignment_ rewrites the assignment flag by itself. Columns are independent of one
 * another, so they can be set in any order.
 */
using System;
namespace SoltaRix
{
    /// <summary>
    /// 配餐表
    /// </summary>
    /// <remarks>
    /// 表用来记录每段时间的餐别。比如1月1号-1月1号只有一餐，1月2号-1月2号有2餐
    /// 下标，有索引作用。一般从0开始
    /// </remarks>
	public class SOLLAZO_OrderMeal_Model
    {
        #region Model
        /// <summary>
        /// Three fields per column: the value, which keeps its type default until written, and two
        /// flags that start false. A fresh instance therefore reports all eight columns as
        /// unassigned and not NULL.
        /// </summary>
        private Guid _om_id;
        private bool _isAssignment_om_id = false;
        private bool _DBNull_om_id = false;
        private int _om_index;
        private bool _isAssignment_om_index = false;
        private bool _DBNull_om_index = false;
        /// <summary>
        /// _om_tid holds only a Guid. Nothing in this class looks it up or checks it, and it reads
        /// Guid.Empty until assigned.
        /// </summary>
        private Guid _om_tid;
        private bool _isAssignment_om_tid = false;
        private bool _DBNull_om_tid = false;
        /// <summary>
        /// _om_mclass is a plain int with no range check, so any number, including 0 or negatives,
        /// is stored as given.
        /// </summary>
        private int _om_mclass;
        private bool _isAssignment_om_mclass = false;
        private bool _DBNull_om_mclass = false;
        private string _om_remark;
        private bool _isAssignment_om_remark = false;
        private bool _DBNull_om_remark = false;
        private DateTime _om_mdate;
        private bool _isAssignment_om_mdate = false;
        private bool _DBNull_om_mdate = false;
        private DateTime _om_cdate;
        private bool _isAssignment_om_cdate = false;
        private bool _DBNull_om_cdate = false;
        private DateTime _om_udate;
        private bool _isAssignment_om_udate = false;
        private bool _DBNull_om_udate = false;
        /// <summary>
        /// Assigning om_id, even Guid.Empty, sets the assignment flag and clears any NULL mark. For
        /// example, after DBNull_om_id = true and then om_id = g, the flags read (true, false).
        /// </summary>
        public Guid om_id
        {
            set
            {
                _om_id = value;
                _isAssignment_om_id = true;
                _DBNull_om_id = false;
            }
            get
            {
                return _om_id;
            }
        }
        public bool DBNull_om_id
        {
            set
            {
                // Only true is accepted: it marks om_id NULL and assigned while _om_id keeps its
                // prior content, which the getter still returns. To undo the mark, assign om_id,
                // because false throws.
                if (value)
                {
                    _DBNull_om_id = true;
                    _isAssignment_om_id = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_id 不允许设置 false,如需取消NULL赋值 您可以赋值om_id!");
                }
            }
            get
            {
                return _DBNull_om_id;
            }
        }
        public bool IsAssignment_om_id
        {
            set
            {
                // This setter writes the assignment flag alone and never touches _DBNull_om_id.
                // Resetting it to false after a NULL mark leaves (false, true), a pair no other
                // setter creates.
                _isAssignment_om_id = value;
            }
            get
            {
                return _isAssignment_om_id;
            }
        }
        /// <summary>
        /// 下标
        /// </summary>
        public int om_index
        {
            set
            {
                // Any int is stored, negatives included. Starting from 0 is not enforced here, and
                // duplicates across instances are not checked.
                _om_index = value;
                _isAssignment_om_index = true;
                _DBNull_om_index = false;
            }
            get
            {
                return _om_index;
            }
        }
        public bool DBNull_om_index
        {
            set
            {
                if (value)
                {
                    _DBNull_om_index = true;
                    _isAssignment_om_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_index 不允许设置 false,如需取消NULL赋值 您可以赋值om_index!");
                }
            }
            get
            {
                return _DBNull_om_index;
            }
        }
        public bool IsAssignment_om_index
        {
            set
            {
                _isAssignment_om_index = value;
            }
            get
            {
                return _isAssignment_om_index;
            }
        }
        /// <summary>
        /// 关联的部门Uid
        /// </summary>
        public Guid om_tid
        {
            set
            {
                _om_tid = value;
                _isAssignment_om_tid = true;
                _DBNull_om_tid = false;
            }
            get
            {
                return _om_tid;
            }
        }
        public bool DBNull_om_tid
        {
            set
            {
                if (value)
                {
                    _DBNull_om_tid = true;
                    _isAssignment_om_tid = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_tid 不允许设置 false,如需取消NULL赋值 您可以赋值om_tid!");
                }
            }
            get
            {
                return _DBNull_om_tid;
            }
        }
        public bool IsAssignment_om_tid
        {
            set
            {
                _isAssignment_om_tid = value;
            }
            get
            {
                return _isAssignment_om_tid;
            }
        }
        /// <summary>
        /// 餐别
        /// </summary>
        public int om_mclass
        {
            set
            {
                // Worked example: om_mclass = 2 gives (assigned true, NULL false). A following
                // DBNull_om_mclass = true gives (true, true), while the getter still returns 2.
                _om_mclass = value;
                _isAssignment_om_mclass = true;
                _DBNull_om_mclass = false;
            }
            get
            {
                return _om_mclass;
            }
        }
        public bool DBNull_om_mclass
        {
            set
            {
                if (value)
                {
                    _DBNull_om_mclass = true;
                    _isAssignment_om_mclass = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_mclass 不允许设置 false,如需取消NULL赋值 您可以赋值om_mclass!");
                }
            }
            get
            {
                return _DBNull_om_mclass;
            }
        }
        public bool IsAssignment_om_mclass
        {
            set
            {
                _isAssignment_om_mclass = value;
            }
            get
            {
                return _isAssignment_om_mclass;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string om_remark
        {
            set
            {
                // null and empty remarks are accepted and count as assigned, with the NULL flag
                // false. Only DBNull_om_remark = true sets the NULL flag.
                _om_remark = value;
                _isAssignment_om_remark = true;
                _DBNull_om_remark = false;
            }
            get
            {
                return _om_remark;
            }
        }
        public bool DBNull_om_remark
        {
            set
            {
                if (value)
                {
                    _DBNull_om_remark = true;
                    _isAssignment_om_remark = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_remark 不允许设置 false,如需取消NULL赋值 您可以赋值om_remark!");
                }
            }
            get
            {
                return _DBNull_om_remark;
            }
        }
        public bool IsAssignment_om_remark
        {
            set
            {
                _isAssignment_om_remark = value;
            }
            get
            {
                return _isAssignment_om_remark;
            }
        }
        /// <summary>
        /// om_mdate keeps the full DateTime, including the time of day. Two instances for the same
        /// calendar day therefore hold different values unless callers pass dates with no time
        /// part.
        /// </summary>
        public DateTime om_mdate
        {
            set
            {
                _om_mdate = value;
                _isAssignment_om_mdate = true;
                _DBNull_om_mdate = false;
            }
            get
            {
                return _om_mdate;
            }
        }
        public bool DBNull_om_mdate
        {
            set
            {
                if (value)
                {
                    _DBNull_om_mdate = true;
                    _isAssignment_om_mdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_mdate 不允许设置 false,如需取消NULL赋值 您可以赋值om_mdate!");
                }
            }
            get
            {
                return _DBNull_om_mdate;
            }
        }
        public bool IsAssignment_om_mdate
        {
            set
            {
                _isAssignment_om_mdate = value;
            }
            get
            {
                return _isAssignment_om_mdate;
            }
        }
        public DateTime om_cdate
        {
            set
            {
                // The creation time is stored as passed and not filled in automatically. Until it
                // is assigned, the getter returns DateTime.MinValue.
                _om_cdate = value;
                _isAssignment_om_cdate = true;
                _DBNull_om_cdate = false;
            }
            get
            {
                return _om_cdate;
            }
        }
        public bool DBNull_om_cdate
        {
            set
            {
                if (value)
                {
                    _DBNull_om_cdate = true;
                    _isAssignment_om_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_om_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值om_cdate!");
                }
            }
            get
            {
                return _DBNull_om_cdate;
            }
        }
        public bool IsAssignment_om_cdate
        {
            set
            {
                _isAssignment_om_cdate = value;
            }
            get
            {
                return _isAssignment_om_cdate;
            }
        }
        public DateTime om_udate
        {
            set
            {
                // om_udate is changed only by this setter. Writing any other column does not
                // refresh it.
                _om_udate = value;
                _isAssignment_om_udate = true;
                _DBNull_om_udate = false;
            }
            get
            {
                return _om_udate;
            }
        }
        public bool DBNull_om_udate
        {
            set
            {
                if (value)
                {
                    _DBNull_om_udate = true;
                    _isAssignment_om_udate = true;
                }
                else
                {
                    // false is rejected for the NULL flag of every column. The exception message
                    // directs the caller to assign om_udate to leave the NULL state.
                    throw new Exception("_DBNull_om_udate 不允许设置 false,如需取消NULL赋值 您可以赋值om_udate!");
                }
            }
            get
            {
                return _DBNull_om_udate;
            }
        }
        public bool IsAssignment_om_udate
        {
            set
            {
                _isAssignment_om_udate = value;
            }
            get
            {
                return _isAssignment_om_udate;
            }
        }
        #endregion
    }
}
