/*
 * Lists the build goals: resolving dependencies, compiling and testing.
 */
namespace Naven.Core
{
    public enum Goals
    {
        RESOLVE_DEPENDENCIES,
        COMPILE,
        TEST
    }
}
