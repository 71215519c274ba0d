/*
 * Defines two named constants, AddTest and AddSuite, for form kinds.
 */
namespace UIDeskStudio
{
    public enum FormType
    {
        AddTest,
        AddSuite
    }
}
