/*
 * Contract for resolving an application's dependencies once initialized with the options.
 */
namespace Naven.Core
{
    public interface IDependencyResolver
    {
        void Initialize(BuildOptions opts);
        void Resolve(DotNetApplication app, BuildOptions opts);
    }
}
