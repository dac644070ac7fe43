/*
 * Declares an empty public class that has only a parameterless constructor.
 */
namespace Touch_This
{
    public class globalDataClass
    {
        public globalDataClass()
        {
        }
    }
    
}
