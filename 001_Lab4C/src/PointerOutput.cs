/*
 * Wraps a raw pointer whose text form is its address: "$" followed by hexadecimal digits, padded
 * to the pointer width. The parameterless constructor leaves the pointer null.
 */
using PABCSystem;
namespace PABCSystem
{
    public class PointerOutput
    {
        public unsafe void* p;
        public void __InitClass()
        {}
        public unsafe PointerOutput(
          void* ptr
        )
        {
            __InitClass();
            this.p = ptr;
        }
        protected internal PointerOutput(
        ) => __InitClass();
        public override unsafe string ToString()
        {
            return PABCSystem.PointerToString(this.p);
        }
    }
}
