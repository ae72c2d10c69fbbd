/*
 * Wraps an exception as an error message. GetContent returns only the exception's Message text,
 * and the whole exception stays reachable through the Exception property.
 */
using System;

namespace Naven.Core.Messages
{
    public class ExceptionErrorMessage : ErrorMessage
    {
        private Exception _ex;

        public ExceptionErrorMessage(Exception ex)
        {
            _ex = ex;
        }

        public Exception Exception
        {
            get { return _ex; }
        }

        #region IMessage Members

        public override object GetContent()
        {
            return _ex.Message;
        }

        #endregion
    }
}
