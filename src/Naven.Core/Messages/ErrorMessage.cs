/*
 * Every derived message reports level ERROR and counts as an error; subclasses supply only the
 * content.
 */
namespace Naven.Core.Messages
{
    public abstract class ErrorMessage : Message
    {
        public override string GetLevel()
        {
            return "ERROR";
        }

        public override bool IsError
        {
            get
            {
                return true;
            }
        }
    }
}
