/*
 * Holds one notice row as eight typed values: n_id, n_title, n_introd, n_content, n_date, n_index
 * and the timestamps n_cdate and n_udate. Each value sits beside an assignment flag and a NULL
 * flag. The one-line value setters store the value, set the assignment flag and clear the NULL
 * flag. The DBNull_ properties accept only true, which marks the column both NULL and assigned,
 * and throw on false. The IsAssignment_ properties read or overwrite the assignment flag alone,
 * and no property touches another column's fields.
 */
using System;
namespace SoltaRix
{
	/// <summary>
	/// 公告表
    /// SOLLAZO
	/// </summary>
	public class SOLLAZO_Notice_Model
	{
		#region Model
		/// <summary>
		/// Each column owns three fields: the value, which holds its type default until written,
		/// and two flags that start false. Example defaults are Guid.Empty for _n_id, null for the
		/// strings, 0 for _n_index and DateTime.MinValue for the dates.
		/// </summary>
		private Guid _n_id;
		private bool _isAssignment_n_id = false;
		private bool _DBNull_n_id = false;
		private string _n_title;
		private bool _isAssignment_n_title = false;
		private bool _DBNull_n_title = false;
		private string _n_introd;
		private bool _isAssignment_n_introd = false;
		private bool _DBNull_n_introd = false;
		private string _n_content;
		private bool _isAssignment_n_content = false;
		private bool _DBNull_n_content = false;
		private DateTime _n_date;
		private bool _isAssignment_n_date = false;
		private bool _DBNull_n_date = false;
		private int _n_index;
		private bool _isAssignment_n_index = false;
		private bool _DBNull_n_index = false;
		private DateTime _n_cdate;
		private bool _isAssignment_n_cdate = false;
		private bool _DBNull_n_cdate = false;
		private DateTime _n_udate;
		private bool _isAssignment_n_udate = false;
		private bool _DBNull_n_udate = false;
		/// <summary>
		/// uid
		/// </summary>
		public Guid n_id
		{
			// The compact setter runs the same three steps in order: store, mark assigned, clear
			// NULL. The final step is what lets a real id replace an earlier DBNull_n_id = true.
			set{ _n_id = value;_isAssignment_n_id=true;_DBNull_n_id=false;}
			get{return _n_id;}
		}
 		public bool DBNull_n_id
        {
            set
            {
                // On true, both flags are set while _n_id is left as it was, so n_id still returns
                // the previous or default Guid. On false, the setter throws, and the NULL mark is
                // removed only by assigning n_id.
                if (value)
                {
                    _DBNull_n_id = true;
                    _isAssignment_n_id = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_id 不允许设置 false,如需取消NULL赋值 您可以赋值n_id!");
                }
            }
            get
            {
                return _DBNull_n_id;
            }
        }
        public bool IsAssignment_n_id
        {
            set
            {
                // This changes the assignment flag only. After DBNull_n_id = true, setting it to
                // false leaves the pair (false, true), with DBNull_n_id still reading true.
                _isAssignment_n_id = value;
            }
            get
            {
                return _isAssignment_n_id;
            }
        }
		/// <summary>
		/// 标题
		/// </summary>
		public string n_title
		{
			// null and empty titles are accepted without checks and both count as assigned, with
			// the NULL flag false. So n_title = null differs from DBNull_n_title = true only in
			// the NULL flag.
			set{ _n_title = value;_isAssignment_n_title=true;_DBNull_n_title=false;}
			get{return _n_title;}
		}
 		public bool DBNull_n_title
        {
            set
            {
                if (value)
                {
                    _DBNull_n_title = true;
                    _isAssignment_n_title = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_title 不允许设置 false,如需取消NULL赋值 您可以赋值n_title!");
                }
            }
            get
            {
                return _DBNull_n_title;
            }
        }
        public bool IsAssignment_n_title
        {
            set
            {
                _isAssignment_n_title = value;
            }
            get
            {
                return _isAssignment_n_title;
            }
        }
		/// <summary>
		/// 简介
		/// </summary>
		public string n_introd
		{
			set{ _n_introd = value;_isAssignment_n_introd=true;_DBNull_n_introd=false;}
			get{return _n_introd;}
		}
 		public bool DBNull_n_introd
        {
            set
            {
                if (value)
                {
                    _DBNull_n_introd = true;
                    _isAssignment_n_introd = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_introd 不允许设置 false,如需取消NULL赋值 您可以赋值n_introd!");
                }
            }
            get
            {
                return _DBNull_n_introd;
            }
        }
        public bool IsAssignment_n_introd
        {
            set
            {
                _isAssignment_n_introd = value;
            }
            get
            {
                return _isAssignment_n_introd;
            }
        }
		/// <summary>
		/// 内容
		/// </summary>
		public string n_content
		{
			// n_content is kept as the string reference passed in, with no length or format check.
			set{ _n_content = value;_isAssignment_n_content=true;_DBNull_n_content=false;}
			get{return _n_content;}
		}
 		public bool DBNull_n_content
        {
            set
            {
                if (value)
                {
                    _DBNull_n_content = true;
                    _isAssignment_n_content = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_content 不允许设置 false,如需取消NULL赋值 您可以赋值n_content!");
                }
            }
            get
            {
                return _DBNull_n_content;
            }
        }
        public bool IsAssignment_n_content
        {
            set
            {
                _isAssignment_n_content = value;
            }
            get
            {
                return _isAssignment_n_content;
            }
        }
		/// <summary>
		/// 发布日期
		/// </summary>
		public DateTime n_date
		{
			// n_date is separate from n_cdate and n_udate. Setting one never changes another, so
			// the three dates can hold unrelated values.
			set{ _n_date = value;_isAssignment_n_date=true;_DBNull_n_date=false;}
			get{return _n_date;}
		}
 		public bool DBNull_n_date
        {
            set
            {
                if (value)
                {
                    _DBNull_n_date = true;
                    _isAssignment_n_date = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_date 不允许设置 false,如需取消NULL赋值 您可以赋值n_date!");
                }
            }
            get
            {
                return _DBNull_n_date;
            }
        }
        public bool IsAssignment_n_date
        {
            set
            {
                _isAssignment_n_date = value;
            }
            get
            {
                return _isAssignment_n_date;
            }
        }
		/// <summary>
		/// 序号
		/// </summary>
		public int n_index
		{
			// Worked example: n_index = 3 gives (assigned true, NULL false). DBNull_n_index = true
			// then gives (true, true) while n_index still reads 3. n_index = 4 returns the column
			// to (true, false) holding 4.
			set{ _n_index = value;_isAssignment_n_index=true;_DBNull_n_index=false;}
			get{return _n_index;}
		}
 		public bool DBNull_n_index
        {
            set
            {
                if (value)
                {
                    _DBNull_n_index = true;
                    _isAssignment_n_index = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_index 不允许设置 false,如需取消NULL赋值 您可以赋值n_index!");
                }
            }
            get
            {
                return _DBNull_n_index;
            }
        }
        public bool IsAssignment_n_index
        {
            set
            {
                _isAssignment_n_index = value;
            }
            get
            {
                return _isAssignment_n_index;
            }
        }
		/// <summary>
		/// 建立时间
		/// </summary>
		public DateTime n_cdate
		{
			// The creation time is stored as passed and not filled in automatically. An unassigned
			// n_cdate reads DateTime.MinValue with both flags false.
			set{ _n_cdate = value;_isAssignment_n_cdate=true;_DBNull_n_cdate=false;}
			get{return _n_cdate;}
		}
 		public bool DBNull_n_cdate
        {
            set
            {
                if (value)
                {
                    _DBNull_n_cdate = true;
                    _isAssignment_n_cdate = true;
                }
                else
                {
                    throw new Exception("_DBNull_n_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值n_cdate!");
                }
            }
            get
            {
                return _DBNull_n_cdate;
            }
        }
        public bool IsAssignment_n_cdate
        {
            set
            {
                _isAssignment_n_cdate = value;
            }
            get
            {
                return _isAssignment_n_cdate;
            }
        }
		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime n_udate
		{
			// n_udate changes only when assigned; no other setter in the class updates it.
			set{ _n_udate = value;_isAssignment_n_udate=true;_DBNull_n_udate=false;}
			get{return _n_udate;}
		}
 		public bool DBNull_n_udate
        {
            set
            {
                if (value)
                {
                    _DBNull_n_udate = true;
                    _isAssignment_n_udate = true;
                }
                else
                {
                    // false is refused for every DBNull_ property. The exception message tells the
                    // caller to assign n_udate instead of clearing the flag.
                    throw new Exception("_DBNull_n_udate 不允许设置 false,如需取消NULL赋值 您可以赋值n_udate!");
                }
            }
            get
            {
                return _DBNull_n_udate;
            }
        }
        public bool IsAssignment_n_udate
        {
            set
            {
                _isAssignment_n_udate = value;
            }
            get
            {
                return _isAssignment_n_udate;
            }
        }
		#endregion Model
	}
}
