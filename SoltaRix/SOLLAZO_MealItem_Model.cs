namespace SoltaRix
{
	/// <summary>
	/// 菜单明细数据Model
	/// </summary> 
    class SOLLAZO_MealItem_Model
    {
    }
}
