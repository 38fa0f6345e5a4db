/*
 * Base for client-side and server-side validation results. It holds an ordered list of field-key
 * and message-key pairs that subclasses fill and callers query by field key.
 */
using System.Collections.Generic;
using System.Linq;

namespace LantaVo.Portable.Api
{
    public abstract class ValidationError
    {
        public abstract bool IsServerSideError { get; }
        public abstract bool IsClientSideError { get; }

        private readonly List<ErrorFieldAndMessage> _errors = new List<ErrorFieldAndMessage>();

        /// <summary>
        /// Returns the live list itself, so additions made through it skip the one-entry-per-field
        /// rule that Add keeps.
        /// </summary>
        public List<ErrorFieldAndMessage> Errors => _errors;

        public bool HasError(string fieldKey)
        {
            return GetError(fieldKey) != null;
        }

        public ErrorFieldAndMessage GetError(string fieldKey)
        {
            // Uses ordinal string equality and returns the first match, or null when there is
            // none.
            return _errors.FirstOrDefault(x => x.FieldKey == fieldKey);
        }

        public bool HasErrors()
        {
            return _errors.Count > 0;
        }

        public ValidationError Add(string fieldKey, string messageKey)
        {
            // Example: Add("a","x").Add("a","y") leaves a single entry, (a, y), placed at the end
            // of the list.
            _errors.RemoveAll(x => x.FieldKey == fieldKey);
            _errors.Add(new ErrorFieldAndMessage(fieldKey, messageKey));
            return this;
        }
    }
}
