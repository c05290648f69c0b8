/*
 * Data classes for a search response: SearchResult holds an array of PayloadItem entries plus one
 * StatusItem with a message and an integer code. Every member is a plain get/set pair with no
 * checks, so payload and status stay null and the numbers stay zero until they are set.
 */
namespace Perforce.Helper
{
    public class SearchResult
    {
        private PayloadItem[] _payload;
        private StatusItem _status;
        public PayloadItem[] payload { get { return this._payload; } set { this._payload = value; } }
        public StatusItem status { get { return this._status; } set { this._status = value; } }
    }

    public class StatusItem
    {
        private string _message;
        private int _code;

        public string message { get { return this._message; } set { this._message = value; } }
        public int code { get { return this._code; } set { this._code = value; } }
    }

    public class PayloadItem
    {
        /// <summary>
        /// time is a long, while change and rev are int, so those two cannot hold values above
        /// int.MaxValue.
        /// </summary>
        private long _time;
        private int _change;
        private string _depotFile;
        private string _action;
        private int _rev;
        private string _type;

        public long time { get { return this._time; } set { this._time = value; } }
        public int change { get { return this._change; } set { this._change = value; } }
        public string depotFile { get { return this._depotFile; } set { this._depotFile = value; } }
        public string action { get { return this._action; } set { this._action = value; } }
        public int rev { get { return this._rev; } set { this._rev = value; } }
        public string type { get { return this._type; } set { this._type = value; } }
    }
}
