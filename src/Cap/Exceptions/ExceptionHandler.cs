using System;

namespace Cap.Exceptions
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Writes the policy name and the exception to standard error; does not rethrow.
        /// </summary>
        public static void HandleException(Exception ex, string policyName)
        {
            Console.Error.WriteLine(policyName + ": " + ex);
        }
    }
}
