/*
 * Event data holding a text value, exposed read-write through Output so a handler can replace it.
 */
using System;

namespace SOFT_UTILS.Processor
{
    public class CmdProcessorEventArgs : EventArgs
    {
        protected string _text;

        public CmdProcessorEventArgs(string text)
        {
            _text = text;
        }

        public string Output
        {
            get { return this._text; }
            set { this._text = value; }
        }
    }
}
