namespace COM
{
    /// <summary>
    /// Outcome of opening a connection. It reports failure with an empty hResult until set.
    /// </summary>
    public class OpenConnectionResult
    {
        private bool isSuccess1;
        private string hResult1;


        public OpenConnectionResult()
        {
            this.isSuccess = false;
            this.hResult = "";
        }
        public bool isSuccess
        {
            get { return isSuccess1; }
            set { isSuccess1 = value; }
        }
        public string hResult
        {
            get { return hResult1; }
            set { hResult1 = value; }
        }
    }
}
