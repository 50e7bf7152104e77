/*
 * Unit tests for BoundedStack<int>. They check that a full stack drops its oldest items instead of
 * growing, that an empty stack throws on Peek and Pop, and that Resize keeps the newest items in
 * their original order.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using ZaldeTec.Cis300.TravelingSalesperson;

namespace UnitTestProject1
{
    [TestClass]
    public class BoundedStackTests
    {
        [TestMethod]
        public void KeepsNewestWhenFull()
        {
            // A new stack is expected to hold five items, so pushing 1 to 7 drops 1 and 2 and
            // leaves 7, 6, 5, 4, 3 to pop.
            var stack = new BoundedStack<int>();
            for (int i = 1; i <= 7; i++)
                stack.Push(i);
            Assert.AreEqual(5, stack.Count);
            foreach (var expected in new[] { 7, 6, 5, 4, 3 })
                Assert.AreEqual(expected, stack.Pop());
            Assert.AreEqual(0, stack.Count);
        }

        [TestMethod]
        public void EmptyStackThrows()
        {
            var stack = new BoundedStack<int>();
            Assert.ThrowsException<InvalidOperationException>(() => stack.Peek());
            Assert.ThrowsException<InvalidOperationException>(() => stack.Pop());
        }

        [TestMethod]
        public void ResizeKeepsNewestInOrder()
        {
            var stack = new BoundedStack<int>();
            for (int i = 1; i <= 6; i++)
                stack.Push(i);
            // Shrinking to 3 keeps 4, 5 and 6. Growing to 4 keeps those three and leaves one free
            // slot, so pushing 7 and 8 drops only 4, and popping gives 8, 7, 6, 5.
            stack.Resize(3);
            Assert.AreEqual(3, stack.Count);
            stack.Resize(4);
            stack.Push(7);
            stack.Push(8);
            foreach (var expected in new[] { 8, 7, 6, 5 })
                Assert.AreEqual(expected, stack.Pop());
        }
    }
}
