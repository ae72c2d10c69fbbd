/*
 * Error message for a missing file, formatted as the context followed by the path.
 */
namespace Naven.Core.Messages
{
    public class FileNotFoundErrorMessage : ErrorMessage
    {
        private string _filePath;

        private string _context;

        public FileNotFoundErrorMessage(string filePath, string context)
        {
            _filePath = filePath;
            _context = context;
        }

        public override object GetContent()
        {
            // Example: context "Solution Source file" and path a.sln give "Solution Source file
            // not found: a.sln".
            return string.Format("{0} not found: {1}", _context, _filePath);
        }
    }
}
