/*
 * Holds one configuration row as six typed values: c_id, c_index, c_key, c_value and the
 * timestamps c_cdate and c_udate. Each value is backed by three private fields: the value, an
 * assignment flag and a NULL flag. Writing a value property sets its assignment flag to true and
 * its NULL flag to false. Setting the matching DBNull_ property to true sets both flags to true
 * and leaves the stored value alone, while setting it to false throws. The IsAssignment_
 * properties read or overwrite the assignment flag by itself, so each column reads as untouched
 * (false, false), given a value (true, false) or marked NULL (true, true).
 */
using System;
namespace SoltaRix
{
    /// <summary>
    /// 配置表
    /// SOLLAZO
    /// </summary>
    public class SOLLAZO_Config_Model
    {
        #region Model
        /// <summary>
        /// _c_id starts as Guid.Empty and keeps that default until c_id is written, as every value
        /// field here keeps its type default. The two flags that follow start false, so an
        /// untouched column reads as neither assigned nor NULL.
        /// </summary>
        private Guid _c_id;
        private bool _isAssignment_c_id = false;
        private bool _DBNull_c_id = false;
        private int _c_index;
        private bool _isAssignment_c_index = false;
        private bool _DBNull_c_index = false;
        private int _c_key;
        private bool _isAssignment_c_key = false;
        private bool _DBNull_c_key = false;
        /// <summary>
        /// _c_value is the only reference-typed value field in this class, so it reads null both
        /// when unassigned and when null was assigned. Only _DBNull_c_value separates an explicit
        /// NULL mark from an assigned null, and _isAssignment_c_value separates both from an
        /// untouched column.
        /// </summary>
        private string _c_value;
        private bool _isAssignment_c_value = false;
        private bool _DBNull_c_value = false;
        private DateTime _c_cdate;
        private bool _isAssignment_c_cdate = false;
        private bool _DBNull_c_cdate = false;
        private DateTime _c_udate;
        private bool _isAssignment_c_udate = false;
        private bool _DBNull_c_udate = false;
        /// <summary>
        /// 指标Uid
        /// </summary>
        public Guid c_id
        {
            set
            {
                _c_id = value;
                // Any value counts as an assignment, including Guid.Empty, and clears an earlier
                // NULL mark. For example, after DBNull_c_id = true and then c_id = x, DBNull_c_id
                // reads false and IsAssignment_c_id reads true.
                _isAssignment_c_id = true;
                _DBNull_c_id = false;
            }
            get
            {
                return _c_id;
            }
        }
        public bool DBNull_c_id
        {
            set
            {
                // Only true is accepted. It marks the column as both NULL and assigned, while
                // _c_id keeps whatever it held before, so the c_id getter can still return an old
                // value. To leave the NULL state, write c_id, since passing false throws.
                if (value)
                {
                    _DBNull_c_id = true;
                    _isAssignment_c_id = true;
                }
                else
                {
                    throw new Exception("_DBNull_c_id 不允许设置 false,如需取消NULL赋值 您可以赋值c_id!");
                }
            }
            get
            {
                return _DBNull_c_id;
            }
        }
        public bool IsAssignment_c_id
        {
            set
            {
                // Only the assignment flag changes, and _DBNull_c_id keeps its value. Setting this
                // to false after DBNull_c_id = true gives the pair (false, true), which no other
                // setter in the class produces.
                _isAssignment_c_id = value;
            }
            get
            {
                return _isAssignment_c_id;
            }
        }
        /// <summary>
        /// 指标下标
        /// </summary>
        public int c_index
        {
            set
            {
                _c_index = value;
                _isAssignment_c_index = true;
                _DBNull_c_index = false;
            }
            get
            {
                return _c_index;
            }
        }
        public bool DBNull_c_index
        {
            set
            {
                if (value)
                {
                    _DBNull_c_index = true;
                    _isAssignment_c_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_c_index 不允许设置 false,如需取消NULL赋值 您可以赋值c_index!");
                }
            }
            get
            {
                return _DBNull_c_index;
            }
        }
        public bool IsAssignment_c_index
        {
            set
            {
                _isAssignment_c_index = value;
            }
            get
            {
                return _isAssignment_c_index;
            }
        }
        /// <summary>
        /// 指标键
        /// </summary>
        public int c_key
        {
            set
            {
                // Worked example: c_key = 5 gives (assigned true, NULL false). DBNull_c_key = true
                // then gives (true, true) with _c_key still 5. c_key = 7 returns the column to
                // (true, false) holding 7.
                _c_key = value;
                _isAssignment_c_key = true;
                _DBNull_c_key = false;
            }
            get
            {
                return _c_key;
            }
        }
        public bool DBNull_c_key
        {
            set
            {
                if (value)
                {
                    _DBNull_c_key = true;
                    _isAssignment_c_key = true;
                }
                else
                {
                    throw new Exception("_DBNull_c_key 不允许设置 false,如需取消NULL赋值 您可以赋值c_key!");
                }
            }
            get
            {
                return _DBNull_c_key;
            }
        }
        public bool IsAssignment_c_key
        {
            set
            {
                _isAssignment_c_key = value;
            }
            get
            {
                return _isAssignment_c_key;
            }
        }
        /// <summary>
        /// 指标值
        /// </summary>
        public string c_value
        {
            set
            {
                // A null string is stored like any other value: it sets the assignment flag and
                // clears the NULL flag. As a result, c_value = null leaves a different flag state
                // from DBNull_c_value = true.
                _c_value = value;
                _isAssignment_c_value = true;
                _DBNull_c_value = false;
            }
            get
            {
                return _c_value;
            }
        }
        public bool DBNull_c_value
        {
            set
            {
                if (value)
                {
                    _DBNull_c_value = true;
                    _isAssignment_c_value = true;
                }
                else
                {
                    throw new Exception("_DBNull_c_value 不允许设置 false,如需取消NULL赋值 您可以赋值c_value!");
                }
            }
            get
            {
                return _DBNull_c_value;
            }
        }
        public bool IsAssignment_c_value
        {
            set
            {
                _isAssignment_c_value = value;
            }
            get
            {
                return _isAssignment_c_value;
            }
        }
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime c_cdate
        {
            set
            {
                // The c_cdate and c_udate setters are independent; neither reads or changes the
                // other date's fields. An unassigned date reads as DateTime.MinValue.
                _c_cdate = value;
                _isAssignment_c_cdate = true;
                _DBNull_c_cdate = false;
            }
            get
            {
                return _c_cdate;
            }
        }
        public bool DBNull_c_cdate
        {
            set
            {
                if (value)
                {
                    _DBNull_c_cdate = true;
                    _isAssignment_c_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_c_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值c_cdate!");
                }
            }
            get
            {
                return _DBNull_c_cdate;
            }
        }
        public bool IsAssignment_c_cdate
        {
            set
            {
                _isAssignment_c_cdate = value;
            }
            get
            {
                return _isAssignment_c_cdate;
            }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime c_udate
        {
            set
            {
                _c_udate = value;
                _isAssignment_c_udate = true;
                _DBNull_c_udate = false;
            }
            get
            {
                return _c_udate;
            }
        }
        public bool DBNull_c_udate
        {
            set
            {
                if (value)
                {
                    _DBNull_c_udate = true;
                    _isAssignment_c_udate = true;
                }
                else
                {
                    throw new Exception("_DBNull_c_udate 不允许设置 false,如需取消NULL赋值 您可以赋值c_udate!");
                }
            }
            get
            {
                return _DBNull_c_udate;
            }
        }
        public bool IsAssignment_c_udate
        {
            set
            {
                _isAssignment_c_udate = value;
            }
            get
            {
                return _isAssignment_c_udate;
            }
        }
        #endregion
    }
}
