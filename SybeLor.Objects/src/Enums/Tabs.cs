/*
 * Names four tabs numbered 0 to 3, plus None at 99.
 */
namespace SybeLor.Objects.Enums
{
    public enum Tabs
    {
        Measurements,
        Knowledge,
        Settings,
        About,        
        None = 99
    }

}
