/*
 * Wraps a value of type T with a status code, descriptive text and the name of the method that
 * produced it, so a caller receives both the payload and whether the call succeeded.
 */
namespace COM
{
    public class FunctionRT<T>
    {
        private T _data;
        private Enumerations.FunctionResult _result;
        private string _resultInformation;
        private string _methodName;

        public T data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// True only when result equals NoError; every other code counts as failure, whatever data
        /// holds.
        /// </summary>
        public bool isSuccess
        {
            get
            {
                if (result == Enumerations.FunctionResult.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public Enumerations.FunctionResult result
        {
            get { return _result; }
            set { _result = value; }
        }

        public string resultInformation
        {
            get { return _resultInformation; }
            set { _resultInformation = value; }
        }

        public string methodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }
    }
}
