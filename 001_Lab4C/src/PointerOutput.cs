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
            var s = "";
            s = (PABCSystem.PointerToString(this.p));
            return s;
        }
    }
}
