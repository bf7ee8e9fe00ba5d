using System;
using System.ComponentModel;

namespace Lanvitec.Core.Threading
{
    /// <summary>
    ///   This class provides an easy method to queue a potentially large operation on another thread and
    ///   ensures that the view is notified when the operation is done.  It does this through the use of
    ///   the <see cref = "IThreadedExecuterView" /> interface implementation.
    /// </summary>
    public class ThreadedExecuter<T> : IDisposable
    {
        private readonly IThreadedExecuterView _view;
        /// <summary>
        /// Stays default(T), or keeps the last non-null result, when the work returns null or
        /// throws.
        /// </summary>
        private T _actionValue;
        private Action _finallyDelegate;
        private BackgroundWorker _worker;

        /// <summary>
        ///   This constructor does not supply the required view and therefore any attempt to call a method which
        ///   requires a view will fail.
        /// </summary>
        public ThreadedExecuter()
        {
        }

        /// <summary>
        ///   This constructor creates a new instance of the ThreadedExecuter class by supplying the view.
        /// </summary>
        public ThreadedExecuter(IThreadedExecuterView view)
        {
            _view = view;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the worker is released, and only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (_worker != null) _worker.Dispose();
        }

        #endregion

        /// <summary>
        ///   Gets the <paramref name = "getResultsAction"/> function and queues it on the
        ///   .NET Framework BackgroundWorker class.  The value returned from this action
        ///   is passed to the <see cref = "WhenFinished" /> action on the UI thread.
        /// </summary>
        public ThreadedExecuter<T> Process(ThreadedExecuterHandler<T> getResultsAction)
        {
            // Puts the view into its waiting state. Only the completion handler added by
            // WhenFinished takes it out again.
            _view.SetWait(true);
            // Process must come before WhenFinished and Run, which both use the worker created
            // here.
            _worker = new BackgroundWorker();
            
            _worker.DoWork += delegate(object sender, DoWorkEventArgs e)
                                  {
                                      // This runs on a thread-pool thread, so HandleException is
                                      // called off the UI thread. The catch leaves Error null, so
                                      // the completion handlers still run.
                                      try
                                      {
                                          e.Result = getResultsAction();
                                      }
                                      catch (Exception ex)
                                      {
                                          _view.HandleException(ex);
                                      }
                                  };
            return this;
        }

        /// <summary>
        ///  Uses the data that is returned from the <see cref = "Process" /> method
        ///  to do what it should do in order to update the view.
        /// </summary>
        public ThreadedExecuter<T> WhenFinished(Action<T> processResultsAction)
        {
            _worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                            {
                                // Reading Result would rethrow if Error were set, but the catch in
                                // Process keeps Error null. A null result keeps the previous
                                // value.
                                if (e != null && e.Result != null)
                                    _actionValue = (T)e.Result;

                                try
                                {
                                    // Should always get fired, even on operation cancelled or exception.
                                    processResultsAction(_actionValue);
                                }
                                finally
                                {
                                    // A SetWait failure is swallowed so that it cannot replace an
                                    // exception from processResultsAction.
                                    try
                                    {
                                        
                                        _view.SetWait(false);
                                    }
                                    catch (Exception){}
                                }
                            };
            return this;
        }

        /// <summary>
        ///   Defines an action that gets called on the UI thread after the background thread
        ///   processing has completed and any potential exceptions have been handled. This method
        ///   is useful for handling post Run() cleanup operations. If the background thread
        ///   dispatches on another thread, do not use this action to clean background thread
        ///   results, use <see cref = "WhenFinished" />.
        /// </summary>
        public ThreadedExecuter<T> Finally(Action finallyDelegate)
        {
            // Only the last delegate set is used, and it is attached when Run is called.
            _finallyDelegate = finallyDelegate;
            return this;
        }

        /// <summary>
        ///   Once all the other properties have been setup, <see cref = "Run" /> actually gets the
        ///   background working going and returns once the operation has been started.
        /// </summary>
        public ThreadedExecuter<T> Run()
        {
            // This is attached last, so it runs after the WhenFinished handler, because event
            // handlers are invoked in subscription order.
            if (_finallyDelegate != null)
            {
                _worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                        {
                            try
                            {
                                // Should always get fired, even on operation cancelled or exception.
                                _finallyDelegate();
                            }
                            catch (Exception ex)
                            {
                                _view.HandleException(ex);
                            }
                        };
            }
            // Throws if the worker is already busy. Otherwise it returns once the work is queued.
            _worker.RunWorkerAsync();
            return this;
        }
    }
}
