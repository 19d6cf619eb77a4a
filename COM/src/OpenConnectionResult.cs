/*
 * Reports whether opening a connection worked, with a result code as text; it starts as a failure
 * with an empty code, so success must be set explicitly.
 */
namespace COM
{
    public class OpenConnectionResult
    {
        private bool _isSuccess;
        private string _hResult;


        public OpenConnectionResult()
        {
            this.isSuccess = false;
            this.hResult = "";
        }
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        public string hResult
        {
            get { return _hResult; }
            set { _hResult = value; }
        }
    }
}
