/*
 * Holds one row of ten columns as a mutable object in which each column has a value plus two
 * flags: one records that the column was given something, the other records that the something is
 * a database null. Writing a column's value raises its assigned flag and drops its null mark.
 * Raising the null mark also raises the assigned flag but leaves the stored value as it was.
 * Trying to lower the null mark throws, so the way back from a pending null is to write a real
 * value. The assigned flag alone can be set either way directly, and together the flags let a
 * reader tell a set column from one still holding its type's default.
 */
using System;
namespace SoltaRix
{
	/// <summary>
	/// SOLLAZO_Censor:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class SOLLAZO_Censor_Model
	{
		/// <summary>
		/// The constructor sets nothing, so every flag starts false and every value starts at its
		/// type's default: null for the strings, 0 for cr_index, false for cr_cancel, and the
		/// default Guid and DateTime values for the rest.
		/// </summary>
		public SOLLAZO_Censor_Model()
		{}
		#region Model
		/// <summary>
		/// Backing trio for cr_id: the value, whether it has been assigned, and whether it is
		/// marked for null. All three are private and are reached only through the properties
		/// below.
		/// </summary>
		private Guid _cr_id;
		private bool _isAssignment_cr_id;
		private bool _DBNull_cr_id;
		/// <summary>
		/// ID
		/// </summary>
		public Guid cr_id
		{
			// Writing any Guid, the default one included, counts as an assignment and cancels an
			// earlier null mark, so whichever of cr_id and DBNull_cr_id is set last decides the
			// column's state.
			set
			{
			   _cr_id = value;
			  _isAssignment_cr_id = true;
			  _DBNull_cr_id = false;
			}
			get
			{
			    return _cr_id;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_id 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_id
		{
		      // This setter changes only the assigned flag. Setting it false after DBNull_cr_id
		      // was raised leaves DBNull_cr_id reading true, and setting it true without a value
		      // leaves the stored default in place.
		      set  {  _isAssignment_cr_id = value; }
			  get  {  return _isAssignment_cr_id;  }
		}
		/// <summary>
		/// 判断是否给 cr_id 赋空值 如果:true 则后台更新的时候将会把这个 cr_id 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_id
		{
			// Raising the null mark also raises the assigned flag so the column counts as touched;
			// the stored Guid is not cleared, so cr_id still returns the last value written.
			set
			{
				if (value == true)
				{
				   _DBNull_cr_id = true;
				   _isAssignment_cr_id = true;
				}
				else
				{
				  // A false value is refused with a plain System.Exception and both flags keep
				  // their state; assigning cr_id is what lifts the null mark.
				  throw new System.Exception("_DBNull_cr_id 不允许设置 false,如需取消NULL赋值 您可以赋值cr_id!");
				}
			}
			get
			{
			    return _DBNull_cr_id;
			}		
		}


        
		/// <summary>
		/// Example: a new record reads cr_index as 0 with IsAssignment_cr_index false; after
		/// cr_index = 0 it still reads 0 but the flag is true, which is how an intended zero is
		/// told apart from an untouched one.
		/// </summary>
		private int _cr_index;
		private bool _isAssignment_cr_index;
		private bool _DBNull_cr_index;
		/// <summary>
		/// 排序号
		/// </summary>
		public int cr_index
		{
			set
			{
			   _cr_index = value;
			  _isAssignment_cr_index = true;
			  _DBNull_cr_index = false;
			}
			get
			{
			    return _cr_index;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_index 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_index
		{
		      set  {  _isAssignment_cr_index = value; }
			  get  {  return _isAssignment_cr_index;  }
		}
		/// <summary>
		/// 判断是否给 cr_index 赋空值 如果:true 则后台更新的时候将会把这个 cr_index 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_index
		{
			set
			{
				// Sequence example: cr_index = 5, then DBNull_cr_index = true gives IsAssignment
				// true, DBNull true and cr_index still 5; a later cr_index = 7 sets DBNull back to
				// false.
				if (value == true)
				{
				   _DBNull_cr_index = true;
				   _isAssignment_cr_index = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_index 不允许设置 false,如需取消NULL赋值 您可以赋值cr_index!");
				}
			}
			get
			{
			    return _DBNull_cr_index;
			}		
		}


        
		/// <summary>
		/// For the string columns, a null written through the value setter is stored as is and
		/// still clears the null mark, so a null value and a null mark are two distinct states.
		/// </summary>
		private string _cr_name;
		private bool _isAssignment_cr_name;
		private bool _DBNull_cr_name;
		/// <summary>
		/// 姓名
		/// </summary>
		public string cr_name
		{
			set
			{
			   _cr_name = value;
			  _isAssignment_cr_name = true;
			  _DBNull_cr_name = false;
			}
			get
			{
			    return _cr_name;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_name 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_name
		{
		      set  {  _isAssignment_cr_name = value; }
			  get  {  return _isAssignment_cr_name;  }
		}
		/// <summary>
		/// 判断是否给 cr_name 赋空值 如果:true 则后台更新的时候将会把这个 cr_name 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_name
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_name = true;
				   _isAssignment_cr_name = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_name 不允许设置 false,如需取消NULL赋值 您可以赋值cr_name!");
				}
			}
			get
			{
			    return _DBNull_cr_name;
			}		
		}


        
		private string _cr_phone;
		private bool _isAssignment_cr_phone;
		private bool _DBNull_cr_phone;
		/// <summary>
		/// 电话号码
		/// </summary>
		public string cr_phone
		{
			set
			{
			   _cr_phone = value;
			  _isAssignment_cr_phone = true;
			  _DBNull_cr_phone = false;
			}
			get
			{
			    return _cr_phone;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_phone 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_phone
		{
		      set  {  _isAssignment_cr_phone = value; }
			  get  {  return _isAssignment_cr_phone;  }
		}
		/// <summary>
		/// 判断是否给 cr_phone 赋空值 如果:true 则后台更新的时候将会把这个 cr_phone 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_phone
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_phone = true;
				   _isAssignment_cr_phone = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_phone 不允许设置 false,如需取消NULL赋值 您可以赋值cr_phone!");
				}
			}
			get
			{
			    return _DBNull_cr_phone;
			}		
		}


        
		private string _cr_user;
		private bool _isAssignment_cr_user;
		private bool _DBNull_cr_user;
		/// <summary>
		/// 登录名
		/// </summary>
		public string cr_user
		{
			set
			{
			   _cr_user = value;
			  _isAssignment_cr_user = true;
			  _DBNull_cr_user = false;
			}
			get
			{
			    return _cr_user;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_user 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_user
		{
		      set  {  _isAssignment_cr_user = value; }
			  get  {  return _isAssignment_cr_user;  }
		}
		/// <summary>
		/// 判断是否给 cr_user 赋空值 如果:true 则后台更新的时候将会把这个 cr_user 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_user
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_user = true;
				   _isAssignment_cr_user = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_user 不允许设置 false,如需取消NULL赋值 您可以赋值cr_user!");
				}
			}
			get
			{
			    return _DBNull_cr_user;
			}		
		}


        
		private string _cr_pass;
		private bool _isAssignment_cr_pass;
		private bool _DBNull_cr_pass;
		/// <summary>
		/// 密码
		/// </summary>
		public string cr_pass
		{
			set
			{
			   _cr_pass = value;
			  _isAssignment_cr_pass = true;
			  _DBNull_cr_pass = false;
			}
			get
			{
			    return _cr_pass;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_pass 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_pass
		{
		      set  {  _isAssignment_cr_pass = value; }
			  get  {  return _isAssignment_cr_pass;  }
		}
		/// <summary>
		/// 判断是否给 cr_pass 赋空值 如果:true 则后台更新的时候将会把这个 cr_pass 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_pass
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_pass = true;
				   _isAssignment_cr_pass = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_pass 不允许设置 false,如需取消NULL赋值 您可以赋值cr_pass!");
				}
			}
			get
			{
			    return _DBNull_cr_pass;
			}		
		}


        
		private string _cr_note;
		private bool _isAssignment_cr_note;
		private bool _DBNull_cr_note;
		/// <summary>
		/// 备注
		/// </summary>
		public string cr_note
		{
			set
			{
			   _cr_note = value;
			  _isAssignment_cr_note = true;
			  _DBNull_cr_note = false;
			}
			get
			{
			    return _cr_note;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_note 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_note
		{
		      set  {  _isAssignment_cr_note = value; }
			  get  {  return _isAssignment_cr_note;  }
		}
		/// <summary>
		/// 判断是否给 cr_note 赋空值 如果:true 则后台更新的时候将会把这个 cr_note 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_note
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_note = true;
				   _isAssignment_cr_note = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_note 不允许设置 false,如需取消NULL赋值 您可以赋值cr_note!");
				}
			}
			get
			{
			    return _DBNull_cr_note;
			}		
		}


        
		/// <summary>
		/// cr_cancel is a bool whose default is false, so an unassigned record reads false;
		/// IsAssignment_cr_cancel tells that default apart from an explicit false.
		/// </summary>
		private bool _cr_cancel;
		private bool _isAssignment_cr_cancel;
		private bool _DBNull_cr_cancel;
		/// <summary>
		/// 作废标志 1 作废
		/// </summary>
		public bool cr_cancel
		{
			set
			{
			   _cr_cancel = value;
			  _isAssignment_cr_cancel = true;
			  _DBNull_cr_cancel = false;
			}
			get
			{
			    return _cr_cancel;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_cancel 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_cancel
		{
		      set  {  _isAssignment_cr_cancel = value; }
			  get  {  return _isAssignment_cr_cancel;  }
		}
		/// <summary>
		/// 判断是否给 cr_cancel 赋空值 如果:true 则后台更新的时候将会把这个 cr_cancel 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_cancel
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_cancel = true;
				   _isAssignment_cr_cancel = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_cancel 不允许设置 false,如需取消NULL赋值 您可以赋值cr_cancel!");
				}
			}
			get
			{
			    return _DBNull_cr_cancel;
			}		
		}


        
		/// <summary>
		/// DateTime is a value type, so before any assignment cr_cdate returns the type's default
		/// rather than null; IsAssignment_cr_cdate or DBNull_cr_cdate is needed to know whether a
		/// real date or a null is meant.
		/// </summary>
		private DateTime _cr_cdate;
		private bool _isAssignment_cr_cdate;
		private bool _DBNull_cr_cdate;
		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime cr_cdate
		{
			set
			{
			   _cr_cdate = value;
			  _isAssignment_cr_cdate = true;
			  _DBNull_cr_cdate = false;
			}
			get
			{
			    return _cr_cdate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_cdate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_cdate
		{
		      set  {  _isAssignment_cr_cdate = value; }
			  get  {  return _isAssignment_cr_cdate;  }
		}
		/// <summary>
		/// 判断是否给 cr_cdate 赋空值 如果:true 则后台更新的时候将会把这个 cr_cdate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_cdate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_cdate = true;
				   _isAssignment_cr_cdate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值cr_cdate!");
				}
			}
			get
			{
			    return _DBNull_cr_cdate;
			}		
		}


        
		/// <summary>
		/// cr_udate has its own flags apart from cr_cdate, so one date column can be set or nulled
		/// without touching the other.
		/// </summary>
		private DateTime _cr_udate;
		private bool _isAssignment_cr_udate;
		private bool _DBNull_cr_udate;
		/// <summary>
		/// 修改日期
		/// </summary>
		public DateTime cr_udate
		{
			set
			{
			   _cr_udate = value;
			  _isAssignment_cr_udate = true;
			  _DBNull_cr_udate = false;
			}
			get
			{
			    return _cr_udate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 cr_udate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_cr_udate
		{
		      set  {  _isAssignment_cr_udate = value; }
			  get  {  return _isAssignment_cr_udate;  }
		}
		/// <summary>
		/// 判断是否给 cr_udate 赋空值 如果:true 则后台更新的时候将会把这个 cr_udate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_cr_udate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_cr_udate = true;
				   _isAssignment_cr_udate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_cr_udate 不允许设置 false,如需取消NULL赋值 您可以赋值cr_udate!");
				}
			}
			get
			{
			    return _DBNull_cr_udate;
			}		
		}


        
		#endregion Model

	}
}
