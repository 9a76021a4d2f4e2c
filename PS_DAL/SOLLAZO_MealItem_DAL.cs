/*
 * Declares an empty internal class with no members.
 */
namespace PS_DAL
{
    class SOLLAZO_MealItem_DAL
    {
    }
}
