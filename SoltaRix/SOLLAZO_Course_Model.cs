/*
 * Holds one row of five columns, each a value with an assigned flag and a null mark that move
 * together by fixed rules. A value write sets assigned and clears the null mark. Raising the null
 * mark sets assigned and keeps the old value, and a request to lower the null mark throws. Nothing
 * is computed or checked across columns.
 */
using System;
namespace SoltaRix
{
	/// <summary>
	/// SOLLAZO_Course:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class SOLLAZO_Course_Model
	{
		/// <summary>
		/// Empty constructor: ce_index reads 0 and ce_name null, the Guid and DateTime columns read
		/// their defaults, and every flag is false.
		/// </summary>
		public SOLLAZO_Course_Model()
		{}
		#region Model
		private Guid _ce_id;
		private bool _isAssignment_ce_id;
		private bool _DBNull_ce_id;
		/// <summary>
		/// ID
		/// </summary>
		public Guid ce_id
		{
			// Any Guid is accepted and counts as assigned; repeated writes keep only the last one.
			set
			{
			   _ce_id = value;
			  _isAssignment_ce_id = true;
			  _DBNull_ce_id = false;
			}
			get
			{
			    return _ce_id;
			}		
		}
		/// <summary>
		/// 判断是否已经给 ce_id 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_ce_id
		{
		      set  {  _isAssignment_ce_id = value; }
			  get  {  return _isAssignment_ce_id;  }
		}
		/// <summary>
		/// 判断是否给 ce_id 赋空值 如果:true 则后台更新的时候将会把这个 ce_id 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_ce_id
		{
			set
			{
				if (value == true)
				{
				   _DBNull_ce_id = true;
				   _isAssignment_ce_id = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_ce_id 不允许设置 false,如需取消NULL赋值 您可以赋值ce_id!");
				}
			}
			get
			{
			    return _DBNull_ce_id;
			}		
		}


        
		/// <summary>
		/// Example: ce_index = 3 gives IsAssignment_ce_index true and DBNull_ce_index false;
		/// DBNull_ce_index = true then leaves ce_index at 3 but both flags true.
		/// </summary>
		private int _ce_index;
		private bool _isAssignment_ce_index;
		private bool _DBNull_ce_index;
		/// <summary>
		/// 排序号
		/// </summary>
		public int ce_index
		{
			set
			{
			   _ce_index = value;
			  _isAssignment_ce_index = true;
			  _DBNull_ce_index = false;
			}
			get
			{
			    return _ce_index;
			}		
		}
		/// <summary>
		/// 判断是否已经给 ce_index 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_ce_index
		{
		      set  {  _isAssignment_ce_index = value; }
			  get  {  return _isAssignment_ce_index;  }
		}
		/// <summary>
		/// 判断是否给 ce_index 赋空值 如果:true 则后台更新的时候将会把这个 ce_index 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_ce_index
		{
			set
			{
				if (value == true)
				{
				   _DBNull_ce_index = true;
				   _isAssignment_ce_index = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_ce_index 不允许设置 false,如需取消NULL赋值 您可以赋值ce_index!");
				}
			}
			get
			{
			    return _DBNull_ce_index;
			}		
		}


        
		/// <summary>
		/// A null string written here is an assigned value, not a null mark: IsAssignment_ce_name
		/// becomes true while DBNull_ce_name stays or returns to false.
		/// </summary>
		private string _ce_name;
		private bool _isAssignment_ce_name;
		private bool _DBNull_ce_name;
		/// <summary>
		/// 课程
		/// </summary>
		public string ce_name
		{
			set
			{
			   _ce_name = value;
			  _isAssignment_ce_name = true;
			  _DBNull_ce_name = false;
			}
			get
			{
			    return _ce_name;
			}		
		}
		/// <summary>
		/// 判断是否已经给 ce_name 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_ce_name
		{
		      // Assigning true here marks the column as set without storing a value, so ce_name
		      // then reports as assigned while returning whatever it last held, or null.
		      set  {  _isAssignment_ce_name = value; }
			  get  {  return _isAssignment_ce_name;  }
		}
		/// <summary>
		/// 判断是否给 ce_name 赋空值 如果:true 则后台更新的时候将会把这个 ce_name 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_ce_name
		{
			set
			{
				if (value == true)
				{
				   _DBNull_ce_name = true;
				   _isAssignment_ce_name = true;
				}
				else
				{
				  // The exception is thrown as System.Exception itself, so a catch aimed at it has
				  // to catch Exception.
				  throw new System.Exception("_DBNull_ce_name 不允许设置 false,如需取消NULL赋值 您可以赋值ce_name!");
				}
			}
			get
			{
			    return _DBNull_ce_name;
			}		
		}


        
		/// <summary>
		/// DateTime cannot hold null, so the null mark is how this object asks for a null date; the
		/// value field keeps its DateTime in the meantime.
		/// </summary>
		private DateTime _ce_cdate;
		private bool _isAssignment_ce_cdate;
		private bool _DBNull_ce_cdate;
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime ce_cdate
		{
			set
			{
			   _ce_cdate = value;
			  _isAssignment_ce_cdate = true;
			  _DBNull_ce_cdate = false;
			}
			get
			{
			    return _ce_cdate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 ce_cdate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_ce_cdate
		{
		      set  {  _isAssignment_ce_cdate = value; }
			  get  {  return _isAssignment_ce_cdate;  }
		}
		/// <summary>
		/// 判断是否给 ce_cdate 赋空值 如果:true 则后台更新的时候将会把这个 ce_cdate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_ce_cdate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_ce_cdate = true;
				   _isAssignment_ce_cdate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_ce_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值ce_cdate!");
				}
			}
			get
			{
			    return _DBNull_ce_cdate;
			}		
		}


        
		private DateTime _ce_udate;
		private bool _isAssignment_ce_udate;
		private bool _DBNull_ce_udate;
		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime ce_udate
		{
			set
			{
			   _ce_udate = value;
			  _isAssignment_ce_udate = true;
			  _DBNull_ce_udate = false;
			}
			get
			{
			    return _ce_udate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 ce_udate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_ce_udate
		{
		      set  {  _isAssignment_ce_udate = value; }
			  get  {  return _isAssignment_ce_udate;  }
		}
		/// <summary>
		/// 判断是否给 ce_udate 赋空值 如果:true 则后台更新的时候将会把这个 ce_udate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_ce_udate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_ce_udate = true;
				   _isAssignment_ce_udate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_ce_udate 不允许设置 false,如需取消NULL赋值 您可以赋值ce_udate!");
				}
			}
			get
			{
			    return _DBNull_ce_udate;
			}		
		}


        
		#endregion Model

	}
}
