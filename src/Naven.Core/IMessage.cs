/*
 * A build message that exposes its level, its content and an error flag.
 */
namespace Naven.Core
{
    public interface IMessage
    {
        string GetLevel();
        object GetContent();
        bool IsError { get; }
    }
}
