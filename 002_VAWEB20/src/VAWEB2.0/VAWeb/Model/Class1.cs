/*
 * Declares an empty public class with no members or behaviour.
 */
namespace Model
{
    public class Class1
    {
        
    }
}
