/*
 * Holds one row of twelve columns: four Guid columns besides l_id, a text time slot and classroom,
 * two ints and three DateTimes. Each column keeps a value, an assigned flag and a null mark, all
 * linked by the same rules: writing a value sets assigned and clears the mark, raising the mark
 * sets assigned and keeps the value, and lowering the mark throws. Two columns, l_timeSlot and
 * l_sectionDate, are exposed under mixed-case property names, while their fields and exception
 * messages use all-lowercase spelling. Nothing links one column to another, so callers can set any
 * subset in any order.
 */
using System;
namespace SoltaRix
{
	/// <summary>
	/// SOLLAZO_Lesson:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class SOLLAZO_Lesson_Model
	{
		/// <summary>
		/// Fields start at their defaults: both ints 0, both strings null, the Guid and DateTime
		/// columns at their type defaults, and all twenty-four flags false.
		/// </summary>
		public SOLLAZO_Lesson_Model()
		{}
		#region Model
		/// <summary>
		/// l_id is stored like the other Guid columns and gets no special treatment; it can be
		/// reassigned or marked null.
		/// </summary>
		private Guid _l_id;
		private bool _isAssignment_l_id;
		private bool _DBNull_l_id;
		/// <summary>
		/// ID
		/// </summary>
		public Guid l_id
		{
			set
			{
			   _l_id = value;
			  _isAssignment_l_id = true;
			  _DBNull_l_id = false;
			}
			get
			{
			    return _l_id;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_id 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_id
		{
		      set  {  _isAssignment_l_id = value; }
			  get  {  return _isAssignment_l_id;  }
		}
		/// <summary>
		/// 判断是否给 l_id 赋空值 如果:true 则后台更新的时候将会把这个 l_id 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_id
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_id = true;
				   _isAssignment_l_id = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_id 不允许设置 false,如需取消NULL赋值 您可以赋值l_id!");
				}
			}
			get
			{
			    return _DBNull_l_id;
			}		
		}


        
		/// <summary>
		/// l_index and l_section are plain ints with no range check. Writing 0 is recorded as
		/// assigned, which sets it apart from the untouched 0 a new instance reports.
		/// </summary>
		private int _l_index;
		private bool _isAssignment_l_index;
		private bool _DBNull_l_index;
		/// <summary>
		/// Index
		/// </summary>
		public int l_index
		{
			set
			{
			   _l_index = value;
			  _isAssignment_l_index = true;
			  _DBNull_l_index = false;
			}
			get
			{
			    return _l_index;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_index 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_index
		{
		      set  {  _isAssignment_l_index = value; }
			  get  {  return _isAssignment_l_index;  }
		}
		/// <summary>
		/// 判断是否给 l_index 赋空值 如果:true 则后台更新的时候将会把这个 l_index 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_index
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_index = true;
				   _isAssignment_l_index = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_index 不允许设置 false,如需取消NULL赋值 您可以赋值l_index!");
				}
			}
			get
			{
			    return _DBNull_l_index;
			}		
		}


        
		/// <summary>
		/// The Guid columns l_term, l_class, l_teacher and l_course each take any Guid with no
		/// lookup against other records here. For example, l_class = g then DBNull_l_class = true
		/// leaves l_class returning g with both flags true.
		/// </summary>
		private Guid _l_term;
		private bool _isAssignment_l_term;
		private bool _DBNull_l_term;
		/// <summary>
		/// 学期
		/// 数据
		/// </summary>
		public Guid l_term
		{
			set
			{
			   _l_term = value;
			  _isAssignment_l_term = true;
			  _DBNull_l_term = false;
			}
			get
			{
			    return _l_term;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_term 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_term
		{
		      set  {  _isAssignment_l_term = value; }
			  get  {  return _isAssignment_l_term;  }
		}
		/// <summary>
		/// 判断是否给 l_term 赋空值 如果:true 则后台更新的时候将会把这个 l_term 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_term
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_term = true;
				   _isAssignment_l_term = true;
				}
				else
				{
				  // Lowering the mark throws before any field changes, so a failed call leaves
				  // l_term's value and both flags as they were.
				  throw new System.Exception("_DBNull_l_term 不允许设置 false,如需取消NULL赋值 您可以赋值l_term!");
				}
			}
			get
			{
			    return _DBNull_l_term;
			}		
		}


        
		private Guid _l_class;
		private bool _isAssignment_l_class;
		private bool _DBNull_l_class;
		/// <summary>
		/// 班级
		/// 数据
		/// </summary>
		public Guid l_class
		{
			set
			{
			   _l_class = value;
			  _isAssignment_l_class = true;
			  _DBNull_l_class = false;
			}
			get
			{
			    return _l_class;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_class 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_class
		{
		      set  {  _isAssignment_l_class = value; }
			  get  {  return _isAssignment_l_class;  }
		}
		/// <summary>
		/// 判断是否给 l_class 赋空值 如果:true 则后台更新的时候将会把这个 l_class 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_class
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_class = true;
				   _isAssignment_l_class = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_class 不允许设置 false,如需取消NULL赋值 您可以赋值l_class!");
				}
			}
			get
			{
			    return _DBNull_l_class;
			}		
		}


        
		/// <summary>
		/// l_teacher follows the same three-field pattern; setting it does not affect l_class or
		/// l_course.
		/// </summary>
		private Guid _l_teacher;
		private bool _isAssignment_l_teacher;
		private bool _DBNull_l_teacher;
		/// <summary>
		/// 教师
		/// 数据
		/// </summary>
		public Guid l_teacher
		{
			set
			{
			   _l_teacher = value;
			  _isAssignment_l_teacher = true;
			  _DBNull_l_teacher = false;
			}
			get
			{
			    return _l_teacher;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_teacher 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_teacher
		{
		      set  {  _isAssignment_l_teacher = value; }
			  get  {  return _isAssignment_l_teacher;  }
		}
		/// <summary>
		/// 判断是否给 l_teacher 赋空值 如果:true 则后台更新的时候将会把这个 l_teacher 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_teacher
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_teacher = true;
				   _isAssignment_l_teacher = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_teacher 不允许设置 false,如需取消NULL赋值 您可以赋值l_teacher!");
				}
			}
			get
			{
			    return _DBNull_l_teacher;
			}		
		}


        
		/// <summary>
		/// The field uses lowercase _l_timeslot while the property is l_timeSlot, so code matching
		/// properties to fields or columns by exact name meets a case difference here.
		/// </summary>
		private string _l_timeslot;
		private bool _isAssignment_l_timeslot;
		private bool _DBNull_l_timeslot;
		/// <summary>
		/// 时段
		/// 数据
		/// </summary>
		public string l_timeSlot
		{
			// The text is stored as given with no format check, so any string, or null, counts as
			// an assigned slot.
			set
			{
			   _l_timeslot = value;
			  _isAssignment_l_timeslot = true;
			  _DBNull_l_timeslot = false;
			}
			get
			{
			    return _l_timeslot;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_timeslot 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_timeSlot
		{
		      // IsAssignment_l_timeSlot and DBNull_l_timeSlot read and write the same lowercase
		      // fields as the value property, so the three stay consistent despite the different
		      // spelling.
		      set  {  _isAssignment_l_timeslot = value; }
			  get  {  return _isAssignment_l_timeslot;  }
		}
		/// <summary>
		/// 判断是否给 l_timeslot 赋空值 如果:true 则后台更新的时候将会把这个 l_timeslot 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_timeSlot
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_timeslot = true;
				   _isAssignment_l_timeslot = true;
				}
				else
				{
				  // The message names l_timeslot in lowercase, not the l_timeSlot property a
				  // caller would assign to lift the mark.
				  throw new System.Exception("_DBNull_l_timeslot 不允许设置 false,如需取消NULL赋值 您可以赋值l_timeslot!");
				}
			}
			get
			{
			    return _DBNull_l_timeslot;
			}		
		}


        
		/// <summary>
		/// l_section is independent of l_timeSlot and l_sectionDate here; no value is derived from
		/// another column.
		/// </summary>
		private int _l_section;
		private bool _isAssignment_l_section;
		private bool _DBNull_l_section;
		/// <summary>
		/// 节数
		/// </summary>
		public int l_section
		{
			set
			{
			   _l_section = value;
			  _isAssignment_l_section = true;
			  _DBNull_l_section = false;
			}
			get
			{
			    return _l_section;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_section 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_section
		{
		      set  {  _isAssignment_l_section = value; }
			  get  {  return _isAssignment_l_section;  }
		}
		/// <summary>
		/// 判断是否给 l_section 赋空值 如果:true 则后台更新的时候将会把这个 l_section 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_section
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_section = true;
				   _isAssignment_l_section = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_section 不允许设置 false,如需取消NULL赋值 您可以赋值l_section!");
				}
			}
			get
			{
			    return _DBNull_l_section;
			}		
		}


        
		private Guid _l_course;
		private bool _isAssignment_l_course;
		private bool _DBNull_l_course;
		/// <summary>
		/// 课程
		/// 数据
		/// </summary>
		public Guid l_course
		{
			set
			{
			   _l_course = value;
			  _isAssignment_l_course = true;
			  _DBNull_l_course = false;
			}
			get
			{
			    return _l_course;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_course 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_course
		{
		      set  {  _isAssignment_l_course = value; }
			  get  {  return _isAssignment_l_course;  }
		}
		/// <summary>
		/// 判断是否给 l_course 赋空值 如果:true 则后台更新的时候将会把这个 l_course 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_course
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_course = true;
				   _isAssignment_l_course = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_course 不允许设置 false,如需取消NULL赋值 您可以赋值l_course!");
				}
			}
			get
			{
			    return _DBNull_l_course;
			}		
		}


        
		/// <summary>
		/// l_classroom is free text like l_timeSlot; a null written here is an assigned value and
		/// clears the null mark.
		/// </summary>
		private string _l_classroom;
		private bool _isAssignment_l_classroom;
		private bool _DBNull_l_classroom;
		/// <summary>
		/// 课室
		/// 数据
		/// </summary>
		public string l_classroom
		{
			set
			{
			   _l_classroom = value;
			  _isAssignment_l_classroom = true;
			  _DBNull_l_classroom = false;
			}
			get
			{
			    return _l_classroom;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_classroom 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_classroom
		{
		      set  {  _isAssignment_l_classroom = value; }
			  get  {  return _isAssignment_l_classroom;  }
		}
		/// <summary>
		/// 判断是否给 l_classroom 赋空值 如果:true 则后台更新的时候将会把这个 l_classroom 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_classroom
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_classroom = true;
				   _isAssignment_l_classroom = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_classroom 不允许设置 false,如需取消NULL赋值 您可以赋值l_classroom!");
				}
			}
			get
			{
			    return _DBNull_l_classroom;
			}		
		}


        
		/// <summary>
		/// The backing fields are lowercase _l_sectiondate while the property is l_sectionDate, the
		/// second of the two columns whose spelling differs.
		/// </summary>
		private DateTime _l_sectiondate;
		private bool _isAssignment_l_sectiondate;
		private bool _DBNull_l_sectiondate;
		/// <summary>
		/// 节日志
		/// 日期
		/// </summary>
		public DateTime l_sectionDate
		{
			// Example: l_sectionDate = d after DBNull_l_sectionDate = true clears the mark and
			// leaves IsAssignment_l_sectionDate true, so d replaces the pending null.
			set
			{
			   _l_sectiondate = value;
			  _isAssignment_l_sectiondate = true;
			  _DBNull_l_sectiondate = false;
			}
			get
			{
			    return _l_sectiondate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_sectiondate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_sectionDate
		{
		      set  {  _isAssignment_l_sectiondate = value; }
			  get  {  return _isAssignment_l_sectiondate;  }
		}
		/// <summary>
		/// 判断是否给 l_sectiondate 赋空值 如果:true 则后台更新的时候将会把这个 l_sectiondate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_sectionDate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_sectiondate = true;
				   _isAssignment_l_sectiondate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_sectiondate 不允许设置 false,如需取消NULL赋值 您可以赋值l_sectiondate!");
				}
			}
			get
			{
			    return _DBNull_l_sectiondate;
			}		
		}


        
		/// <summary>
		/// l_cdate and l_udate are set only by callers; nothing in this class stamps them when
		/// other columns change.
		/// </summary>
		private DateTime _l_cdate;
		private bool _isAssignment_l_cdate;
		private bool _DBNull_l_cdate;
		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime l_cdate
		{
			set
			{
			   _l_cdate = value;
			  _isAssignment_l_cdate = true;
			  _DBNull_l_cdate = false;
			}
			get
			{
			    return _l_cdate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_cdate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_cdate
		{
		      set  {  _isAssignment_l_cdate = value; }
			  get  {  return _isAssignment_l_cdate;  }
		}
		/// <summary>
		/// 判断是否给 l_cdate 赋空值 如果:true 则后台更新的时候将会把这个 l_cdate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_cdate
		{
			set
			{
				if (value == true)
				{
				   _DBNull_l_cdate = true;
				   _isAssignment_l_cdate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_cdate 不允许设置 false,如需取消NULL赋值 您可以赋值l_cdate!");
				}
			}
			get
			{
			    return _DBNull_l_cdate;
			}		
		}


        
		/// <summary>
		/// l_udate has its own flags, so writing it alone marks just this column as assigned.
		/// </summary>
		private DateTime _l_udate;
		private bool _isAssignment_l_udate;
		private bool _DBNull_l_udate;
		/// <summary>
		/// 修改日期
		/// </summary>
		public DateTime l_udate
		{
			set
			{
			   _l_udate = value;
			  _isAssignment_l_udate = true;
			  _DBNull_l_udate = false;
			}
			get
			{
			    return _l_udate;
			}		
		}
		/// <summary>
		/// 判断是否已经给 l_udate 赋值 值为:true or false
		/// </summary>		
		public bool IsAssignment_l_udate
		{
		      set  {  _isAssignment_l_udate = value; }
			  get  {  return _isAssignment_l_udate;  }
		}
		/// <summary>
		/// 判断是否给 l_udate 赋空值 如果:true 则后台更新的时候将会把这个 l_udate 字段赋null值，否则为不处理 
		/// </summary>
		public bool DBNull_l_udate
		{
			set
			{
				// As with the other columns, a true here does not reset _l_udate, so reading
				// l_udate after nulling still gives the last written DateTime or the type default.
				if (value == true)
				{
				   _DBNull_l_udate = true;
				   _isAssignment_l_udate = true;
				}
				else
				{
				  throw new System.Exception("_DBNull_l_udate 不允许设置 false,如需取消NULL赋值 您可以赋值l_udate!");
				}
			}
			get
			{
			    return _DBNull_l_udate;
			}		
		}


        
		#endregion Model

	}
}
