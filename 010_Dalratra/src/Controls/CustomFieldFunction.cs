/*
 * Groups five public, mutable values for one custom field (name, build event, text, message query,
 * message type) in a value type.
 */
namespace Dalratra.Controls
{

    public struct CustomFieldFunction
    {
        public string FieldName;
        public string BuildEvent;
        public string FieldText;
        public string MessageQuery;
        public int MessageType;

        /// <summary>
        /// Copies each argument into the matching field, in order.
        /// </summary>
        public CustomFieldFunction(string _fieldName,
                                   string _buildEvent,
                                   string _fieldText,
                                   string _messageQuery,
                                   int _messageType)
        {
            FieldName = _fieldName;
            BuildEvent = _buildEvent;
            FieldText = _fieldText;
            MessageQuery = _messageQuery;
            MessageType = _messageType;
        }
    }

}
