/*
 * Receives raised build messages and answers whether any errors are present.
 */
namespace Naven.Core
{
    public interface IMessagesManager
    {
        void RaiseMessage(IMessage msg);

        bool HasErrors();
    }
}
