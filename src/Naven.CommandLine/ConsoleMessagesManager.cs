/*
 * Prints each message to the console as "level: content" and latches a flag, never reset, once any
 * error message arrives.
 */
using System;

using Naven.Core;

namespace Naven.CommandLine {
  public class ConsoleMessagesManager : IMessagesManager {
    private bool _hasErrors = false;

    public void RaiseMessage(IMessage msg) {
      if (msg.IsError)
        _hasErrors = true;
      Console.WriteLine("{0}: {1}", msg.GetLevel(), msg.GetContent());
    }

    public bool HasErrors() {
      return _hasErrors;
    }
  }
}
