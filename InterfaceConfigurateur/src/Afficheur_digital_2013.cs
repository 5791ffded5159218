/*
 * Draws a row of segment digits, each made of fourteen bars and a point, on a WinForms control,
 * and lets the caller set them from text, from 16-bit codes or, when enabled, by clicking
 * segments. Segment states live in _etat, one dictionary per digit. SetValeur maps characters to
 * flag combinations, and SetDigits splits those into single flags and writes each one under
 * _verrouEtat; GetDigitsValues and SetDigitsValue convert one digit to and from a code whose bit n
 * is flag 1 << n. OnPaint starts the BGW_dessin worker, which snapshots _etat under the same lock,
 * fills lit segments with DessinerDigit and then outlines every segment with DessinerFond, both
 * drawing straight onto the control. A paint request made while the worker runs is kept in
 * _redessiner and replayed by an Invalidate when the worker completes. The click handler tests
 * clicks with AppartientAPolygone against the same coordinates used for drawing, so the three
 * copies of the shapes must stay identical.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;

/*
 * Contrôle d'affichage à base de segment
 */
namespace InterfaceConfigurateur
{
    internal partial class Afficheur_digital_2013 : UserControl
    {
        /// <summary>
        /// Each member is one bit, so a glyph is the OR of its segments. Flag 1 &lt;&lt; n matches
        /// bit n of the codes used by GetDigitsValues and SetDigitsValue: H is bit 0 and DHG is bit
        /// 14.
        /// </summary>
        public enum Segment
        { 
            /// <summary>
            /// Zero: SetDigits writes nothing for it, and DessinerDigit draws nothing for it if it
            /// is ever stored as lit.
            /// </summary>
            Aucun = 0,
            Segment_H = 1 << 0,     // 1
            Segment_HD = 1 << 1,    // 2
            Segment_BD = 1 << 2,    // 4
            Segment_B = 1 << 3,     // 8
            Segment_BG = 1 << 4,    // 16
            Segment_HG = 1 << 5,    // 32
            Segment_MH = 1 << 6,    // 64
            Segment_P = 1 << 7,     // 128
            Segment_DHD = 1 << 8,   // 256
            Segment_MD = 1 << 9,    // 512
            Segment_DBD = 1 << 10,  // 1024
            Segment_MB = 1 << 11,   // 2048
            Segment_DBG = 1 << 12,  // 4096
            Segment_MG = 1 << 13,   // 8192
            Segment_DHG = 1 << 14,  // 16384
            /// <summary>
            /// (1 &lt;&lt; 15) - 1 = 32767, with bits 0 to 14 all set. It is larger than every
            /// single flag, so SetDigits' scan always finds a value above any smaller combination,
            /// and any D at or above it is handled as "every segment".
            /// </summary>
            Segment_All = (1 << 15) - 1 // 32767
        }

        /// <summary>
        /// Added to both X and Y of every shape that is drawn or hit-tested, so it shifts the whole
        /// figure right and down. The parameterless constructor sets 5 and the other constructors
        /// set 10.
        /// </summary>
        int _bordure; // Epaisseur en pixel de l'ombre de l'afficheur
        /// <summary>
        /// One dictionary per digit, index 0 leftmost, mapping a segment to lit or dark.
        /// Constructors add the fifteen single segments; a SetDigits call with Segment_All also
        /// creates Aucun and Segment_All keys, which drawing ignores.
        /// </summary>
        Dictionary<Segment, bool> [] _etat; // Etat de chaque digit
        Color _couleurDigit = Color.Red; // Couleur de l'etat actif
        Color _couleurBordure = Color.DarkGray; // Couleur de fond "inactif"
        /// <summary>
        /// Count of digits that SetValeur clears and fills and that DessinerFond outlines; _etat
        /// can be longer than this after Taille is lowered.
        /// </summary>
        int _taille = 4; // Nombre de digits de l'afficheur
        /// <summary>
        /// Taken by every write in SetDigits, by the Taille setter while it resizes, and by the
        /// worker while it copies _etat.
        /// </summary>
        readonly object _verrouEtat = new object(); // Acces partage a _etat entre les threads
        /// <summary>
        /// Set by OnPaint when the worker is busy and cleared by BGW_dessin_Termine. Both run on
        /// the UI thread, so the field has no lock of its own.
        /// </summary>
        bool _redessiner; // Dessin demande pendant que le worker est occupe
      
        /// <summary>
        /// The initializer's true is overwritten with false by every constructor, so click editing
        /// stays off until SetOnClick is set to true.
        /// </summary>
        bool _setOnClick = true;

