// Stand-in for the COM callback library ZEBRACOMDISPLib that MelraLin/src/OPOSPOSPrinter.cs
// imports. The real one is a COM server: the OPOS service object hands it the IDispatch of the
// OPOS control (the Common Control Object) and it fires the control's callbacks through that
// interface. This one does the same in managed code: it keeps the object given to
// SetDispatchObject and calls its SOStatusUpdate, SOOutputComplete and SOError methods by late
// binding, by name, as IDispatch::Invoke would.
using System;
using System.Reflection;

namespace ZEBRACOMDISPLib
{
    /// <summary>
    /// The callback channel from the service object back to the OPOS control.
    /// </summary>
    public interface IDispZebraOPOS
    {
        void SetDispatchObject(Object dispatchObject);
        void InvokeSOStatusUpdate(Int32 data);
        void InvokeSOOutputComplete(Int16 outputId);
        void InvokeSOError(Int32 resultCode, Int32 resultCodeExtended, Int32 errorLocus, ref Int32 errorResponse);
    }

    public class DispZebraOPOS : IDispZebraOPOS
    {
        Object dispatchObject;

        public void SetDispatchObject(Object dispatchObject)
        {
            this.dispatchObject = dispatchObject;
        }

        public void InvokeSOStatusUpdate(Int32 data)
        {
            Invoke("SOStatusUpdate", data);
        }

        /// <summary>
        /// The control's SOOutputComplete takes a long (Int32) output ID.
        /// </summary>
        public void InvokeSOOutputComplete(Int16 outputId)
        {
            Invoke("SOOutputComplete", (Int32)outputId);
        }

        /// <summary>
        /// The last argument is by reference: the control writes the response it chose into it.
        /// </summary>
        public void InvokeSOError(Int32 resultCode, Int32 resultCodeExtended, Int32 errorLocus, ref Int32 errorResponse)
        {
            Object[] args = Invoke("SOError", resultCode, resultCodeExtended, errorLocus, errorResponse);
            errorResponse = (Int32)args[3];
        }

        /// <summary>
        /// Calls the named method of the dispatch object. Names are matched without regard to
        /// case, as IDispatch::GetIDsOfNames does. Nothing is called before SetDispatchObject.
        /// </summary>
        Object[] Invoke(String name, params Object[] args)
        {
            if (dispatchObject != null)
            {
                dispatchObject.GetType().InvokeMember(name,
                    BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase,
                    null, dispatchObject, args);
            }
            return args;
        }
    }
}
