/*
 * Holds one HRESULT entry as three independently settable strings: the code, its message
 * identifier and its message text.
 */
namespace COM
{
    public class HResult
    {
        /// <summary>
        /// The code is stored as text, so nothing here parses or validates it as a number.
        /// </summary>
        private string _HResultCode;
        private string _MessageId;
        private string _MessageText;

        public string HResultCode
        {
            get { return _HResultCode; }
            set { _HResultCode = value; }
        }

        public string MessageId
        {
            get { return _MessageId; }
            set { _MessageId = value; }
        }

        public string MessageText
        {
            get { return _MessageText; }
            set { _MessageText = value; }
        }
    }
}
