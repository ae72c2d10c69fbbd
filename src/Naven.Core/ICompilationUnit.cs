/*
 * Lets a buildable item report its path from the build options.
 */
namespace Naven.Core
{
    public interface ICompilationUnit
    {
        string GetCompilationUnitPath(BuildOptions opts);
    }
}
