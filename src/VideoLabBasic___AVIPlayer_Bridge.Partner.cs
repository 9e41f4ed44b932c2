/*
 * Adapter classes connect native event callbacks to .NET delegates, one class per event signature.
 * Each instance keeps a single delegate in mCallBack. Its Delegate override builds the matching
 * event-args object from the native parameters and invokes the delegate with mOwner as the sender.
 * AddReff stores the delegate and registers through AddReffInt. RemoveReff clears the registration
 * only when given null and otherwise just swaps the stored delegate. CheckReff clears and
 * re-registers when given a non-null delegate.
 */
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
 public class _ProgressEvent_ : _ProgressEventBase_
 {
  protected Ixvotix.VideoLab.ProgressEvent mCallBack;
  public _ProgressEvent_(object aOwner)
   : base(aOwner)
  {
  }
  /// <summary>
  /// The first native parameter is not passed on; the remaining three go into ProgressEventArgs in
  /// order.
  /// </summary>
  public override void Delegate(int P1, long P2, long P3, long P4)
  {
   Ixvotix.VideoLab.ProgressEventArgs args = new Ixvotix.VideoLab.ProgressEventArgs(P2, P3, P4);
   mCallBack((object)mOwner, args);
  }
  public void AddReff(int aHandle, string aEventName, Ixvotix.VideoLab.ProgressEvent aDelegate)
  {
   mCallBack = aDelegate;
   AddReffInt(aHandle, aEventName);
  }
  public void RemoveReff(int aHandle, string aEventName, Ixvotix.VideoLab.ProgressEvent aDelegate)
  {
   // A null delegate clears the native registration. A non-null one replaces the stored delegate
   // and keeps the registration.
   if (aDelegate == null)
   {
    ClearReff(aHandle, aEventName);
   }
   else
   {
    mCallBack = aDelegate;
   }
  }
  public void CheckReff(int aHandle, string aEventName, Ixvotix.VideoLab.ProgressEvent aDelegate)
  {
   // The existing registration is cleared first and then registered again with the given delegate.
   if ((aDelegate != null) && (aDelegate.GetInvocationList().GetLength(0) != 0))
   {
    ClearReff(aHandle, aEventName);
    AddReff(aHandle, aEventName, aDelegate);
   }
  }
  
 }
 public class _EventHandler_ : _EventHandlerBase_
 {
  protected System.EventHandler mCallBack;
  public _EventHandler_(object aOwner)
   : base(aOwner)
  {
  }
  public override void Delegate(int P1)
  {
   mCallBack((object)mOwner, new System.EventArgs());
  }
  public void AddReff(int aHandle, string aEventName, System.EventHandler aDelegate)
  {
   mCallBack = aDelegate;
   AddReffInt(aHandle, aEventName);
  }
  public void RemoveReff(int aHandle, string aEventName, System.EventHandler aDelegate)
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
  public void CheckReff(int aHandle, string aEventName, System.EventHandler aDelegate)
  {
   if ((aDelegate != null) && (aDelegate.GetInvocationList().GetLength(0) != 0))
   {
    ClearReff(aHandle, aEventName);
    AddReff(aHandle, aEventName, aDelegate);
   }
  }
  
 }
 public class _TextCaptionEvent_ : _TextCaptionEventBase_
 {
  protected Ixvotix.SignalLab.TextCaptionEvent mCallBack;
  public _TextCaptionEvent_(object aOwner)
   : base(aOwner)
  {
  }
  public override void Delegate(int P1, string P2)
  {
   Ixvotix.SignalLab.TextCaptionEventArgs args = new Ixvotix.SignalLab.TextCaptionEventArgs(P2);
   mCallBack((object)mOwner, args);
  }
  public void AddReff(int aHandle, string aEventName, Ixvotix.SignalLab.TextCaptionEvent aDelegate)
  {
   mCallBack = aDelegate;
   AddReffInt(aHandle, aEventName);
  }
  public void RemoveReff(int aHandle, string aEventName, Ixvotix.SignalLab.TextCaptionEvent aDelegate)
  {
   if ((object)(aDelegate) == null)
   {
    ClearReff(aHandle, aEventName);
   }
   else
   {
    mCallBack = aDelegate;
   }
  }
  public void CheckReff(int aHandle, string aEventName, Ixvotix.SignalLab.TextCaptionEvent aDelegate)
  {
   if (((object)(aDelegate) != null) && (aDelegate.GetInvocationList().GetLength(0) != 0))
   {
    ClearReff(aHandle, aEventName);
    AddReff(aHandle, aEventName, aDelegate);
   }
  }
  
 }
 public class _ErrorEvent_ : _ErrorEventBase_
 {
  protected Ixvotix.SignalLab.ErrorEvent mCallBack;
  public _ErrorEvent_(object aOwner)
   : base(aOwner)
  {
  }
  public override void Delegate(int P1, string P2, int P3, ref bool P4)
  {
   // The native ref flag seeds args, and after the handler runs, args.Handled is written back to
   // P4, so the handler's choice reaches the native caller.
   Ixvotix.SignalLab.ErrorEventArgs args = new Ixvotix.SignalLab.ErrorEventArgs(P2, P3, P4);
   mCallBack((object)mOwner, args);
   P4 = args.Handled;
  }
  public void AddReff(int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate)
  {
   mCallBack = aDelegate;
   AddReffInt(aHandle, aEventName);
  }
  public void RemoveReff(int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate)
  {
   if ((object)(aDelegate) == null)
   {
    ClearReff(aHandle, aEventName);
   }
   else
   {
    mCallBack = aDelegate;
   }
  }
  public void CheckReff(int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate)
  {
   if (((object)(aDelegate) != null) && (aDelegate.GetInvocationList().GetLength(0) != 0))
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
