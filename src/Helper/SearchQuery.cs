/*
 * Settable data object that bundles a user id, a ticket, the query text and an array of field
 * names. No defaults are applied, so the strings and the array stay null until assigned.
 */
namespace Perforce.Helper
{
    public class SearchQuery
    {
        private string _userId;
        private string _ticket;
        private string _query;
        /// <summary>
        /// The array is stored by reference, so later changes to the caller's array show through
        /// searchFields.
        /// </summary>
        private string[] _searchFields;
        public string userId { get { return this._userId; } set { this._userId = value; } }
        public string ticket { get { return this._ticket; } set { this._ticket = value; } }
        public string query { get { return this._query; } set { this._query = value; } }
        public string[] searchFields { get { return this._searchFields; } set { this._searchFields = value; } }
    }
}
