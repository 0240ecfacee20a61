/*
 * Base for the proxy classes. It keeps one managed object reachable through a normal GCHandle, so
 * the object stays alive while the proxy lives. Subclasses read and cast Target; Assign and the
 * copy constructor share one target between proxies, and the finalizer releases the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace WpfControls
{
    public class CManagedObjectProxy
    {
        /// <summary>
        /// Allocated in every constructor and freed only by the finalizer; all reads and writes of
        /// Target go through it.
        /// </summary>
        private GCHandle _handle;

        public CManagedObjectProxy()
        {
            // An empty handle whose Target is filled in later, for example by a derived
            // constructor or by Assign.
            _handle = GCHandle.Alloc(null);
        }

        protected CManagedObjectProxy(object target)
        {
            _handle = GCHandle.Alloc(target);
        }

        public CManagedObjectProxy(CManagedObjectProxy o)
        {
            // A separate handle to the same object, so the object stays reachable until both
            // handles are freed.
            _handle = GCHandle.Alloc(o._handle.Target);
        }

        ~CManagedObjectProxy()
        {
            if (_handle.IsAllocated)
            {
                _handle.Free();
            }
        }

        internal object Target
        {
            get { return _handle.Target; }
            set { _handle.Target = value; }
        }

        public CManagedObjectProxy Assign(CManagedObjectProxy o)
        {
            // Replaces the target in place without allocating a new handle; a null o.Target clears
            // it.
            _handle.Target = o.Target;
            return this;
        }

        public void Dispose()
        {
            // Disposes only the target; the handle stays allocated until finalization and still
            // refers to the disposed object.
            IDisposable disposable = Target as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        public bool IsEqual(CManagedObjectProxy o)
        {
            // Uses the target's own Equals, so this proxy's target must be non-null, while o's may
            // be null.
            return Target.Equals(o.Target);
        }

        public bool IsNotEqual(CManagedObjectProxy o)
        {
            return !IsEqual(o);
        }

        public bool IsNull()
        {
            return Target == null;
        }

        public bool IsValid()
        {
            return !IsNull();
        }

        protected static void SetOwner(Window window, IntPtr ownerHwnd)
        {
            WindowInteropHelper helper = new WindowInteropHelper(window);
            // With IntPtr.Zero the window is left without an owner.
            if (ownerHwnd != IntPtr.Zero)
            {
                helper.Owner = ownerHwnd;
            }
        }
    }
}
