/*
 * Plain holder that pairs submit results with an error flag and a message. Nothing here keeps the
 * three consistent, so callers must set HasError and Message themselves.
 */
using Perforce.P4;

namespace Perforce.Helper
{
    public class ResultsWrapper
    {
        private bool _hasError;
        private SubmitResults _results;
        private string _message;
        public bool HasError { get { return this._hasError; } set { this._hasError = value; } }
        public SubmitResults Results { get { return this._results; } set { this._results = value; } }
        public string Message { get { return this._message; } set { this._message = value; } }
    }
}
