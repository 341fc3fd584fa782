/*
 * Collects error text by appending each added string to one buffer with no separator; HasError
 * becomes true once any non-empty text has been appended, and ErrorMessage returns everything
 * joined.
 */
namespace UploadValidations.Utilities
{
    using System.Data.SqlClient;
    using System.Text;

    public class BLBaseClass
    {
        private StringBuilder errorStringBuilder = new StringBuilder();

        public string ErrorMessage
        {
            get
            {
                return this.errorStringBuilder.ToString();
            }
        }

        public bool HasError
        {
            get
            {
                return (string.Empty != this.errorStringBuilder.ToString());
            }
        }

        public void AddError(string errorString)
        {
            this.errorStringBuilder.Append(errorString);
        }
    }
}
