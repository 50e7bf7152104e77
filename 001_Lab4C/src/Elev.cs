/*
 * MedArray holds two doubles that callers address as 1 and 2, and it compares and copies them by
 * value. Elev and Nod build on it. Elev's equality checks ord, nume, the marks in mediile and
 * anuala. Its __ObjCreateCopy and __Assign give each copy its own MedArray through Clone. Nod
 * copies and compares its inf the same way, but copies st and dr as bare pointers and compares
 * them by address. Call __ObjInit before comparing or copying, because these operations
 * dereference mediile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace lab4
{
    public sealed partial class MedArray: IEnumerable, IEnumerable<double>
    {
        private void __InitClass()
        {}
        /// <summary>
        /// Both slots start at 0.0, so a new MedArray compares equal to any other new one.
        /// </summary>
        public MedArray() => this.NullBasedArray = new double[2];
        [System.Runtime.CompilerServices.IndexerName("index")]
        internal double this[int param]
        {
            // Index 1 maps to slot 0 and index 2 to slot 1; 0 or 3 land outside the array and
            // throw.
            get => this.NullBasedArray[param - 1];
            set
            {
                this.NullBasedArray[param - 1] = value;
            }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.NullBasedArray.GetEnumerator();
        public System.Collections.Generic.IEnumerator<double> GetEnumerator() => ((IEnumerable<double>)this.NullBasedArray).GetEnumerator();
        /// <summary>
        /// Compares slot by slot and stops at the first difference. A NaN never equals itself, so a
        /// MedArray holding NaN is unequal even to its own clone.
        /// </summary>
        public static bool operator == (MedArray a, MedArray b)
        {
            for (int i = 0 ; i < 2 ; i++)
            {
                if (a.NullBasedArray[i] != b.NullBasedArray[i])
                {
                    return false;
                }
            }
            return true;
        }
        public static bool operator != (MedArray a, MedArray b)
        {
            for (int i = 0 ; i < 2 ; i++)
            {
                if (a.NullBasedArray[i] != b.NullBasedArray[i])
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The copy has its own array, so writing through one instance leaves the other unchanged.
        /// </summary>
        public MedArray Clone()
        {
            var a = new MedArray();
            Array.Copy(this.NullBasedArray, a.NullBasedArray, 2);
            return a;
        }
    }
    public partial struct Elev
    {
        public void __UnInitFieldsSimple()
        {
            System.Runtime.InteropServices.GCHandle.Alloc(this.nume, System.Runtime.InteropServices.GCHandleType.Pinned).Free();
            System.Runtime.InteropServices.GCHandle.Alloc(this.mediile).Free();
        }
        /// <summary>
        /// Checks fields in order and returns at the first mismatch; nume uses string value
        /// equality.
        /// </summary>
        public static bool operator == (Elev a, Elev b)
        {
            if (a.ord != b.ord)
            {
                return false;
            }
            if (a.nume != b.nume)
            {
                return false;
            }
            if (a.mediile.Clone() != b.mediile.Clone())
            {
                return false;
            }
            if (a.anuala != b.anuala)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns exactly the opposite of ==, checking the fields in the same order.
        /// </summary>
        public static bool operator != (Elev a, Elev b)
        {
            if (a.ord != b.ord)
            {
                return true;
            }
            if (a.nume != b.nume)
            {
                return true;
            }
            if (a.mediile.Clone() != b.mediile.Clone())
            {
                return true;
            }
            if (a.anuala != b.anuala)
            {
                return true;
            }
            return false;
        }
        public void __ObjInit()
        {
            // After this, nume is never null.
            if (string.IsNullOrEmpty(this.nume))
            {
                this.nume = "";
            }
            // The cast to object avoids the overloaded ==, which would dereference a null mediile.
            if ((object)this.mediile == null)
            {
                this.mediile = new MedArray();
            }
        }
        /// <summary>
        /// tmp.__ObjInit runs before the fields are overwritten; this.mediile must be non-null for
        /// Clone.
        /// </summary>
        public Elev __ObjCreateCopy()
        {
            Elev tmp = new Elev();
            tmp.__ObjInit();
            tmp.ord = this.ord;
            tmp.nume = this.nume;
            tmp.mediile = this.mediile.Clone();
            tmp.anuala = this.anuala;
            return tmp;
        }
        /// <summary>
        /// Copies mediile through Clone, so this Elev does not share the array with left.
        /// </summary>
        public void __Assign(Elev left)
        {
            this.ord = left.ord;
            this.nume = left.nume;
            this.mediile = left.mediile.Clone();
            this.anuala = left.anuala;
        }
    }
    public partial struct Nod
    {
        /// <summary>
        /// Two nodes are equal when their inf values match and st and dr hold the same addresses.
        /// The nodes those pointers reach are not compared.
        /// </summary>
        public static unsafe bool operator == (Nod a, Nod b)
        {
            if (a.inf.__ObjCreateCopy() != b.inf.__ObjCreateCopy())
            {
                return false;
            }
            if ((IntPtr)a.st != (IntPtr)b.st)
            {
                return false;
            }
            if ((IntPtr)a.dr != (IntPtr)b.dr)
            {
                return false;
            }
            return true;
        }
        public static unsafe bool operator != (Nod a, Nod b)
        {
            if (a.inf.__ObjCreateCopy() != b.inf.__ObjCreateCopy())
            {
                return true;
            }
            if ((IntPtr)a.st != (IntPtr)b.st)
            {
                return true;
            }
            if ((IntPtr)a.dr != (IntPtr)b.dr)
            {
                return true;
            }
            return false;
        }
        public void __ObjInit()
        {
            this.inf.__ObjInit();
        }
        /// <summary>
        /// The copy points at the same st and dr nodes as the original.
        /// </summary>
        public unsafe Nod __ObjCreateCopy()
        {
            Nod tmp = new Nod();
            tmp.__ObjInit();
            tmp.inf = this.inf.__ObjCreateCopy();
            tmp.st = this.st;
            tmp.dr = this.dr;
            return tmp;
        }
        public unsafe void __Assign(Nod left)
        {
            this.inf = left.inf.__ObjCreateCopy();
            this.st = left.st;
            this.dr = left.dr;
        }
        public void __UnInitFieldsSimple()
        {}
    }
}
