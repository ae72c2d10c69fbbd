/*
 * Contract for running tests on a container, plus a step after the tests.
 */
namespace Naven.Core
{
    public interface ITester
    {
        void Test(ITestContainer container, BuildOptions opts);
        void AfterTests(BuildOptions opts);
    }
}
