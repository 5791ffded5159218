/*
 * Holds one chart note: its id, the number of the series it belongs to, a date, its text, the
 * index of the point it refers to, and a WinForms tooltip. The class stores these values and
 * nothing else.
 */
using System;
using System.Windows.Forms;

namespace ElvaLia
{
    public class NoteGraphique
    {
        /// <summary>
        /// This public field is never created by this class, so it stays null until a caller
        /// assigns a ToolTip.
        /// </summary>
        public ToolTip tooltipComm;
        private long pIdComm;
        private int pNumSerieComm;
        private DateTime pDateComm;
        private string pTexteComm;
        private int pIndexPointComm;
        public long IdComm
        {
            get { return pIdComm; }
            set { pIdComm = value; }
        }
        public int NumSerieComm
        {
            get { return pNumSerieComm; }
            set { pNumSerieComm = value; }
        }
        public DateTime DateComm
        {
            get { return pDateComm; }
            set { pDateComm = value; }
        }
        public string TexteComm
        {
            get { return pTexteComm; }
            set { pTexteComm = value; }
        }
        public int IndexPointComm
        {
            get { return pIndexPointComm; }
            set { pIndexPointComm = value; }
        }
    }
}
