/*
 * Adds two integers through Calculator.Add, which returns their sum.
 */
namespace Calc
{
    public class Calculator
    {
        public int Add(int a, int b)
        {
            return a + b;
        }
    }
}
