/*
 * Lets an item check itself against the build options.
 */
namespace Naven.Core
{
    public interface IValidatable
    {
        void Validate(BuildOptions opts);
    }
}
