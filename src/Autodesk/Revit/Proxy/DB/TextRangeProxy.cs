/*
 * Wraps an unmanaged TextRange pointer and releases it at most once, either explicitly through
 * Dispose or from the finalizer. Both paths funnel into ReleaseUnmanagedResources, which picks how
 * to release the pointer and then nulls the field so a second call does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    internal class TextRangeProxy : IDisposable
    {
        /// <summary>
        /// Owned native pointer; null once released, which makes later releases no-ops.
        /// </summary>
        protected unsafe TextRange* m_pOwnedObject;

        /// <summary>
        /// Finalization frees the range too, through the non-disposing path.
        /// </summary>
        ~TextRangeProxy()
        {
            Dispose(false);
        }

        private void DestroyOwned()
        {
            ReleaseUnmanagedResources(true);
        }

        private void FinalizeOwned()
        {
            ReleaseUnmanagedResources(false);
        }

        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            TextRange* ownedObject = m_pOwnedObject;
            if (ownedObject != null)
            {
                // An explicit dispose deletes the object immediately; from a finalizer, it goes to
                // the running application's discarded-objects hospice when an application exists,
                // else is deleted only if finalizer deletion is allowed.
                if (disposing)
                {
                    Module1.delete(ownedObject, 8ul);
                }
                else if (Module1.GetRunningApplication() != null)
                {
                    Module1.AddToHospice(Module1.GetDiscardedObjectsHospice(Module1.GetRunningApplication()), m_pOwnedObject);
                }
                else if (Module1.CanDeleteInFinalizer())
                {
                    Module1.delete(m_pOwnedObject, 8ul);
                }
                m_pOwnedObject = null;
            }
        }

        protected unsafe TextRange* getNativeObject()
        {
            return m_pOwnedObject;
        }

        internal unsafe TextRange* getNativeObjectAsTextRange()
        {
            return m_pOwnedObject;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseUnmanagedResources(true);
            }
            else
            {
                ReleaseUnmanagedResources(false);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the pointer has already been released.
            GC.SuppressFinalize(this);
        }
    }
}
