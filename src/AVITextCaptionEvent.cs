/*
 * Defines the data and delegate type for text-caption events: the args carry one read-only string
 * set at construction, and handlers receive the sender together with those args.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Vcl;

namespace Ixvotix
{
namespace VideoLab
{
    #region Class AVITextCaption

    public class AVITextCaptionArgs : EventArgs
    {
        string _m_Text = null;
        public string Text { get { return _m_Text; } }

        public AVITextCaptionArgs( string _a_Text )
        {
            _m_Text = _a_Text;
        }
    }

    public delegate void AVITextCaption( object Sender, AVITextCaptionArgs Args );

    #endregion // Class AVITextCaption

}
}
