using System;
using System.Runtime.InteropServices; // DllImport

namespace SOFT_UTILS.Dongle
{
    /// <summary>
    /// DLL for management of protection hardware key ddmb
    /// Interops between C# and DD32.dll
    /// </summary>
    static public class ddmb
    {
        #region Constant
        /// <summary>
        /// Code of the safety key of the company NORNEREN INSTRUMENTS
        /// </summary>
        public const int NORNEREN_SN = 11394;

        /// <summary>
		/// Key Software Norneren identification
		/// </summary>
        public const int ALL_SOFT_KEY = 22;
		
		public const int ONE_SOFT_KEY = 11;

        #endregion

        /// <summary>
        /// Info sotckage varinble layout dongle
        /// </summary>
        public static DDMB DD;

        /// <summary>
        /// Storage structure of data for the call of methodes of the DLL DD32.DLL
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 512)]
        public struct DDMB
        {
            /// <summary>
            /// Fields stay in this order with 1-byte packing in a 512-byte block. DD32.DLL reads
            /// and writes the block at these offsets, so reordering, resizing or inserting a field
            /// shifts every later member.
            /// </summary>
            public Byte B1, B2, B3, B4;
            public Byte Func;
            public Int16 Rcode;
            public Byte ExtErr1, ExtErr2, ExtErr3;
            public Byte ExtErr4, ExtErr5, ExtErr6;
            /// <summary>
            /// Each fixed SizeConst reserves that many bytes inline in the block, so the string
            /// lengths are part of the layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            public string ExtErrRem;
            public Byte VersionMaj, VersionMin;
            public UInt32 DongleNumber;
            public Int16 SDSN;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public string ProductCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
            public string ProgramName;
            public UInt16 Execs;
            public Byte ExpDay, ExpMonth;
            public Int16 ExpYear;
            public Int32 Feature;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string SecureMsg;
            public Int16 UpdateNumber;
            public Int16 Flags;
            public Byte DosTimeMillisecond, DosTimeSecond, DosTimeMinute, DosTimeHour;
            public Int32 Reserved1;
            public Int16 RWOffset, RWLength;
            public Int32 NotUsed;
            public Int16 NetUsers;
            public Int32 NetUserData;
            public Byte Reserved2;
            public Int32 USB, Model;
            public Int32 AlgAnswer;
            public Int32 Reserved3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 156)]
            public string ResExpand;
        }

        /// <summary>
        /// DD32VBData and DD32VBString call the same DD32VB entry point. Only the marshalling of
        /// the second argument differs.
        /// </summary>
        [DllImport("DD32.DLL", EntryPoint = "GetAlgVars", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int GetAlgVars(ref Int32 Var1, ref Int32 Var2, ref Int32 Var3, ref Int32 Var4);
        [DllImport("DD32.DLL", EntryPoint = "DD32", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DD32(ref DDMB DD);
        [DllImport("DD32.DLL", EntryPoint = "DD32VB", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DD32VBData(ref DDMB DD, byte[] Data);
        [DllImport("DD32.DLL", EntryPoint = "DD32VB", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int DD32VBString(ref DDMB DD, string DataString);
		
		/// <summary>
		/// Returns 0 only when the call returns 0, SDSN equals NORNEREN_SN, DongleNumber equals
		/// ALL_SOFT_KEY and Rcode is 0. Otherwise it returns the native error code, or -1 for a
		/// mismatch. The shared static DD is overwritten on each call, so calls must not run
		/// concurrently.
		/// </summary>
		public static int CheckDungle ()
        {
            /// <summary>
            /// Call the DLL DD32.DLL in order to know if the key of protection is brought in of the good company
            /// </summary>
            /// <returns>Retourne 0 if the key is good otherwise a number of erreur</returns>
			int result = 0;
			int erreur = 0;
			
			bool flagOk = true;
			
			// The four bytes D, D, M, B head the request block. Rcode is preset to -1 so that a
			// block the library leaves unchanged fails the Rcode check below.
			DD.B1 = Convert.ToByte(Strings.StringAscW('D'));
			DD.B2 = Convert.ToByte(Strings.StringAscW('D'));
			DD.B3 = Convert.ToByte(Strings.StringAscW('M'));
			DD.B4 = Convert.ToByte(Strings.StringAscW('B'));
			DD.Func = 0;
			DD.Rcode = -1;
			DD.Flags = 0;
			DD.RWLength = 0;
            
			erreur = SOFT_UTILS.Dongle.ddmb.DD32(ref DD);
            // Code 71 gives the same result as any other nonzero error code below.
            if (erreur == 71)
            {
                result = 71;
                flagOk = false;
            }
			
            if (flagOk)
            {
                if (erreur != 0)
                {
                    result = erreur;
                    flagOk = false;
                }
            }
			
            if (flagOk)
            {
                if (DD.SDSN != SOFT_UTILS.Dongle.ddmb.NORNEREN_SN)
                {
                    result = -1;
                    flagOk = false;
                }
            }

            if (flagOk)
            {
                // The comparison goes through the decimal text of DongleNumber. A number above
                // int.MaxValue throws OverflowException instead of returning -1.
                if (Convert.ToInt32(DD.DongleNumber.ToString()) != SOFT_UTILS.Dongle.ddmb.ALL_SOFT_KEY)
                {
                    result = -1;
                    flagOk = false;
                }
            }

            if (flagOk)
            {
                if (DD.Rcode != 0)
                {
                    result = -1;
                    flagOk = false;
                }
            }
			
			if (flagOk)
            {
                result = 0;
            }

            return result;
        }
    }
}
