/*
 * A custom exception type whose constructors pass their arguments straight to the Exception
 * constructors.
 */
namespace Dorvafen.DockLicensing
{
    using System;

    public class DockLicensingException : Exception
    {
        public DockLicensingException()
        {
        }

        public DockLicensingException(string message) : base(message)
        {
        }

        /// <summary>
        /// Wraps a lower-level failure, keeping it as InnerException so its stack trace is
        /// preserved.
        /// </summary>
        public DockLicensingException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
