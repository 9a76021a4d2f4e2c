/*
 * Declares an internal class in PS_BLL that has no members.
 */
using System.Data.SqlClient;

namespace PS_BLL
{
	internal class SOLLAZO_MealItem_BLL
	{
	}
}
