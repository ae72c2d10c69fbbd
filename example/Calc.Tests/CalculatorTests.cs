/*
 * An NUnit test that checks Calculator.Add(2, 3) returns 5.
 */
using NUnit.Framework;

namespace Calc.Tests
{
    [TestFixture]
    public class CalculatorTests
    {
        [Test]
        public void AddsTwoNumbers()
        {
            Assert.AreEqual(5, new Calculator().Add(2, 3));
        }
    }
}
