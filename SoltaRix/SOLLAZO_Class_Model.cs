/*
 * Holds one row of six columns, each with the same value-plus-two-flags layout. Assigning a value
 * raises its assigned flag and clears its null mark. Raising the null mark also raises the
 * assigned flag without clearing the stored value, and lowering the null mark throws. The object
 * is built empty, so until a property is written its flags are false and its value is its type's
 * default.
 */
using System;
namespace SoltaRix
{
	/// <summary>
	/// SOLLAZO_Class:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class SOLLAZO_Class_Model
	{
		/// <summary>
		/// No field is touched here, so both int columns start at 0 and c_name at null, the Guid
		/// and DateTime columns start at their defaults, and all flags start false.
		/// </summary>
		public SOLLAZO_Class_Model()
		{}
		#region Model
		/// <summary>
		/// The id column has no special handling: it can be reassigned or marked null like any
		/// other column.
		/// </summary>
		private Guid _c_id;
		private bool _isAssignment_c_id;
		private bool _DBNull_c_id;
		/// <summary>
		/// ID
		/// </summary>
		public Guid c_id
		{
			set
			{
			   _c_id = value;
			  _isAssignment_c_id = true;
			  _DBNull_c_id = false;
			}
			get
			{
			    return _c_id;
			}		
		}
		/// <summary>
		/// 判断是否已经给 c_id 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_c_id
		{
		      set  {  _isAssignment_c_id = value; }
			  get  {  return _isAssignment_c_id;  }
		}
		/// <summary>
		/// 判断是否给 c_id 赋空值 如果:true 则后台更新的时候将会把这个 c_id 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_c_id
		{
			set
			{
				// Order matters: DBNull_c_id = true followed by c_id = x leaves the column
				// assigned to x with no null mark, while the reverse order leaves the null mark
				// raised and c_id still returning x.
				if (value == true)
				{
				   _DBNull_c_id = true;
				   _isAssignment_c_id = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_c_id 不允许设置 false,如需取消NULL赋值 您可以赋值c_id!");
				}
			}
			get
			{
			    return _DBNull_c_id;
			}		
		}


        
		private int _c_index;
		private bool _isAssignment_c_index;
		private bool _DBNull_c_index;
		/// <summary>
		/// 排序号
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
		/// <summary>
		/// 判断是否已经给 c_index 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_c_index
		{
		      set  {  _isAssignment_c_index = value; }
			  get  {  return _isAssignment_c_index;  }
		}
		/// <summary>
		/// 判断是否给 c_index 赋空值 如果:true 则后台更新的时候将会把这个 c_index 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_c_index
		{
			set
			{
				if (value == true)
				{
				   _DBNull_c_index = true;
				   _isAssignment_c_index = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_c_index 不允许设置 false,如需取消NULL赋值 您可以赋值c_index!");
				}
			}
			get
			{
			    return _DBNull_c_index;
			}		
		}


        
		/// <summary>
		/// c_year is a plain int with no range check; writing 0 or a negative number is stored and
		/// flagged as assigned like any other value.
		/// </summary>
		private int _c_year;
		private bool _isAssignment_c_year;
		private bool _DBNull_c_year;
		/// <summary>
		/// 班级年份
		/// </summary>
		public int c_year
		{
			set
			{
			   _c_year = value;
			  _isAssignment_c_year = true;
			  _DBNull_c_year = false;
			}
			get
			{
			    return _c_year;
			}		
		}
		/// <summary>
		/// 判断是否已经给 c_year 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_c_year
		{
		      set  {  _isAssignment_c_year = value; }
			  get  {  return _isAssignment_c_year;  }
		}
		/// <summary>
		/// 判断是否给 c_year 赋空值 如果:true 则后台更新的时候将会把这个 c_year 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_c_year
		{
			set
			{
				if (value == true)
				{
				   _DBNull_c_year = true;
				   _isAssignment_c_year = true;
				}
				else
				{
				  // Throwing on false keeps the null mark one-way: only the c_year value setter
				  // lowers it.
				  throw new System.Exception("_DBNull_c_year 不允许设置 false,如需取消NULL赋值 您可以赋值c_year!");
				}
			}
			get
			{
			    return _DBNull_c_year;
			}		
		}


        
		/// <summary>
		/// A null written through c_name counts as an assignment and clears the null mark, which is
		/// a different state from raising DBNull_c_name.
		/// </summary>
		private string _c_name;
		private bool _isAssignment_c_name;
		private bool _DBNull_c_name;
		/// <summary>
		/// 班级
		/// </summary>
		public string c_name
		{
			set
			{
			   _c_name = value;
			  _isAssignment_c_name = true;
			  _DBNull_c_name = false;
			}
			get
			{
			    return _c_name;
			}		
		}
		/// <summary>
		/// 判断是否已经给 c_name 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_c_name
		{
		      // Direct writes to this flag bypass the value: setting it false hides an earlier
		      // assignment from the flag while c_name keeps returning the written text.
		      set  {  _isAssignment_c_name = value; }
			  get  {  return _isAssignment_c_name;  }
		}
		/// <summary>
		/// 判断是否给 c_name 赋空值 如果:true 则后台更新的时候将会把这个 c_name 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_c_name
		{
			set
			{
				if (value == true)
				{
				   _DBNull_c_name = true;
				   _isAssignment_c_name = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_c_name 不允许设置 false,如需取消NULL赋值 您可以赋值c_name!");
				}
			}
			get
			{
			    return _DBNull_c_name;
			}		
		}


        
		private DateTime _c_cdate;
		private bool _isAssignment_c_cdate;
		private bool _DBNull_c_cdate;
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime c_cdate
		{
			set
			{
			   _c_cdate = value;
			  _isAssignment_c_cdate = true;
			  _DBNull_c_cdate = false;
			}
			get
			{
			    return _c_cdate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 c_cdate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_c_cdate
		{
		      set  {  _isAssignment_c_cdate = value; }
			  get  {  return _isAssignment_c_cdate;  }
		}
		/// <summary>
		/// 判断是否给 c_cdate 赋空值 如果:true 则后台更新的时候将会把这个 c_cdate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_c_cdate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_c_cdate = true;
				   _isAssignment_c_cdate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_c_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值c_cdate!");
				}
			}
			get
			{
			    return _DBNull_c_cdate;
			}		
		}


        
		/// <summary>
		/// Each date column has separate flags, so c_udate can be set on its own while c_cdate
		/// stays unassigned.
		/// </summary>
		private DateTime _c_udate;
		private bool _isAssignment_c_udate;
		private bool _DBNull_c_udate;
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
		/// <summary>
		/// 判断是否已经给 c_udate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_c_udate
		{
		      set  {  _isAssignment_c_udate = value; }
			  get  {  return _isAssignment_c_udate;  }
		}
		/// <summary>
		/// 判断是否给 c_udate 赋空值 如果:true 则后台更新的时候将会把这个 c_udate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_c_udate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_c_udate = true;
				   _isAssignment_c_udate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_c_udate 不允许设置 false,如需取消NULL赋值 您可以赋值c_udate!");
				}
			}
			get
			{
			    return _DBNull_c_udate;
			}		
		}


        
		#endregion Model

	}
}
