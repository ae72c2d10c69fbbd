/*
 * Contract for compilers: initialize with the build options, then compile units.
 */
namespace Naven.Core
{
    public interface ICompiler
    {
        void Initialize(BuildOptions opts);
        void Compile(ICompilationUnit compUnit, BuildOptions opts);
    }
}
