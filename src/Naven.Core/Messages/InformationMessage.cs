/*
 * An informational build message. GetLevel always returns "INFO", and GetContent returns the
 * constructor's text unchanged. NAntNugetAgent raises one before each package install.
 */
namespace Naven.Core.Messages
{
    public class InformationMessage : Message
    {
        private string _msg;

        #region IMessage Members

        public override string GetLevel()
        {
            return "INFO";
        }

        #endregion

        #region Constructors

        public InformationMessage(string msg)
        {
            _msg = msg;
        }

        #endregion

        #region IMessage Members

        public override object GetContent()
        {
            return _msg;
        }
        

        #endregion
    }
}
