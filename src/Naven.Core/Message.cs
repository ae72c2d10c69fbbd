/*
 * Base for build messages: subclasses supply content and level, and IsError defaults to false.
 */
namespace Naven.Core
{
    public abstract class Message : IMessage
    {
        public abstract object GetContent();

        public abstract string GetLevel();

        public virtual bool IsError
        {
            get { return false; }
        }
    }
}
