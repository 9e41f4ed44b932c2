/*
 * Connects a mouse event of a native display component to a managed MouseEventHandler. AddReff
 * stores the delegate and registers it natively. RemoveReff either unregisters or swaps in the
 * remaining delegate, and CheckReff re-registers a live delegate from scratch.
 */
using System.Windows.Forms;
using Vcl.Native;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Ixvotix.VideoLab
{
    namespace Native
    {
        namespace VLCommonDisplay
        {
            public class _MouseEventHandler_ : _MouseEventHandlerBase_
            {
                public _MouseEventHandler_(object aOwner)
                    : base(aOwner)
                {
                }
                public void AddReff(int aHandle, string aEventName, MouseEventHandler aDelegate)
                {
                    // The delegate is stored before native registration is requested.
                    mCallBack = aDelegate;
                    AddReffInt(aHandle, aEventName);
                }
                /// <summary>
                /// Native registration is dropped only once the handler has become null; until
                /// then the remaining handlers replace the callback.
                /// </summary>
                public void RemoveReff(int aHandle, string aEventName, MouseEventHandler aDelegate)
                {
                    if (aDelegate == null)
                    {
                        ClearReff(aHandle, aEventName);
                    }
                    else
                    {
                        mCallBack = aDelegate;
                    }
                }
                public void CheckReff(int aHandle, string aEventName, MouseEventHandler aDelegate)
                {
                    // Only a non-null delegate with at least one handler is re-registered: the old
                    // native registration is cleared, then AddReff stores the delegate and
                    // registers it again.
                    if ((aDelegate != null) && (aDelegate.GetInvocationList().GetLength(0) != 0))
                    {
                        ClearReff(aHandle, aEventName);
                        AddReff(aHandle, aEventName, aDelegate);
                    }
                }
            }
        }
    }
}
