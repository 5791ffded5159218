/*
 * Exception that stores its own message text and an integer return code, exposing the text by
 * overriding Message.
 */
using System;

namespace SOFT_DIALOG
{
    public class DialogException:Exception
    {
        /// <summary>
        /// The constructor takes a plain int, so this value must be cast to int to be passed as the
        /// return code.
        /// </summary>
        public enum eDialogErreurCode { DIALOGERREUR_IO_READ = 1000 }

        #region Variables
        private string message;
        private int returnCode;
        #endregion

        public DialogException(string message, int returnCode)
        {
            this.message = message;
            this.returnCode = returnCode;
        }

        #region Properties

        /// <summary>
        /// The base constructor receives no message, so this override is what makes the stored text
        /// appear through Message.
        /// </summary>
        public override string Message
        {
            get { return message; }
        }

        public int Returncode
        {
            get { return returnCode; }
        }

        #endregion
    }
}
