using System;

namespace Lanvitec.Core.Threading
{
    /// <summary>
    /// A delegate for the method to execute in a threaded procedure.
    /// </summary>
    /// <typeparam name="T">The type of value to be returned</typeparam>
    /// <returns>The <see typeparamref="T"/> value.</returns>
    public delegate T ThreadedExecuterHandler<T>();

    /// <summary>
    /// Represents a common interface to use by views that run threaded procedures.
    /// </summary>
    public interface IThreadedExecuterView
    {
        /// <summary>
        /// Sets the wait state.
        /// </summary>
        void SetWait(bool isEnabled);

        /// <summary>
        /// Handles an exception.
        /// </summary>
        /// <param name="ex">The exception to handle.</param>
        void HandleException(Exception ex);
    }
}
