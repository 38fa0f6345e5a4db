/*
 * Pairs a field key with a message key. Both are set once in the constructor and are read-only to
 * outside code.
 */
namespace LantaVo.Portable.Api
{
    public class ErrorFieldAndMessage
    {
        public string FieldKey { get; private set; }
        public string MessageKey { get; private set; }

        public ErrorFieldAndMessage(string fieldKey, string messageKey)
        {
            FieldKey = fieldKey;
            MessageKey = messageKey;
        }
    }
}
