/*
 * Holds one teacher record in eight properties. Each property has a private value and two flags:
 * one records that the property was given a value, the other that it should be stored as NULL.
 * Writing a value sets the first flag and clears the second. Setting the DBNull property to true
 * sets both flags and leaves the stored value as it was, so whichever of the two setters runs last
 * decides between value and NULL. No code in the class acts on the flags, so whatever uses the
 * object must read the IsAssignment and DBNull properties itself.
 */
using System;

namespace SoltaRix
{
    /// <summary>
    /// Every column repeats one six-member block: backing field, assignment flag, NULL flag, value
    /// property, DBNull property and IsAssignment property.
    /// </summary>
    public partial class SOLLAZO_Teacher_Model
    {
        #region Model
        private Guid _t_id;
        /// <summary>
        /// Starts false, so a new instance reports every column as unset until one of its setters
        /// runs.
        /// </summary>
        private bool _isAssignment_t_id=false;
        /// <summary>
        /// Becomes true only through DBNull_t_id; the t_id setter turns it back to false.
        /// </summary>
        private bool _DBNull_t_id = false;
        /// <summary>
        /// Any assignment, even of the value already held, marks the column as set and cancels an
        /// earlier NULL request.
        /// </summary>
        public Guid t_id
        {
            set
            {
                _t_id = value;
                _isAssignment_t_id = true;
                this._DBNull_t_id = false;
            }
            get { return _t_id; }
        }
        /// <summary>
        /// Accepts only true, which requests NULL and marks the column as set; _t_id is not
        /// cleared, so t_id still returns its last value. Passing false throws, and the message
        /// tells the caller to assign t_id instead to undo the NULL.
        /// </summary>
        public bool DBNull_t_id
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_id = true;
                    _isAssignment_t_id = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_id 不允许设置 false,如需取消NULL赋值 您可以赋值t_id!");
                }
            }
            get
            {
                return _DBNull_t_id;
            }
        }

        /// <summary>
        /// Writes the flag directly and leaves the NULL flag alone: after DBNull_t_id = true,
        /// setting this to false gives IsAssignment_t_id false with DBNull_t_id still true.
        /// </summary>
        public bool IsAssignment_t_id
        {
            set
            {
                _isAssignment_t_id = value;
            }
            get
            {
                return _isAssignment_t_id;
            }
        }
        private int _t_index;
        /// <summary>
        /// Example: a new instance has t_index 0 and this flag false; after t_index = 0 the value
        /// is unchanged but the flag is true, so only the flag tells an assigned zero from an unset
        /// one.
        /// </summary>
        private bool _isAssignment_t_index=false;
        private bool _DBNull_t_index = false;
        /// <summary>
        /// 老师姓名首写字母排序
        /// </summary>
        public int t_index
        {
            set
            {
                _t_index = value;
                _isAssignment_t_index = true;
                this._DBNull_t_index = false;
            }
            get { return _t_index; }
        }
        public bool DBNull_t_index
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_index = true;
                    _isAssignment_t_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_index 不允许设置 false,如需取消NULL赋值 您可以赋值t_index!");
                }
            }
            get
            {
                return _DBNull_t_index;
            }
        }

        public bool IsAssignment_t_index
        {
            set
            {
                _isAssignment_t_index = value;
            }
            get
            {
                return _isAssignment_t_index;
            }
        }
        private string _t_name;
        private bool _isAssignment_t_name=false;
        private bool _DBNull_t_name = false;
        /// <summary>
        /// 老师姓名
        /// </summary>
        public string t_name
        {
            // Assigning null still counts as a value, not as NULL: t_name = null leaves
            // IsAssignment_t_name true and DBNull_t_name false.
            set
            {
                _t_name = value;
                _isAssignment_t_name = true;
                this._DBNull_t_name = false;
            }
            get { return _t_name; }
        }
        /// <summary>
        /// Example: t_name = "A" then DBNull_t_name = true gives t_name "A", IsAssignment_t_name
        /// true and DBNull_t_name true; assigning t_name again clears the NULL flag.
        /// </summary>
        public bool DBNull_t_name
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_name = true;
                    _isAssignment_t_name = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_name 不允许设置 false,如需取消NULL赋值 您可以赋值t_name!");
                }
            }
            get
            {
                return _DBNull_t_name;
            }
        }

        public bool IsAssignment_t_name
        {
            set
            {
                _isAssignment_t_name = value;
            }
            get
            {
                return _isAssignment_t_name;
            }
        }
        private string _t_phone;
        private bool _isAssignment_t_phone=false;
        private bool _DBNull_t_phone = false;
        /// <summary>
        /// 老师手机号
        /// </summary>
        public string t_phone
        {
            // The value is stored as given; no format or length check is made here.
            set
            {
                _t_phone = value;
                _isAssignment_t_phone = true;
                this._DBNull_t_phone = false;
            }
            get { return _t_phone; }
        }
        public bool DBNull_t_phone
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_phone = true;
                    _isAssignment_t_phone = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_phone 不允许设置 false,如需取消NULL赋值 您可以赋值t_phone!");
                }
            }
            get
            {
                return _DBNull_t_phone;
            }
        }

        public bool IsAssignment_t_phone
        {
            set
            {
                _isAssignment_t_phone = value;
            }
            get
            {
                return _isAssignment_t_phone;
            }
        }
        private string _t_idnumber;
        private bool _isAssignment_t_idnumber=false;
        private bool _DBNull_t_idnumber = false;
        /// <summary>
        /// 老师身份证号
        /// </summary>
        public string t_idNumber
        {
            set
            {
                _t_idnumber = value;
                _isAssignment_t_idnumber = true;
                this._DBNull_t_idnumber = false;
            }
            get { return _t_idnumber; }
        }
        /// <summary>
        /// Named with the property's spelling t_idNumber, while the fields it sets use the spelling
        /// t_idnumber.
        /// </summary>
        public bool DBNull_t_idNumber
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_idnumber = true;
                    _isAssignment_t_idnumber = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_idnumber 不允许设置 false,如需取消NULL赋值 您可以赋值t_idnumber!");
                }
            }
            get
            {
                return _DBNull_t_idnumber;
            }
        }

        public bool IsAssignment_t_idNumber
        {
            set
            {
                _isAssignment_t_idnumber = value;
            }
            get
            {
                return _isAssignment_t_idnumber;
            }
        }
        private string _t_note;
        private bool _isAssignment_t_note=false;
        private bool _DBNull_t_note = false;
        /// <summary>
        /// 老师备注
        /// </summary>
        public string t_note
        {
            // Any string, empty included, counts as an assignment; only DBNull_t_note = true
            // requests NULL.
            set
            {
                _t_note = value;
                _isAssignment_t_note = true;
                this._DBNull_t_note = false;
            }
            get { return _t_note; }
        }
        public bool DBNull_t_note
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_note = true;
                    _isAssignment_t_note = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_note 不允许设置 false,如需取消NULL赋值 您可以赋值t_note!");
                }
            }
            get
            {
                return _DBNull_t_note;
            }
        }

        public bool IsAssignment_t_note
        {
            set
            {
                _isAssignment_t_note = value;
            }
            get
            {
                return _isAssignment_t_note;
            }
        }
        private DateTime _t_cdate;
        private bool _isAssignment_t_cdate=false;
        private bool _DBNull_t_cdate = false;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime t_cdate
        {
            // DateTime cannot be null, so DBNull_t_cdate is the only way to request NULL; before
            // any assignment the getter returns default(DateTime).
            set
            {
                _t_cdate = value;
                _isAssignment_t_cdate = true;
                this._DBNull_t_cdate = false;
            }
            get { return _t_cdate; }
        }
        /// <summary>
        /// Setting true keeps _t_cdate as it was, so t_cdate may still return a real date while the
        /// flag asks for NULL.
        /// </summary>
        public bool DBNull_t_cdate
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_cdate = true;
                    _isAssignment_t_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值t_cdate!");
                }
            }
            get
            {
                return _DBNull_t_cdate;
            }
        }

        public bool IsAssignment_t_cdate
        {
            set
            {
                _isAssignment_t_cdate = value;
            }
            get
            {
                return _isAssignment_t_cdate;
            }
        }
        private DateTime _t_udate;
        private bool _isAssignment_t_udate=false;
        private bool _DBNull_t_udate = false;
        /// <summary>
        /// 最后更新日期
        /// </summary>
        public DateTime t_udate
        {
            // Nothing in the class refreshes this when other properties change; it holds only what
            // a caller last assigned.
            set
            {
                _t_udate = value;
                _isAssignment_t_udate = true;
                this._DBNull_t_udate = false;
            }
            get { return _t_udate; }
        }
        public bool DBNull_t_udate
        {
            set
            {
                if (value == true)
                {
                    this._DBNull_t_udate = true;
                    _isAssignment_t_udate = true;
                }
                else
                {
                    throw new Exception("_DBNull_t_udate 不允许设置 false,如需取消NULL赋值 您可以赋值t_udate!");
                }
            }
            get
            {
                return _DBNull_t_udate;
            }
        }

        /// <summary>
        /// Setting false after a t_udate assignment makes the column read as unset again while
        /// _t_udate keeps its date.
        /// </summary>
        public bool IsAssignment_t_udate
        {
            set
            {
                _isAssignment_t_udate = value;
            }
            get
            {
                return _isAssignment_t_udate;
            }
        }
        #endregion Model

    }
}
