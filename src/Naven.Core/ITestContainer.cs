/*
 * Lets an item holding tests report its path from the build options.
 */
namespace Naven.Core
{
    public interface ITestContainer
    {
        string GetTestContainerPath(BuildOptions opts);
    }
}
