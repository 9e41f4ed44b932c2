using System;
using Vcl.Native;

namespace Ixvotix
{
    namespace VideoLab
    {
        namespace Native
        {
            namespace VLAVIPlayer
            {
                /// <summary>
                /// Turns native text-caption callbacks from an AVI player into AVITextCaption
                /// events. AddReff sets the stored delegate, RemoveReff replaces or clears it, and
                /// CheckReff re-registers it. Delegate is the entry point that builds the args and
                /// invokes the stored delegate.
                /// </summary>
                public class _AVITextCaption_ : _AVITextCaptionBase_
                {
                    /// <summary>
                    /// Set by AddReff and replaced by RemoveReff when that method is given a
                    /// non-null delegate.
                    /// </summary>
                    protected Ixvotix.VideoLab.AVITextCaption mCallBack;
                    public _AVITextCaption_(object aOwner)
                        : base(aOwner)
                    {
                    }
                    /// <summary>
                    /// Wraps the string argument as the caption text and invokes the stored
                    /// delegate with mOwner as the sender; the integer argument is not forwarded.
                    /// </summary>
                    public override void Delegate(int P1, string P2)
                    {
                        Ixvotix.VideoLab.AVITextCaptionArgs aArgs = new Ixvotix.VideoLab.AVITextCaptionArgs(P2);
                        mCallBack(mOwner, aArgs);
                    }
                    public void AddReff(int aHandle, string aEventName, Ixvotix.VideoLab.AVITextCaption aDelegate)
                    {
                        mCallBack = aDelegate;
                        AddReffInt(aHandle, aEventName);
                    }
                    /// <summary>
                    /// The native registration is cleared only when no delegate remains; a non-null
                    /// delegate replaces the stored one.
                    /// </summary>
                    public void RemoveReff(int aHandle, string aEventName, Ixvotix.VideoLab.AVITextCaption aDelegate)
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
                    public void CheckReff(int aHandle, string aEventName, Ixvotix.VideoLab.AVITextCaption aDelegate)
                    {
                        // A delegate with at least one handler is re-registered by clearing the
                        // native link and calling AddReff again; a null delegate leaves everything
                        // unchanged.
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
}
