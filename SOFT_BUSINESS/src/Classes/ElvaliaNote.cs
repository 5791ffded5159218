/*
 * Carries one note record as plain get/set properties over private fields, with no checks or
 * logic. It stores identifiers, a flag for whether it is stored, a date, text, a base name, a
 * point index, a note type and two numbers that default to -1.
 */
using System;
using SOFT_UTILS;

namespace SOFT_BUSINESS.Classes
{
    public class ElvaliaNote
    {
        #region enum

        /// <summary>
        /// Measure comes first, so it is the zero value of eNoteType and the default for noteType.
        /// </summary>
        public enum eNoteType { Measure  ,Global  }

        #endregion 

        #region Fields

        private decimal pIdLog;
        private Int64 pIdComm = 0;
        /// <summary>
        /// Starts false, and nothing in this class changes it; it changes only when a caller sets
        /// InDatabase.
        /// </summary>
        private bool inDatabase = false;
        private int pNumSerieComm = 0;
        /// <summary>
        /// With no initializer, DateComm is DateTime.MinValue and TexteComm is null until set,
        /// unlike BaseName, which starts as an empty string.
        /// </summary>
        private DateTime pDateComm;
        private string pTexteComm;
        private string pBaseName = "";
        private int pIndexPointComm;
        private eNoteType noteType = eNoteType.Measure; 
        /// <summary>
        /// NumCampComm and NumVoieComm start at -1 rather than 0, so a value of -1 marks a note
        /// whose number was never assigned, while 0 stays a distinct value.
        /// </summary>
        private int numCampComm = -1;  
        private int numVoieComm = -1;

        #endregion

        #region Properties

        public decimal IdLog
        {
            get { return pIdLog; }
            set { pIdLog = value; }
        }

        public Int64 IdComm
        {
            get { return pIdComm; }
            set { pIdComm = value; }
        }

        public bool InDatabase
        {
            get { return inDatabase; }
            set { inDatabase = value; }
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
            set { pTexteComm = value;}
        }

        public string BaseName
        {
            get { return pBaseName; }
            set { pBaseName = value; }
        }


        public int IndexPointComm
        {
            get { return pIndexPointComm; }
            set { pIndexPointComm = value; }
        }

        public eNoteType NoteType
        {
            get { return noteType; }
            set { noteType = value; }
        }

        public int NumCampComm
        {
            get { return numCampComm; }
            set { numCampComm = value; }
        }

        public int NumVoieComm
        {
            get { return numVoieComm; }
            set { numVoieComm = value; }
        }

        #endregion 
    }
}