        /// <summary>
        /// The worker reads _couleurDigit each time it builds a brush, so a new value shows on the
        /// repaint that Refresh triggers here.
        /// </summary>
        public Color CouleurDigit
        {
            get { return _couleurDigit; }
            set 
            { 
                _couleurDigit = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Outline colour used by DessinerFond's pen; setting it repaints at once.
        /// </summary>
        public Color CouleurBordure
        {
            get { return _couleurBordure; }
            set 
            { 
                _couleurBordure = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Growing keeps the existing digits and adds cleared ones. Lowering the value leaves _etat
        /// at its old length: the extra digits keep their state, the worker still fills their lit
        /// segments, and only the first Taille digits get outlines.
        /// </summary>
        public int Taille
        {
            get { return _taille; }
            set
            {
                // The lock keeps the worker from copying _etat between the resize and the filling
                // of the new slots. SetDigits below takes the same lock again on this thread,
                // which a C# lock allows.
                lock (_verrouEtat)
                {
                    _taille = value;
                    // Example: going from 4 to 6 digits, Array.Resize copies the four dictionaries
                    // into a six-slot array whose slots 4 and 5 are null.
                    if (_taille > _etat.Length) Array.Resize(ref _etat, _taille);
                    for (int c = 0; c < _taille; c++)
                    {
                        // Only null slots are filled, so digits that already existed keep what
                        // they show.
                        if (_etat[c] == null)
                        {
                            _etat[c] = new Dictionary<Segment, bool>();
                            // Writing Segment_All with false creates a key for every enum value,
                            // Aucun and Segment_All included, so GetDigit finds any single segment
                            // on the new digit.
                            SetDigits(Segment.Segment_All, c, false);
                        }
                    }
                }
                // Called after the lock is released; the repaint starts the worker, which outlines
                // the new Taille digits.
                this.Refresh();
            }
        }

        /// <summary>
        /// When true, Afficheur_digital_MouseClick toggles the segment under the mouse; nothing
        /// else reads it.
        /// </summary>
        public bool SetOnClick
        {
            get { return _setOnClick; }
            set { _setOnClick = value; }
        }

        /// <summary>
        /// Builds four dark digits with a 5 px _bordure, where the other constructors use 10.
        /// </summary>
        public Afficheur_digital_2013()
        {
            // InitializeComponent must run first: it creates BGW_dessin and wires DoWork and
            // MouseClick, and the completion handler below can only be attached once the worker
            // exists.
            InitializeComponent();
            BGW_dessin.RunWorkerCompleted += BGW_dessin_Termine;
            _bordure = 5;
            _couleurDigit = Color.Red;
            _couleurBordure = Color.DarkGray;
            _taille = 4;
            _setOnClick = false;

            // The array length is set here from _taille and grown by Taille. Every Position or
            // partie argument elsewhere must be below this length.
            _etat = new Dictionary<Segment, bool> [_taille];

            // Each of the fifteen single segments gets an explicit false entry, so GetDigit and
            // the drawing loop find a key for every one; Aucun and Segment_All are not added here.
            for (int c = 0; c < _taille; c++)
            {
                _etat[c] = new Dictionary<Segment, bool>();
                
                _etat[c][Segment.Segment_B] = false;
                _etat[c][Segment.Segment_BD] = false;
                _etat[c][Segment.Segment_BG] = false;
                _etat[c][Segment.Segment_DBD] = false;
                _etat[c][Segment.Segment_DBG] = false;
                _etat[c][Segment.Segment_DHD] = false;
                _etat[c][Segment.Segment_DHG] = false;
                _etat[c][Segment.Segment_H] = false;
                _etat[c][Segment.Segment_HD] = false;
                _etat[c][Segment.Segment_HG] = false;
                _etat[c][Segment.Segment_MB] = false;
                _etat[c][Segment.Segment_MD] = false;
                _etat[c][Segment.Segment_MG] = false;
                _etat[c][Segment.Segment_MH] = false;
                _etat[c][Segment.Segment_P] = false;
            }
        }

        /// <summary>
        /// The digit count comes from the argument, which must not be negative; _etat is allocated
        /// to exactly that length and every digit starts dark.
        /// </summary>
        public Afficheur_digital_2013(int Taille)
        {
            InitializeComponent();
            BGW_dessin.RunWorkerCompleted += BGW_dessin_Termine;
            // With 10 here the figure sits 5 px further right and down than with the parameterless
            // constructor.
            _bordure = 10;
            _couleurDigit = Color.Red;
            _couleurBordure = Color.DarkGray;
            _taille = Taille;
            _setOnClick = false;

            _etat = new Dictionary<Segment, bool> [_taille];

            for (int c = 0; c < _taille; c++)
            {
                _etat[c] = new Dictionary<Segment, bool>();

                _etat[c][Segment.Segment_B] = false;
                _etat[c][Segment.Segment_BD] = false;
                _etat[c][Segment.Segment_BG] = false;
                _etat[c][Segment.Segment_DBD] = false;
                _etat[c][Segment.Segment_DBG] = false;
                _etat[c][Segment.Segment_DHD] = false;
                _etat[c][Segment.Segment_DHG] = false;
                _etat[c][Segment.Segment_H] = false;
                _etat[c][Segment.Segment_HD] = false;
                _etat[c][Segment.Segment_HG] = false;
                _etat[c][Segment.Segment_MB] = false;
                _etat[c][Segment.Segment_MD] = false;
                _etat[c][Segment.Segment_MG] = false;
                _etat[c][Segment.Segment_MH] = false;
                _etat[c][Segment.Segment_P] = false;
            }
        }

        /// <summary>
        /// Same as the one-argument constructor, except that the lit colour is given.
        /// </summary>
        public Afficheur_digital_2013(int Taille, Color CouleurDigit)
        {
            InitializeComponent();
            BGW_dessin.RunWorkerCompleted += BGW_dessin_Termine;
            _bordure = 10;
            _couleurDigit = CouleurDigit;
            _couleurBordure = Color.DarkGray;
            _taille = Taille;
            _setOnClick = false;

            _etat = new Dictionary<Segment, bool> [_taille];

            for (int c = 0; c < _taille; c++)
            {
                _etat[c] = new Dictionary<Segment, bool>();

                _etat[c][Segment.Segment_B] = false;
                _etat[c][Segment.Segment_BD] = false;
                _etat[c][Segment.Segment_BG] = false;
                _etat[c][Segment.Segment_DBD] = false;
                _etat[c][Segment.Segment_DBG] = false;
                _etat[c][Segment.Segment_DHD] = false;
                _etat[c][Segment.Segment_DHG] = false;
                _etat[c][Segment.Segment_H] = false;
                _etat[c][Segment.Segment_HD] = false;
                _etat[c][Segment.Segment_HG] = false;
                _etat[c][Segment.Segment_MB] = false;
                _etat[c][Segment.Segment_MD] = false;
                _etat[c][Segment.Segment_MG] = false;
                _etat[c][Segment.Segment_MH] = false;
                _etat[c][Segment.Segment_P] = false;
            }
        }

         /// <summary>
         /// Same as the one-argument constructor, except that both the lit colour and the outline
         /// colour are given.
         /// </summary>
         public Afficheur_digital_2013(int Taille, Color CouleurDigit, Color CouleurBordure)
        {
            InitializeComponent();
            BGW_dessin.RunWorkerCompleted += BGW_dessin_Termine;
            _bordure = 10;
            _couleurDigit = CouleurDigit;
            _couleurBordure = CouleurBordure;
            _taille = Taille;
            _setOnClick = false;

            _etat = new Dictionary<Segment, bool> [_taille];

            for (int c = 0; c < _taille; c++)
            {
                _etat[c] = new Dictionary<Segment, bool>();

                _etat[c][Segment.Segment_B] = false;
                _etat[c][Segment.Segment_BD] = false;
                _etat[c][Segment.Segment_BG] = false;
                _etat[c][Segment.Segment_DBD] = false;
                _etat[c][Segment.Segment_DBG] = false;
                _etat[c][Segment.Segment_DHD] = false;
                _etat[c][Segment.Segment_DHG] = false;
                _etat[c][Segment.Segment_H] = false;
                _etat[c][Segment.Segment_HD] = false;
                _etat[c][Segment.Segment_HG] = false;
                _etat[c][Segment.Segment_MB] = false;
                _etat[c][Segment.Segment_MD] = false;
                _etat[c][Segment.Segment_MG] = false;
                _etat[c][Segment.Segment_MH] = false;
                _etat[c][Segment.Segment_P] = false;
            }
        }

        /// <summary>
        /// Lights or clears every segment in the combination D on digit Position, one dictionary
        /// write per set bit. D at or above Segment_All writes every enum value instead, and Aucun
        /// writes nothing. D is expected not to be negative, and Position must be below
        /// _etat.Length. Nothing is repainted here; SetValeur and the click handler call Refresh
        /// themselves, and other callers must do the same.
        /// </summary>
        public void SetDigits (Segment D, int Position, bool Valeur)
        {
            int val = (int)D;
           
            Segment sgb = Segment.Aucun;

            // Below Segment_All the value is split into single flags, highest bit first.
            if ((int)D < (int)Segment.Segment_All)
            {
                    // Example: D = HD|BD = 6. The first pass finds 4 (BD) as the largest flag not
                    // above 6, writes it and leaves 2; the second pass writes HD and leaves 0,
                    // ending the loop.
                    while (val != 0)
                    {
                        // Enum.GetValues returns the values in ascending order, so the scan walks
                        // 0, 1, 2, 4 … 16384 and ends with 32767.
                        foreach (Segment sg in Enum.GetValues(typeof(Segment)))
                        {
                            // The first flag greater than val means the one before it, sgb, is the
                            // highest set bit of val. Segment_All at 32767 ensures this point is
                            // reached for any val below it.
                            if (val < (int)sg)
                            {
                                // sgb carries over from the previous pass, but the scan resets it
                                // to Aucun on its first step, because 0 is never greater than a
                                // positive val. The lock is taken for this single write.
                                lock (_verrouEtat) _etat[Position][sgb] = Valeur;
                                // Removing the written bit makes val smaller each pass, so the
                                // while loop runs once per set bit.
                                val -= (int)sgb;
                                break;
                            }

                            // Remember the last flag not above val; the next iteration decides
                            // whether it is the highest.
                            sgb = sg;
                        }
                    }
            }
            else // Sinon on coche tous les segments
            {
                // Every enum value, Aucun and Segment_All included, becomes a key holding Valeur;
                // this is how a digit is fully cleared or fully lit.
                foreach (Segment sg in Enum.GetValues(typeof(Segment)))
                {
                    lock (_verrouEtat) _etat[Position][sg] = Valeur;
                }
            }
        }

        /// <summary>
        /// Shows a string on the digits from left to right, clearing every digit first. The string
        /// must not be null. A leading '.' or ',' lights the point of digit 0.
        /// </summary>
        public void SetValeur (string Valeur)
        {
            // Counts points and commas folded into the previous digit, so character _c is drawn on
            // digit _c - _compte.
            int _compte = 0;

            // Controle sur la taille du string
            if (Valeur.Length > Taille)
            {
                // Truncation counts characters before points are folded. On four digits "12.34"
                // becomes "12.3", which fills digits 0 to 2 with the point on digit 1 and leaves
                // digit 3 dark.
                Valeur = Valeur.Substring(0, Taille);
            }

            // Remise a zero de toutes les positions
            for (int _c = 0; _c < Taille; _c++)
            {
                    // Every digit from 0 to Taille-1 is cleared first, so a character with no case
                    // below, such as a space, leaves a dark digit and only moves the position on.
                    SetDigits(Segment.Segment_All, _c, false);
            }

        
            for (int _c = 0; _c < Valeur.Length; _c++)
            {
                // Each case ORs the flags of one glyph and lights them on the current digit.
                // Example: '7' lights H|HD|BD = 7, which SetDigits splits into the flags 4, 2 and
                // 1.
                switch (Valeur[_c])
                {
                    case 'A':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'B':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD), _c - _compte, true);
                        break;
                    case 'C':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BG), _c - _compte, true);
                        break;
                    case 'D':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG), _c - _compte, true);
                        break;
                    case 'E':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'F':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'G':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD), _c - _compte, true);
                        break;
                    case 'H':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'I':
                        SetDigits((Segment)(Segment.Segment_MH | Segment.Segment_MB), _c - _compte, true);
                        break;
                    case 'J':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG), _c - _compte, true);
                        break;
                    case 'K':
                        SetDigits((Segment)(Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_DHD | Segment.Segment_DBD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'L':
                        SetDigits((Segment)(Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG), _c - _compte, true);
                        break;
                    case 'M':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_DHD | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'N':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_DBD | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'O':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG), _c - _compte, true);
                        break;
                    case 'P':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'Q':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_DBD), _c - _compte, true);
                        break;
                    case 'R':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_DBD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'S':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'T':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_MH | Segment.Segment_MB), _c - _compte, true);
                        break;
                    case 'U':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG), _c - _compte, true);
                        break;
                    case 'V':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_DBD | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'W':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_DBD | Segment.Segment_DBG), _c - _compte, true);
                        break;
                    case 'X':
                        SetDigits((Segment)(Segment.Segment_DHD | Segment.Segment_DBD | Segment.Segment_DBG | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'Y':
                        SetDigits((Segment)(Segment.Segment_DHD | Segment.Segment_MB | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'Z':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_B | Segment.Segment_DHD | Segment.Segment_DBG), _c - _compte, true);
                        break;
                    case '0':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG), _c - _compte, true);
                        break;
                    case '1':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD), _c - _compte, true);
                        break;
                    case '2':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case '3':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_MD), _c - _compte, true);
                        break;
                    case '4':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case '5':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case '6':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case '7':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD), _c - _compte, true);
                        break;
                    case '8':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case '9':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case '.':
                        // A point after at least one character moves back onto the previous digit.
                        // For "1.5", the '.' at index 1 raises _compte to 1 and lights the point
                        // of digit 0, then '5' at index 2 goes to digit 1. At index 0 the point
                        // stays on digit 0 and the next character takes digit 1.
                        if (_c - _compte > 0) _compte++;
                        SetDigits(Segment.Segment_P, _c - _compte, true);
                        break;
                    case ',':
                        // Same folding as '.'. Two points in a row both land on the same earlier
                        // digit, because each raises _compte again.
                        if (_c - _compte > 0) _compte++;
                        SetDigits(Segment.Segment_P, _c - _compte, true);
                        break;
                    // The underscore uses the bottom bar alone.
                    case '_':
                        SetDigits(Segment.Segment_B, _c - _compte, true);
                        break;
                    case '/':
                        SetDigits((Segment)(Segment.Segment_DHD | Segment.Segment_DBG), _c - _compte, true);
                        break;
                    case '\\':
                         SetDigits((Segment)(Segment.Segment_DHG | Segment.Segment_DBD), _c - _compte, true);
                         break;
                    case '|':
                         SetDigits((Segment)(Segment.Segment_MH | Segment.Segment_MB), _c - _compte, true);
                         break;

                    case '+':
                         SetDigits((Segment)(Segment.Segment_MH | Segment.Segment_MD | Segment.Segment_MB | Segment.Segment_MG), _c - _compte, true);
                         break;

                    case '-':
                        SetDigits((Segment)(Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;

                    case '*':
                        SetDigits((Segment)(Segment.Segment_DHD | Segment.Segment_DBD | Segment.Segment_DBG | Segment.Segment_DHG), _c - _compte, true);
                        break;

                    case '=':
                        SetDigits((Segment)(Segment.Segment_B | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;

                    case '°':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;

                    case 'a':
                        SetDigits((Segment)(Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MB | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'b':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'c':
                        SetDigits((Segment)(Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'd':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'e':
                        SetDigits((Segment)(Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MB | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'f':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'g':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'h':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'i':
                        SetDigits((Segment.Segment_BD), _c - _compte, true);
                        break;
                    case 'j':
                        SetDigits((Segment)(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG), _c - _compte, true);
                        break;
                    case 'k':
                        SetDigits((Segment)(Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_DHD | Segment.Segment_DBD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'l':
                        SetDigits((Segment)(Segment.Segment_B | Segment.Segment_BG | Segment.Segment_HG), _c - _compte, true);
                        break;
                    case 'm':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_MD | Segment.Segment_MB | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'n':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_MD | Segment.Segment_MB), _c - _compte, true);
                        break;
                    case 'o':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'p':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BG | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'q':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 'r':
                        SetDigits((Segment)(Segment.Segment_BG | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 's':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_BD | Segment.Segment_B | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG), _c - _compte, true);
                        break;
                    case 't':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_MH | Segment.Segment_MB), _c - _compte, true);
                        break;
                    case 'u':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG), _c - _compte, true);
                        break;
                    case 'v':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_DBD), _c - _compte, true);
                        break;
                    case 'w':
                        SetDigits((Segment)(Segment.Segment_BD | Segment.Segment_B | Segment.Segment_BG | Segment.Segment_MB), _c - _compte, true);
                        break;
                    case 'x':
                        SetDigits((Segment)(Segment.Segment_DHD | Segment.Segment_DBD | Segment.Segment_DBG | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'y':
                        SetDigits((Segment)(Segment.Segment_DHD | Segment.Segment_MB | Segment.Segment_DHG), _c - _compte, true);
                        break;
                    case 'z':
                        SetDigits((Segment)(Segment.Segment_H | Segment.Segment_B | Segment.Segment_DHD | Segment.Segment_DBG), _c - _compte, true);
                        break;
                }
            }
            
            // Refresh paints synchronously, and that paint starts the worker or flags a repaint.
            // DoEvents then lets pending window messages be handled before SetValeur returns.
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads one segment without taking the lock. The fifteen single segments are keys of every
        /// digit, while Aucun and Segment_All exist only after a Segment_All write. A missing key
        /// throws KeyNotFoundException, and Position at or above _etat.Length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool GetDigit(Segment D, int Position)
        {
            bool reponse = _etat[Position][D];
            
            return reponse;
        }

        /// <summary>
        /// Packs digit partie into a code whose bit n is the segment with flag 1 &lt;&lt; n, so the
        /// result equals the OR of its lit flags. Example: a digit showing '1' (HD and BD) returns
        /// 2 + 4 = 6, and a fully lit digit returns 32767. Bit 15 is never set.
        /// </summary>
        public int GetDigitsValues(int partie)
        {
            // Sixteen bits are enough because only bits 0 to 14 have segments.
            BitArray _ambit = new BitArray(2 * 8);
            _ambit.SetAll(false); // Remise a zero total de toutes les valeurs
            // BitArray.CopyTo into an int array packs the bits from the least significant bit of
            // element 0 upward, so all sixteen bits land in this single int.
            int[] _amarray = new int[1];


            // Bits 0 to 5 are the outer ring: top, right upper, right lower, bottom, left lower,
            // left upper.
            if (GetDigit(Segment.Segment_H , partie)) _ambit.Set(0, true);
            if (GetDigit(Segment.Segment_HD , partie)) _ambit.Set(1, true);
            if (GetDigit(Segment.Segment_BD , partie)) _ambit.Set(2, true);
            if (GetDigit(Segment.Segment_B, partie)) _ambit.Set(3, true);
            if (GetDigit(Segment.Segment_BG , partie)) _ambit.Set(4, true);
            if (GetDigit(Segment.Segment_HG , partie)) _ambit.Set(5, true);

            if (GetDigit(Segment.Segment_MH , partie)) _ambit.Set(6, true);
            if (GetDigit(Segment.Segment_P, partie)) _ambit.Set(7, true);

            // Bits 8 to 14 alternate diagonals and half-bars, matching the enum values 256 to
            // 16384.
            if (GetDigit(Segment.Segment_DHD , partie)) _ambit.Set(8, true);
            if (GetDigit(Segment.Segment_MD , partie)) _ambit.Set(9, true);
            if (GetDigit(Segment.Segment_DBD , partie)) _ambit.Set(10, true);
            if (GetDigit(Segment.Segment_MB , partie)) _ambit.Set(11, true);
            if (GetDigit(Segment.Segment_DBG , partie)) _ambit.Set(12, true);
            if (GetDigit(Segment.Segment_MG , partie)) _ambit.Set(13, true);
            if (GetDigit(Segment.Segment_DHG , partie)) _ambit.Set(14, true);

            _ambit.CopyTo(_amarray, 0);

            // The value is at most 32767, so Convert.ToUInt16 cannot overflow; the ushort widens
            // back to int on return.
            return Convert.ToUInt16(_amarray[0]);
        }

        /// <summary>
        /// Inverse of GetDigitsValues: clears digit partie, then lights each segment whose bit is
        /// set in valeur, so SetDigitsValue((ushort)GetDigitsValues(n), n) restores digit n. Bit 15
        /// has no segment and is ignored. No repaint is requested.
        /// </summary>
        public void SetDigitsValue(ushort valeur, int partie)
        {
            // The ushort widens to int, giving a 32-bit BitArray whose index n is bit n of valeur.
            // Example: valeur 6 sets indexes 1 and 2, which light HD and BD.
            BitArray _ambit = new BitArray(new int [1] {valeur});

            Boolean[] bits = new Boolean[2 * 16];

            _ambit.CopyTo(bits, 0);

            // Clearing first turns dark the segments whose bits are 0; the lines below then only
            // write lit segments.
            SetDigits(Segment.Segment_All, partie, false); // Reset digits values
            if (_ambit[0]) SetDigits(Segment.Segment_H, partie, _ambit[0]);
            if (_ambit[1]) SetDigits(Segment.Segment_HD, partie, _ambit[1]);
            if (_ambit[2]) SetDigits(Segment.Segment_BD, partie, _ambit[2]);
            if (_ambit[3]) SetDigits(Segment.Segment_B, partie, _ambit[3]);
            if (_ambit[4]) SetDigits(Segment.Segment_BG, partie, _ambit[4]);
            if (_ambit[5]) SetDigits(Segment.Segment_HG, partie, _ambit[5]);

            if (_ambit[6]) SetDigits(Segment.Segment_MH, partie, _ambit[6]);
            if (_ambit[7]) SetDigits(Segment.Segment_P, partie, _ambit[7]);

            if (_ambit[8]) SetDigits(Segment.Segment_DHD, partie, _ambit[8]);
            if (_ambit[9]) SetDigits(Segment.Segment_MD, partie, _ambit[9]);
            if (_ambit[10]) SetDigits(Segment.Segment_DBD, partie, _ambit[10]);
            if (_ambit[11]) SetDigits(Segment.Segment_MB, partie, _ambit[11]);
            if (_ambit[12]) SetDigits(Segment.Segment_DBG, partie, _ambit[12]);
            if (_ambit[13]) SetDigits(Segment.Segment_MG, partie, _ambit[13]);
            if (_ambit[14]) SetDigits(Segment.Segment_DHG, partie, _ambit[14]);
            
        }

        /// <summary>
        /// Fills one segment of digit Position in _couleurDigit, drawing directly on the control
        /// through its own Graphics outside a Paint event; it is called from the worker thread.
        /// Digit n is shifted right by n * 75 px, and the whole figure by _bordure.
        /// </summary>
        private void DessinerDigit (Segment D, int Position)
        {
            // A Graphics and a brush are created for each call and disposed at the end.
            Graphics g = CreateGraphics();
            Point[] p = new Point[6];
            Brush b = new SolidBrush(_couleurDigit);

            // Bars are hexagons built from a start vertex by relative steps. Horizontal bars are
            // 46 px long and 6 px high with 3 px points; vertical bars are 6 px wide and 46 px
            // high. Values such as Segment_All match no case and draw nothing.
            switch (D)
            {
                case Segment.Aucun:
                    break;

                case Segment.Segment_H:
                    // Top bar. Example: with _bordure 10 and Position 1 it starts at (88, 10) and
                    // covers x 85 to 131, y 10 to 16.
                    p[0] = new Point(_bordure+3+Position*75, _bordure);
                    p[1] = new Point(p[0].X + 40, p[0].Y);
                    p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                    p[3] = new Point(p[1].X, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 40, p[3].Y);
                    p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                    g.FillPolygon(b, p);
                    break;
                case Segment.Segment_HD:
                    // Right upper bar, centred on x = _bordure + 46 and running from y _bordure +
                    // 3 to + 49, meeting the right point of the top bar.
                    p[0] = new Point(_bordure+46 + Position * 75, _bordure + 3);
                    p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                    p[2] = new Point(p[1].X, p[1].Y + 40);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 40);

                    g.FillPolygon(b, p);
                    break;
                case Segment.Segment_HG:
                    // Left upper bar, centred on x = _bordure, so it reaches 3 px to the left of
                    // _bordure.
                    p[0] = new Point(_bordure + Position * 75, _bordure + 3);
                    p[1] = new Point(p[0].X+3, p[0].Y+3);
                    p[2] = new Point(p[1].X, p[1].Y + 40);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 40);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_MD:
                    // Right half of the middle bar, x _bordure + 23 to + 46, y + 46 to + 52; it
                    // meets the left half at x + 23.
                    p[0] = new Point(_bordure+26+ Position * 75, _bordure+46);
                    p[1] = new Point(p[0].X + 17, p[0].Y);
                    p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                    p[3] = new Point(p[1].X, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 17, p[3].Y);
                    p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_MG:
                    // Left half of the middle bar, x _bordure to + 23.
                    p[0] = new Point(_bordure + 3 + Position * 75, _bordure + 46);
                    p[1] = new Point(p[0].X + 17, p[0].Y);
                    p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                    p[3] = new Point(p[1].X, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 17, p[3].Y);
                    p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_MH:
                    // Central upper vertical bar, centred on x = _bordure + 23, from y + 6 to +
                    // 49; it is 3 px shorter than the outer verticals so it fits inside the top
                    // and middle bars.
                    p[0] = new Point(_bordure + 23 + Position * 75, _bordure+6);
                    p[1] = new Point(p[0].X+3, p[0].Y+3);
                    p[2] = new Point(p[1].X, p[1].Y + 37);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 37);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_MB:
                    // Central lower vertical bar, from y _bordure + 49 to + 92.
                    p[0] = new Point(_bordure + 23 + Position * 75, _bordure + 49);
                    p[1] = new Point(p[0].X + 3, p[0].Y+3);
                    p[2] = new Point(p[1].X, p[1].Y + 37);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 37);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_B:
                    // Bottom bar, the top bar moved down by 92 px.
                    p[0] = new Point(_bordure + 3 + Position * 75, _bordure + 92);
                    p[1] = new Point(p[0].X + 40, p[0].Y);
                    p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                    p[3] = new Point(p[1].X, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 40, p[3].Y);
                    p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                    g.FillPolygon(b, p);
                    break;
                case Segment.Segment_BD:
                    // Right lower bar, the right upper bar moved down by 46 px.
                    p[0] = new Point(_bordure + 46 + Position * 75, _bordure + 49);
                    p[1] = new Point(p[0].X+3, p[0].Y+3);
                    p[2] = new Point(p[1].X, p[1].Y + 40);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 40);

                    g.FillPolygon(b, p);
                    break;
                case Segment.Segment_BG:
                    // Left lower bar, the left upper bar moved down by 46 px.
                    p[0] = new Point(_bordure + Position * 75, _bordure + 49);
                    p[1] = new Point(p[0].X+3, p[0].Y+3);
                    p[2] = new Point(p[1].X, p[1].Y + 40);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 40);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_DHG:
                    // Upper left diagonal, a 4 px wide parallelogram from near the top-left corner
                    // (_bordure + 3, + 6) down to the centre (+ 20, + 46).
                    p[0] = new Point(_bordure + 3 + Position * 75, _bordure + 6);
                    p[1] = new Point(p[0].X + 4, p[0].Y);
                    p[2] = new Point(p[1].X + 13, p[1].Y + 36);
                    p[3] = new Point(p[2].X, p[2].Y + 4);
                    p[4] = new Point(p[3].X - 4, p[3].Y);
                    p[5] = new Point(p[4].X - 13, p[4].Y - 36);

                    g.FillPolygon(b, p);
                    break;

                case Segment.Segment_DHD:
                    // Upper right diagonal, mirrored: it starts at x _bordure + 43 and slants left
                    // down to x + 26 at the centre.
                    p[0] = new Point(_bordure + 3 + Position * 75 + 40, _bordure + 6);
                    p[1] = new Point(p[0].X -4, p[0].Y);
                    p[2] = new Point(p[1].X -13, p[1].Y + 36);
                    p[3] = new Point(p[2].X, p[2].Y + 4);
                    p[4] = new Point(p[3].X + 4, p[3].Y);
                    p[5] = new Point(p[4].X + 13, p[4].Y - 36);

                   g.FillPolygon(b, p);
                    break;

                case Segment.Segment_DBG:
                    // Lower left diagonal, from the centre at x _bordure + 20, y + 52 down to x +
                    // 3, y + 92.
                    p[0] = new Point(_bordure + 3 + Position * 75 + 17, _bordure + 52);
                    p[1] = new Point(p[0].X - 4, p[0].Y);
                    p[2] = new Point(p[1].X - 13, p[1].Y + 36);
                    p[3] = new Point(p[2].X, p[2].Y + 4);
                    p[4] = new Point(p[3].X + 4, p[3].Y);
                    p[5] = new Point(p[4].X + 13, p[4].Y - 36);

                   g.FillPolygon(b, p);
                    break;

                case Segment.Segment_DBD:
                    // Lower right diagonal, from the centre at x _bordure + 26, y + 52 down to x +
                    // 43, y + 92.
                    p[0] = new Point(_bordure + 26 + Position * 75, _bordure + 52);
                    p[1] = new Point(p[0].X + 4, p[0].Y);
                    p[2] = new Point(p[1].X + 13, p[1].Y + 36);
                    p[3] = new Point(p[2].X, p[2].Y + 4);
                    p[4] = new Point(p[3].X - 4, p[3].Y);
                    p[5] = new Point(p[4].X - 13, p[4].Y - 36);

                   g.FillPolygon(b, p);
                    break;

                case Segment.Segment_P:
                    // Point: a 9 px circle whose box starts at (_bordure + 52, _bordure + 90), to
                    // the right of the bottom bar, which ends at + 46.
                    g.FillEllipse(b, _bordure + 52 + Position * 75, _bordure + 90, 9, 9);
                    break;

             
            } // fin switch

            g.Dispose();
            b.Dispose();
        }


        /// <summary>
        /// Outlines all fifteen shapes of digits 0 to Taille-1 with a pen in _couleurBordure, using
        /// the same coordinates as DessinerDigit and the click handler, so lit and dark segments
        /// share one outline. Like DessinerDigit, it draws straight onto the control from the
        /// worker thread.
        /// </summary>
        private void DessinerFond()
        {
            Graphics g = CreateGraphics();
            Point[] p = new Point[6];
            Pen pe = new Pen(_couleurBordure);

            // Loops over Taille rather than _etat.Length, so digits beyond Taille are not
            // outlined.
            for (int _positions = 0; _positions < Taille; _positions++)
            {
                p[0] = new Point(_bordure + 3 + _positions * 75, _bordure);
                p[1] = new Point(p[0].X + 40, p[0].Y);
                p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                p[3] = new Point(p[1].X, p[2].Y + 3);
                p[4] = new Point(p[3].X - 40, p[3].Y);
                p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + _positions * 75, _bordure + 3);
                p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                p[2] = new Point(p[1].X, p[1].Y + 40);
                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                p[4] = new Point(p[3].X - 3, p[2].Y);
                p[5] = new Point(p[4].X, p[4].Y - 40);

                g.DrawPolygon(pe, p);

                // 6 + 40 equals the + 46 used for the right upper bar in DessinerDigit.
                p[0] = new Point(_bordure + 6 + (40 + _positions * 75), _bordure + 3);
                p[1] = new Point(p[0].X+3, p[0].Y + 3);
                p[2] = new Point(p[1].X, p[1].Y + 40);
                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                p[4] = new Point(p[3].X - 3, p[2].Y);
                p[5] = new Point(p[4].X, p[4].Y - 40);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + 23 + _positions * 75, _bordure + 6);
                p[1] = new Point(p[0].X + 3, p[0].Y+3);
                p[2] = new Point(p[1].X, p[1].Y + 37);
                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                p[4] = new Point(p[3].X - 3, p[2].Y);
                p[5] = new Point(p[4].X, p[4].Y - 37);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + 23 + _positions * 75, _bordure + 49);
                p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                p[2] = new Point(p[1].X, p[1].Y + 37);
                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                p[4] = new Point(p[3].X - 3, p[2].Y);
                p[5] = new Point(p[4].X, p[4].Y - 37);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + 3 + _positions * 75, _bordure + 46);
                p[1] = new Point(p[0].X + 17, p[0].Y);
                p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                p[3] = new Point(p[1].X, p[2].Y + 3);
                p[4] = new Point(p[3].X - 17, p[3].Y);
                p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                g.DrawPolygon(pe, p);

                // 6 + 20 equals the + 26 used for the right half of the middle bar in
                // DessinerDigit.
                p[0] = new Point(_bordure + 6 + (_positions * 75 + 20), _bordure + 46);
                p[1] = new Point(p[0].X + 17, p[0].Y);
                p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                p[3] = new Point(p[1].X, p[2].Y + 3);
                p[4] = new Point(p[3].X - 17, p[3].Y);
                p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + _positions * 75, _bordure + 49);
                p[1] = new Point(p[0].X+3, p[0].Y + 3);
                p[2] = new Point(p[1].X, p[1].Y + 40);
                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                p[4] = new Point(p[3].X - 3, p[2].Y);
                p[5] = new Point(p[4].X, p[4].Y - 40);

                g.DrawPolygon(pe, p);

                // Again 6 + 40 = 46: the right lower bar.
                p[0] = new Point(_bordure + 6 + (40 +_positions * 75), _bordure + 49);
                p[1] = new Point(p[0].X+3, p[0].Y + 3);
                p[2] = new Point(p[1].X, p[1].Y + 40);
                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                p[4] = new Point(p[3].X - 3, p[2].Y);
                p[5] = new Point(p[4].X, p[4].Y - 40);

                g.DrawPolygon(pe, p);


                p[0] = new Point(_bordure + 3 + _positions * 75, _bordure + 92);
                p[1] = new Point(p[0].X + 40, p[0].Y);
                p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                p[3] = new Point(p[1].X, p[2].Y + 3);
                p[4] = new Point(p[3].X - 40, p[3].Y);
                p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                g.DrawPolygon(pe, p);
               
                p[0] = new Point(_bordure + 3 + _positions * 75, _bordure + 6);
                p[1] = new Point(p[0].X + 4, p[0].Y);
                p[2] = new Point(p[1].X + 13, p[1].Y + 36);
                p[3] = new Point(p[2].X, p[2].Y + 4);
                p[4] = new Point(p[3].X - 4, p[3].Y);
                p[5] = new Point(p[4].X - 13, p[4].Y - 36);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + 26 + _positions * 75, _bordure + 52);
                p[1] = new Point(p[0].X + 4, p[0].Y);
                p[2] = new Point(p[1].X + 13, p[1].Y + 36);
                p[3] = new Point(p[2].X, p[2].Y + 4);
                p[4] = new Point(p[3].X - 4, p[3].Y);
                p[5] = new Point(p[4].X - 13, p[4].Y - 36);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + 3 + _positions * 75 + 40, _bordure + 6);
                p[1] = new Point(p[0].X - 4, p[0].Y );
                p[2] = new Point(p[1].X - 13, p[1].Y + 36);
                p[3] = new Point(p[2].X, p[2].Y + 4);
                p[4] = new Point(p[3].X + 4, p[3].Y);
                p[5] = new Point(p[4].X + 13, p[4].Y - 36);

                g.DrawPolygon(pe, p);

                p[0] = new Point(_bordure + 3 + _positions * 75 + 17, _bordure + 52);
                p[1] = new Point(p[0].X - 4, p[0].Y );
                p[2] = new Point(p[1].X - 13, p[1].Y + 36);
                p[3] = new Point(p[2].X, p[2].Y + 4);
                p[4] = new Point(p[3].X + 4, p[3].Y);
                p[5] = new Point(p[4].X + 13, p[4].Y - 36);

                g.DrawPolygon(pe, p);

                // Outline of the point circle, at the same box as its fill.
                g.DrawEllipse(pe, _bordure + (_positions * 75 + 52), _bordure+ 90, 9, 9);
                
            } // fin for            

            g.Dispose();
            pe.Dispose();
        }

        /// <summary>
        /// Runs on a thread-pool thread. It snapshots _etat under the lock, fills every lit segment
        /// of every digit in the snapshot, and then draws the outlines last so that they sit on top
        /// of the fills.
        /// </summary>
        private void BGW_dessin_DoWork(object sender, DoWorkEventArgs e)
        {
            int _compteposition = 0;
            Dictionary<Segment, bool>[] copie;

            // Copying each dictionary while holding the lock lets SetDigits keep writing while
            // drawing goes on. The snapshot has _etat.Length entries, which can be more than
            // Taille.
            lock (_verrouEtat)
            {
                copie = new Dictionary<Segment, bool>[_etat.Length];
                for (int c = 0; c < _etat.Length; c++)
                {
                    copie[c] = new Dictionary<Segment, bool>(_etat[c]);
                }
            }

            // _compteposition follows array order, so the snapshot index equals the digit position
            // passed to DessinerDigit.
            foreach (Dictionary<Segment, bool> segments in copie)
            {
                foreach (KeyValuePair<Segment, bool> segment in segments)
                {
                    // Only entries set to true are drawn; lit Aucun or Segment_All keys reach no
                    // drawing case.
                    if (segment.Value) DessinerDigit(segment.Key, _compteposition);
                }

                _compteposition++;
            }
            
            // Outlines come after the fills so that they stay visible over lit segments.
            DessinerFond();
        }

        /// <summary>
        /// A paint request that arrives while the worker is still drawing is remembered, and the
        /// control is repainted once the worker has completed.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a
            // request that arrives during a run becomes the _redessiner flag instead. Nothing is
            // drawn with e.Graphics here; all drawing happens on the worker.
            if (!BGW_dessin.IsBusy)
            {
                BGW_dessin.RunWorkerAsync ();
            }
            else
            {
                _redessiner = true;
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker, which here is the UI thread, after DoWork
        /// ends. A flagged request is replayed once through Invalidate, whose paint restarts the
        /// worker, so several requests made during one run collapse into a single repaint.
        /// </summary>
        private void BGW_dessin_Termine(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_redessiner)
            {
                _redessiner = false;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Joins the codes of digits 0 to 3 with '|'. Example: "6|0|0|0" when only digit 0 shows
        /// '1'. The control needs at least four digits, or GetDigitsValues throws.
        /// </summary>
        public override string ToString()
        {
            return GetDigitsValues(0).ToString() + "|" + GetDigitsValues(1).ToString() + "|" + GetDigitsValues(2).ToString() + "|" + GetDigitsValues(3).ToString();
        }

        /// <summary>
        /// When SetOnClick is on, picks the digit under the cursor and tests the click against that
        /// digit's shapes in a fixed order: H, HG, HD, MH, MB, MG, MD, BG, BD, B, DHG, DBD, DHD,
        /// DBG, then the point. Only the first shape that contains the click has its segment
        /// toggled; a click on no shape changes nothing. Refresh and DoEvents run even when editing
        /// is off.
        /// </summary>
        private void Afficheur_digital_MouseClick(object sender, MouseEventArgs e)
        {
            if (_setOnClick)
            {
                // Calcul de la position du digit
                int _positiondigit = e.X / 75;

                //Segment H
                Point[] p = new Point[6];
                // Example: with _bordure 10, a click at (100, 13) gives digit 100 / 75 = 1. The
                // top bar of digit 1 covers x 85 to 131 and y 10 to 16, so the first test below
                // toggles H of digit 1.
                Point point = new Point(e.X, e.Y);

                // These vertices copy DessinerDigit's shapes for the same digit. A change to a
                // shape there or in DessinerFond must be repeated here, or clicks and drawing will
                // disagree.
                p[0] = new Point(_bordure + 3 + _positiondigit * 75, _bordure);
                p[1] = new Point(p[0].X + 40, p[0].Y);
                p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                p[3] = new Point(p[1].X, p[2].Y + 3);
                p[4] = new Point(p[3].X - 40, p[3].Y);
                p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                // Toggling reads the current state with GetDigit and writes its negation through
                // SetDigits, which takes the lock.
                if (AppartientAPolygone(p, point))
                {
                    SetDigits(Segment.Segment_H, _positiondigit, !GetDigit(Segment.Segment_H, _positiondigit));
                }
                else
                {
                    p[0] = new Point(_bordure + _positiondigit * 75, _bordure + 3);
                    p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                    p[2] = new Point(p[1].X, p[1].Y + 40);
                    p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                    p[4] = new Point(p[3].X - 3, p[2].Y);
                    p[5] = new Point(p[4].X, p[4].Y - 40);

                    if (AppartientAPolygone(p, point))
                    {
                        SetDigits(Segment.Segment_HG, _positiondigit, !GetDigit(Segment.Segment_HG, _positiondigit));
                    }
                    else
                    {
                        p[0] = new Point(_bordure + 46 + _positiondigit * 75, _bordure + 3);
                        p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                        p[2] = new Point(p[1].X, p[1].Y + 40);
                        p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                        p[4] = new Point(p[3].X - 3, p[2].Y);
                        p[5] = new Point(p[4].X, p[4].Y - 40);

                        if (AppartientAPolygone(p, point))
                        {
                            SetDigits(Segment.Segment_HD, _positiondigit, !GetDigit(Segment.Segment_HD, _positiondigit));
                        }
                        else
                        {
                            p[0] = new Point(_bordure + 23 + _positiondigit * 75, _bordure + 6);
                            p[1] = new Point(p[0].X + 3, p[0].Y+3);
                            p[2] = new Point(p[1].X, p[1].Y + 37);
                            p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                            p[4] = new Point(p[3].X - 3, p[2].Y);
                            p[5] = new Point(p[4].X, p[4].Y - 37);

                            if (AppartientAPolygone(p, point))
                            {
                                SetDigits(Segment.Segment_MH, _positiondigit, !GetDigit(Segment.Segment_MH, _positiondigit));
                            }
                            else
                            {
                                p[0] = new Point(_bordure + 23 + _positiondigit * 75, _bordure + 49);
                                p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                                p[2] = new Point(p[1].X, p[1].Y + 37);
                                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                                p[4] = new Point(p[3].X - 3, p[2].Y);
                                p[5] = new Point(p[4].X, p[4].Y - 37);

                                if (AppartientAPolygone(p, point))
                                {
                                    SetDigits(Segment.Segment_MB, _positiondigit, !GetDigit(Segment.Segment_MB, _positiondigit));
                                }
                                else
                                {
                                    p[0] = new Point(_bordure + 3 + _positiondigit * 75, _bordure + 46);
                                    p[1] = new Point(p[0].X + 17, p[0].Y);
                                    p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                                    p[3] = new Point(p[1].X, p[2].Y + 3);
                                    p[4] = new Point(p[3].X - 17, p[3].Y);
                                    p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                                    if (AppartientAPolygone(p, point))
                                    {
                                        SetDigits(Segment.Segment_MG, _positiondigit, !GetDigit(Segment.Segment_MG, _positiondigit));
                                    }
                                    else
                                    {
                                        p[0] = new Point(_bordure + 26 + _positiondigit * 75, _bordure + 46);
                                        p[1] = new Point(p[0].X + 17, p[0].Y);
                                        p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                                        p[3] = new Point(p[1].X, p[2].Y + 3);
                                        p[4] = new Point(p[3].X - 17, p[3].Y);
                                        p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                                        if (AppartientAPolygone(p, point))
                                        {
                                            SetDigits(Segment.Segment_MD, _positiondigit, !GetDigit(Segment.Segment_MD, _positiondigit));
                                        }
                                        else
                                        {
                                            p[0] = new Point(_bordure + _positiondigit * 75, _bordure + 49);
                                            p[1] = new Point(p[0].X+3, p[0].Y + 3);
                                            p[2] = new Point(p[1].X, p[1].Y + 40);
                                            p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                                            p[4] = new Point(p[3].X - 3, p[2].Y);
                                            p[5] = new Point(p[4].X, p[4].Y - 40);

                                            if (AppartientAPolygone(p, point))
                                            {
                                                SetDigits(Segment.Segment_BG, _positiondigit, !GetDigit(Segment.Segment_BG, _positiondigit));
                                            }
                                            else
                                            {
                                                p[0] = new Point(_bordure + 46 + _positiondigit * 75, _bordure + 49);
                                                p[1] = new Point(p[0].X + 3, p[0].Y + 3);
                                                p[2] = new Point(p[1].X, p[1].Y + 40);
                                                p[3] = new Point(p[2].X - 3, p[2].Y + 3);
                                                p[4] = new Point(p[3].X - 3, p[2].Y);
                                                p[5] = new Point(p[4].X, p[4].Y - 40);

                                                if (AppartientAPolygone(p, point))
                                                {
                                                    SetDigits(Segment.Segment_BD, _positiondigit, !GetDigit(Segment.Segment_BD, _positiondigit));
                                                }
                                                else
                                                {
                                                    p[0] = new Point(_bordure + 3 + _positiondigit * 75, _bordure + 92);
                                                    p[1] = new Point(p[0].X + 40, p[0].Y);
                                                    p[2] = new Point(p[1].X + 3, p[1].Y + 3);
                                                    p[3] = new Point(p[1].X, p[2].Y + 3);
                                                    p[4] = new Point(p[3].X - 40, p[3].Y);
                                                    p[5] = new Point(p[4].X - 3, p[4].Y - 3);

                                                    if (AppartientAPolygone(p, point))
                                                    {
                                                        SetDigits(Segment.Segment_B, _positiondigit, !GetDigit(Segment.Segment_B, _positiondigit));
                                                    }
                                                    else
                                                    {
                                                        p[0] = new Point(_bordure + 3 + _positiondigit * 75, _bordure + 6);
                                                        p[1] = new Point(p[0].X + 4, p[0].Y);
                                                        p[2] = new Point(p[1].X + 13, p[1].Y + 36);
                                                        p[3] = new Point(p[2].X, p[2].Y + 4);
                                                        p[4] = new Point(p[3].X - 4, p[3].Y);
                                                        p[5] = new Point(p[4].X - 13, p[4].Y - 36);

                                                        if (AppartientAPolygone(p, point))
                                                        {
                                                            SetDigits(Segment.Segment_DHG, _positiondigit, !GetDigit(Segment.Segment_DHG, _positiondigit));
                                                        }
                                                        else
                                                        {
                                                            p[0] = new Point(_bordure + 26 + _positiondigit * 75, _bordure + 52);
                                                            p[1] = new Point(p[0].X + 4, p[0].Y);
                                                            p[2] = new Point(p[1].X + 13, p[1].Y + 36);
                                                            p[3] = new Point(p[2].X, p[2].Y + 4);
                                                            p[4] = new Point(p[3].X - 4, p[3].Y);
                                                            p[5] = new Point(p[4].X - 13, p[4].Y - 36);

                                                            if (AppartientAPolygone(p, point))
                                                            {
                                                                SetDigits(Segment.Segment_DBD, _positiondigit, !GetDigit(Segment.Segment_DBD, _positiondigit));
                                                            }
                                                            else
                                                            {
                                                                p[0] = new Point(_bordure + 3 + _positiondigit * 75 + 40, _bordure + 6);
                                                                p[1] = new Point(p[0].X - 4, p[0].Y );
                                                                p[2] = new Point(p[1].X - 13, p[1].Y + 36);
                                                                p[3] = new Point(p[2].X, p[2].Y + 4);
                                                                p[4] = new Point(p[3].X + 4, p[3].Y);
                                                                p[5] = new Point(p[4].X + 13, p[4].Y - 36);

                                                                if (AppartientAPolygone(p, point))
                                                                {
                                                                    SetDigits(Segment.Segment_DHD, _positiondigit, !GetDigit(Segment.Segment_DHD, _positiondigit));
                                                                }
                                                                else
                                                                {
                                                                    p[0] = new Point(_bordure + 3 + _positiondigit * 75 + 17, _bordure + 52);
                                                                    p[1] = new Point(p[0].X - 4, p[0].Y );
                                                                    p[2] = new Point(p[1].X - 13, p[1].Y + 36);
                                                                    p[3] = new Point(p[2].X, p[2].Y + 4);
                                                                    p[4] = new Point(p[3].X + 4, p[3].Y);
                                                                    p[5] = new Point(p[4].X + 13, p[4].Y - 36);

                                                                    if (AppartientAPolygone(p, point))
                                                                    {
                                                                        SetDigits(Segment.Segment_DBG, _positiondigit, !GetDigit(Segment.Segment_DBG, _positiondigit));
                                                                    }
                                                                    else
                                                                    {
                                                                        // The point is drawn as a circle but is tested as
                                                                        // its 9 px bounding square, a four-vertex polygon,
                                                                        // so clicks in the square's corners also toggle it.
                                                                        p = new Point[4];

                                                                        p[0] = new Point(_bordure + 52 + _positiondigit * 75, _bordure + 90);
                                                                        p[1] = new Point(p[0].X + 9, p[0].Y);
                                                                        p[2] = new Point(p[0].X + 9, p[0].Y + 9);
                                                                        p[3] = new Point(p[0].X, p[0].Y + 9);

                                                                        if (AppartientAPolygone(p, point))
                                                                        {
                                                                            SetDigits(Segment.Segment_P, _positiondigit, !GetDigit(Segment.Segment_P, _positiondigit));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }                   
            } // Fin if
            
            // Repaints so that a toggled segment shows; DoEvents then lets pending window messages
            // be handled before the handler returns.
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Even-odd test: counts the polygon edges crossed by a vertical ray from p toward larger
        /// Y, and an odd count means inside. Polygons with fewer than three vertices return false.
        /// </summary>
        private Boolean AppartientAPolygone(Point[] poly, Point p)
        {
            Point p1, p2;
            bool inside = false;

            if (poly.Length < 3)
            {
                return inside;
            }

            // Starting from the last vertex makes the first edge the closing one, from the last
            // vertex back to the first.
            Point oldPoint = new Point(
                poly[poly.Length - 1].X, poly[poly.Length - 1].Y);

            for (int i = 0; i < poly.Length; i++)
            {
                Point newPoint = new Point(poly[i].X, poly[i].Y);

                // p1 is the end with the smaller X, so p2.X - p1.X is never negative in the
                // comparison below.
                if (newPoint.X > oldPoint.X)
                {
                    p1 = oldPoint;
                    p2 = newPoint;
                }
                else
                {
                    p1 = newPoint;
                    p2 = oldPoint;
                }

                // The first test holds only when p.X lies in the edge's X range, open at the lower
                // end and closed at the upper end, so vertical edges never count. The second
                // compares cross-multiplied slopes without dividing, in long, and is true when the
                // edge lies below p at p.X. Example: the top bar of digit 0 with _bordure 10 and p
                // = (30, 13): only the edges at y 10 and y 16 span x 30, the lower one flips
                // inside once, and the result is true.
                if ((newPoint.X < p.X) == (p.X <= oldPoint.X)
                    && ((long)p.Y - (long)p1.Y) * (long)(p2.X - p1.X)
                    < ((long)p2.Y - (long)p1.Y) * (long)(p.X - p1.X))
                {
                    inside = !inside;
                }

                oldPoint = newPoint;
            }

            return inside;
        }
        
    }
}
