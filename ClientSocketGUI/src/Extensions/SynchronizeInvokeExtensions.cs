/*
 * Runs an action on the thread that owns an ISynchronizeInvoke target. It marshals the call when
 * invoked from another thread and calls the action directly otherwise.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ClientSocketGUI.Extensions
{
    public static class SynchronizeInvokeExtensions
    {
        public static void InvokeEx<T>(this T @this, Action<T> action) where T : ISynchronizeInvoke
        {
            try
            {
                if (@this.InvokeRequired)
                {
                    // Invoke blocks until the action has run on the owning thread.
                    @this.Invoke(action, new object[] { @this });
                }
                else
                {
                    action(@this);
                }
            }
            catch (ObjectDisposedException disposeException)
            {
                // Every failure, including one thrown by the action itself, is only traced, so the
                // caller never sees it.
                Trace.TraceError(String.Format("InvokeEx! OBJECT DISPOSED EXCEPTION! ERROR: {0}", disposeException));
            }
            catch (Exception error)
            {
                Trace.TraceError(String.Format("InvokeEx! ERROR: {0}", error));
            }
        }

        public static void InvokeAsyncEx<T>(this T @this, Action<T> action) where T : ISynchronizeInvoke
        {
            try
            {
                if (@this.InvokeRequired)
                {
                    // BeginInvoke queues the action and returns at once, so an exception from the
                    // queued action is not caught here. Only ObjectDisposedException is swallowed;
                    // other failures reach the caller.
                    @this.BeginInvoke(action, new object[] { @this });
                }
                else
                {
                    action(@this);
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
