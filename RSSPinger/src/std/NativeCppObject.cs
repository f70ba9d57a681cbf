/*
 * Assignment between two native objects goes to Module1.acf as a pair of pointers.
 */
namespace std
{
    internal struct NativeCppObject
    {
        public static unsafe void AssignFrom(NativeCppObject* a, NativeCppObject* b)
        {
            Module1.acf(a, b);
        }
    }
}
