/*
 * Declares an empty class whose static constructor does nothing.
 */
using PABCSystem;
using mystrings_implementation______;
using mystrings;
namespace mystrings_implementation______
{
    public class mystrings_implementation______
    {
        static mystrings_implementation______()
        {
        }
    }
}
