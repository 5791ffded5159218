/*
 * Draws a row of character cells and keeps, for each cell, a dictionary of which segments are lit;
 * each cell is made of fourteen polygons and a dot. State changes come through four paths:
 * SetValeur maps text to segment sets, SetDigits sets one segment or an OR of several,
 * SetDigitsValue unpacks two cells from an int that GetDigitsValues packs, and a click toggles a
 * segment when SetOnClick is on. Each repaint goes through OnPaint, which starts a
 * BackgroundWorker that fills the lit segments and then outlines every shape. Writers and the
 * worker share one lock over the state array, and a paint requested during a running pass is
 * replayed afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Cells sit 75 pixels apart: every coordinate of cell n is offset by n * 75 on x, and by
    /// _bordure on both axes. One cell's shapes reach from _bordure - 3 to _bordure + 61
    /// horizontally and from _bordure to _bordure + 99 vertically. With border 5 and four cells,
    /// the rightmost pixel is 5 + 225 + 61 = 291 and the lowest is 104, inside the 304 x 119 size
    /// set in InitializeComponent. DessinerDigit, DessinerFond and the click handler each write out
    /// the same vertex formulas, so a shape change must be made in all three.
    /// </summary>
    class Afficheur_digital : UserControl
    {
        /// <summary>
        /// Each drawable segment owns one bit, from 1 (bit 0) to 16384 (bit 14), so segments
        /// combine with | into one value. Segment_All is 32767, the sum of all fifteen bits, and
        /// Aucun is 0. SetDigits decomposes these numeric values. The bit positions used by
        /// GetDigitsValues and SetDigitsValue are a separate mapping and do not follow these
        /// values.
        /// </summary>
        public enum Segment
        {
            Aucun = 0,
            Segment_H = 1,
            Segment_HD = 2,
            Segment_HG = 4,
            Segment_MD = 8,
            Segment_MG = 16,
            Segment_MH = 32,
            Segment_MB = 64,
            Segment_B = 128,
            Segment_BD = 256,
            Segment_BG = 512,
            Segment_DHG = 1024,
            Segment_DHD = 2048,
            Segment_DBG = 4096,
            Segment_DBD = 8192,
            Segment_P = 16384,
            Segment_All = 32767
        }

        #region attribut privées
        /// <summary>
        /// Runs each paint pass. InitializeComponent creates it and wires it to BGW_dessin_DoWork
        /// and BGW_dessin_RunWorkerCompleted, and only OnPaint starts it.
        /// </summary>
        private BackgroundWorker BGW_dessin;
        /// <summary>
        /// Pixel margin added to every x and y coordinate used for drawing and hit-testing. The
        /// parameterless constructor sets it to 5, the others to 10, and nothing shown changes it
        /// afterwards.
        /// </summary>
        private int _bordure;
        /// <summary>
        /// One dictionary per position, index 0 being the leftmost cell. The array length is set
        /// by the constructor and grown by Taille.
        /// </summary>
        private Dictionary<Segment, bool>[] _etat;
        /// <summary>
        /// Fill colour; DessinerDigit builds a new SolidBrush from it on every call.
        /// </summary>
        private Color _couleurDigit;
        /// <summary>
        /// Outline colour; DessinerFond builds one Pen from it per pass.
        /// </summary>
        private Color _couleurBordure;
        /// <summary>
        /// Number of cells that SetValeur fills and DessinerFond outlines. After Taille is lowered
        /// it can be smaller than _etat.Length, while the worker still fills lit segments of every
        /// array entry.
        /// </summary>
        private int _taille;
        /// <summary>
        /// When true, a mouse click toggles the segment under the pointer; every constructor sets
        /// it to false.
        /// </summary>
        private bool _setOnClick;
        /// <summary>
        /// Taken around each single key write in SetDigits and around the worker's whole fill pass,
        /// so a write cannot change a dictionary while the worker enumerates it. Such a change
        /// would make the enumerator throw. The lock covers one key at a time, not a whole
        /// SetValeur or SetDigitsValue call, and GetDigit reads without it.
        /// </summary>
        private readonly object _verrou = new object();
        /// <summary>
        /// Set by OnPaint when a paint request arrives while the worker is busy, and cleared in
        /// BGW_dessin_RunWorkerCompleted. Because it is a flag, any number of such requests yields
        /// one extra pass.
        /// </summary>
        private bool _redessiner;
        /// <summary>
        /// Only read in Dispose, which disposes it when it is not null.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region accesseurs

        public Color CouleurDigit
        {
            get { return _couleurDigit; }
            // Refresh repaints at once, and the next DessinerDigit call builds its brush from the
            // new colour.
            set { _couleurDigit = value; Refresh(); }
        }
        public Color CouleurBordure
        {
            get { return _couleurBordure; }
            // DessinerFond reads this colour each time it creates its pen, so the Refresh redraws
            // every outline in the new colour.
            set { _couleurBordure = value; Refresh(); }
        }
        /// <summary>
        /// Changes the stored count and repaints; _etat is grown when the count exceeds its
        /// length. DessinerFond and SetValeur loop up to this value and index _etat with it.
        /// </summary>
        public int Taille
        {
            get { return _taille; }
            set
            {
                // Only growth touches the array. Lowering the count leaves existing dictionaries
                // and their state in place, so raising it back to the old length brings back the
                // earlier segment states. Example: going from 4 to 6 gives cells 4 and 5 new
                // dictionaries, cleared through SetDigits(Segment_All). That inserts all seventeen
                // enum values as keys, Aucun and Segment_All included, whereas constructor-made
                // cells start with fifteen keys.
                if (value > _etat.Length)
                {
                    int ancienne = _etat.Length;
                    Array.Resize(ref _etat, value);
                    for (int cpt = ancienne; cpt < value; cpt++)
                    {
                        _etat[cpt] = new Dictionary<Segment, bool>();
                        // SetDigits runs before _taille is updated; it only needs _etat[cpt],
                        // which exists after the resize.
                        SetDigits(Segment.Segment_All, cpt, false);
                    }
                }
                // Refresh paints synchronously through OnPaint, so the new cell count is shown
                // right away.
                _taille = value; Refresh();
            }
        }

        /// <summary>
        /// Plain flag; Afficheur_digital_MouseClick checks it before any hit-testing.
        /// </summary>
        public bool SetOnClick
        {
            get { return _setOnClick; }
            set { _setOnClick = value; }
        }
        #endregion

        #region Methodes privées
        /// <summary>
        /// Creates the worker, hooks its two events and the MouseClick handler, and sets the
        /// default size of 304 x 119 pixels. Every constructor calls it first, before the colour,
        /// size and state fields are assigned.
        /// </summary>
        private void InitializeComponent()
        {
            BGW_dessin = new BackgroundWorker();
            SuspendLayout();
            // 
            // BGW_dessin
            // 
            BGW_dessin.DoWork += BGW_dessin_DoWork;
            BGW_dessin.RunWorkerCompleted += BGW_dessin_RunWorkerCompleted;
            // 
            // Afficheur_digital
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "Afficheur_digital";
            Size = new Size(304, 119);
            MouseClick += Afficheur_digital_MouseClick;
            ResumeLayout(false);

        }
        /// <summary>
        /// Fills the one shape named by D in cell Position with the digit colour, drawing on a
        /// Graphics from CreateGraphics rather than one from a paint event. Only single-segment
        /// values draw anything: Aucun, Segment_All and any OR of several bits fall to cases that
        /// break without drawing. That is why the worker calls it once per lit key. Each call
        /// creates and disposes its own Graphics and brush.
        /// </summary>
        private void DessinerDigit(Segment D, int Position)
        {
            Graphics GPH = CreateGraphics();
            // Six vertices, enough for every bar and diagonal; each case overwrites all six before
            // filling.
            Point[] Coor_polute = new Point[6];
            Brush CouleurDigit = new SolidBrush(_couleurDigit);

            switch (D)
            {
                case Segment.Aucun:
                    break;
                // Top bar, a six-sided shape with pointed ends. For _bordure 5 and Position 0 the
                // vertices are (8,5), (48,5), (51,8), (48,11), (8,11), (5,8): 46 pixels from tip
                // to tip and 6 high.
                case Segment.Segment_H:
                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 40, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                    Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 40, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Right vertical of the upper half, centred on x = _bordure + 46 and running from
                // y = _bordure + 3 to _bordure + 49. For border 5 in cell 0: (51,8), (54,11),
                // (54,51), (51,54), (48,51), (48,11). Its top tip is the right tip of Segment_H at
                // (51,8).
                case Segment.Segment_HD:
                    Coor_polute[0] = new Point(_bordure + 46 + Position * 75, _bordure + 3);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Same shape centred on x = _bordure + Position * 75, so its left edge sits 3
                // pixels left of the cell origin; with border 5 in cell 0 it spans x 2 to 8.
                case Segment.Segment_HG:
                    Coor_polute[0] = new Point(_bordure + Position * 75, _bordure + 3);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Right half of the middle bar, from its left tip at _bordure + 23 to its right
                // tip at _bordure + 46, and y from _bordure + 46 to _bordure + 52. The left tip
                // (_bordure + 23, _bordure + 49) is the same point as the right tip of Segment_MG
                // and the bottom tip of Segment_MH.
                case Segment.Segment_MD:
                    Coor_polute[0] = new Point(_bordure + 26 + Position * 75, _bordure + 46);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 17, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                    Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 17, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Left half of the middle bar; for border 5 in cell 0: (8,51), (25,51), (28,54),
                // (25,57), (8,57), (5,54).
                case Segment.Segment_MG:
                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure + 46);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 17, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                    Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 17, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Central vertical of the upper half: x from _bordure + 20 to _bordure + 26, y
                // from _bordure + 6 to _bordure + 49. It has 37 pixels between the shoulders
                // instead of 40, so its top tip starts right under the top bar.
                case Segment.Segment_MH:
                    Coor_polute[0] = new Point(_bordure + 23 + Position * 75, _bordure + 6);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 37);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 37);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Segment_MH shifted 43 pixels down, ending at _bordure + 92, where the top edge
                // of Segment_B lies.
                case Segment.Segment_MB:
                    Coor_polute[0] = new Point(_bordure + 23 + Position * 75, _bordure + 49);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 37);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 37);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Segment_H moved 92 pixels down; with border 5 it occupies y 97 to 103.
                case Segment.Segment_B:
                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure + 92);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 40, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                    Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 40, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Segment_HD shifted 46 pixels down, spanning y _bordure + 49 to _bordure + 95.
                // Its bottom tip meets the right tip of Segment_B at (_bordure + 46, _bordure +
                // 95).
                case Segment.Segment_BD:
                    Coor_polute[0] = new Point(_bordure + 46 + Position * 75, _bordure + 49);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Lower left vertical, on the cell origin column; its top tip (_bordure, _bordure
                // + 49) is the bottom tip of Segment_HG.
                case Segment.Segment_BG:
                    Coor_polute[0] = new Point(_bordure + Position * 75, _bordure + 49);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Upper left diagonal, a band 4 pixels wide that runs 13 pixels across and 36 down
                // from just under the top bar. For border 5 in cell 0 the vertices are (8,11),
                // (12,11), (25,47), (25,51), (21,51), (8,15).
                case Segment.Segment_DHG:
                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure + 6);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 4, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X + 13, Coor_polute[1].Y + 36);
                    Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 4, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X - 13, Coor_polute[4].Y - 36);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Mirror of Segment_DHG about x = _bordure + 23: it starts at _bordure + 43 and
                // steps left, ending at x = _bordure + 26 beside the central vertical.
                case Segment.Segment_DHD:
                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75 + 40, _bordure + 6);
                    Coor_polute[1] = new Point(Coor_polute[0].X - 4, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X - 13, Coor_polute[1].Y + 36);
                    Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                    Coor_polute[4] = new Point(Coor_polute[3].X + 4, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X + 13, Coor_polute[4].Y - 36);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Lower left diagonal, starting at (_bordure + 20, _bordure + 52) under the middle
                // bar and stepping left and down to x = _bordure + 3 between y = _bordure + 88 and
                // _bordure + 92.
                case Segment.Segment_DBG:
                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75 + 17, _bordure + 52);
                    Coor_polute[1] = new Point(Coor_polute[0].X - 4, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X - 13, Coor_polute[1].Y + 36);
                    Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                    Coor_polute[4] = new Point(Coor_polute[3].X + 4, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X + 13, Coor_polute[4].Y - 36);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // Mirror of Segment_DBG about x = _bordure + 23, from (_bordure + 26, _bordure +
                // 52) down to x = _bordure + 43.
                case Segment.Segment_DBD:
                    Coor_polute[0] = new Point(_bordure + 26 + Position * 75, _bordure + 52);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 4, Coor_polute[0].Y);
                    Coor_polute[2] = new Point(Coor_polute[1].X + 13, Coor_polute[1].Y + 36);
                    Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 4, Coor_polute[3].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X - 13, Coor_polute[4].Y - 36);
                    GPH.FillPolygon(CouleurDigit, Coor_polute);
                    break;
                // A 9 x 9 circle at x = _bordure + 52, 6 pixels right of the bottom bar's tip, and
                // y = _bordure + 90, so it reaches 1 pixel below that bar.
                case Segment.Segment_P:
                    GPH.FillEllipse(CouleurDigit, _bordure + 52 + Position * 75, _bordure + 90, 9, 9);
                    break;
                // Segment_All and every combination of several bits reach here and draw nothing.
                default:
                    break;
            }
            // Both objects are released per call, so a cell with eight lit segments creates and
            // frees eight Graphics objects and eight brushes in one pass.
            GPH.Dispose();
            CouleurDigit.Dispose();

        }
        /// <summary>
        /// Outlines every shape of cells 0 to Taille - 1 in the border colour, lit or not, with the
        /// same vertices as DessinerDigit. The worker calls it after the fills, so the outlines are
        /// drawn over the filled edges. One Graphics and one pen serve the whole loop.
        /// </summary>
        private void DessinerFond()
        {
            Graphics GPH = CreateGraphics();
            Point[] Coor_polute = new Point[6];
            Pen CouleurBordure = new Pen(_couleurBordure);
            // The bound is Taille, not _etat.Length, so entries kept after the count was lowered
            // get no outline.
            for (int cpt = 0; cpt < Taille; cpt++)
            {
                Coor_polute[0] = new Point(_bordure + 3 + cpt * 75, _bordure);
                Coor_polute[1] = new Point(Coor_polute[0].X + 40, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 40, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                // Each block below rebuilds the vertices of one DessinerDigit case; this one is
                // Segment_HG, after Segment_H above.
                Coor_polute[0] = new Point(_bordure + cpt * 75, _bordure + 3);
                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                // _bordure + 6 + (40 + cpt * 75) equals _bordure + 46 + cpt * 75, the same origin
                // as the Segment_HD fill.
                Coor_polute[0] = new Point(_bordure + 6 + (40 + cpt * 75), _bordure + 3);
                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 23 + cpt * 75, _bordure + 6);
                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 37);
                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 37);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 23 + cpt * 75, _bordure + 49);
                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 37);
                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 37);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 3 + cpt * 75, _bordure + 46);
                Coor_polute[1] = new Point(Coor_polute[0].X + 17, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 17, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                // _bordure + 6 + (cpt * 75 + 20) equals the _bordure + 26 origin of the Segment_MD
                // fill.
                Coor_polute[0] = new Point(_bordure + 6 + (cpt * 75 + 20), _bordure + 46);
                Coor_polute[1] = new Point(Coor_polute[0].X + 17, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 17, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + cpt * 75, _bordure + 49);
                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 6 + (40 + cpt * 75), _bordure + 49);
                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 3 + cpt * 75, _bordure + 92);
                Coor_polute[1] = new Point(Coor_polute[0].X + 40, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 40, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                // The four diagonals follow in the order DHG, DBD, DHD, DBG, each matching its
                // fill case vertex for vertex.
                Coor_polute[0] = new Point(_bordure + 3 + cpt * 75, _bordure + 6);
                Coor_polute[1] = new Point(Coor_polute[0].X + 4, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 13, Coor_polute[1].Y + 36);
                Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                Coor_polute[4] = new Point(Coor_polute[3].X - 4, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 13, Coor_polute[4].Y - 36);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 26 + cpt * 75, _bordure + 52);
                Coor_polute[1] = new Point(Coor_polute[0].X + 4, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 13, Coor_polute[1].Y + 36);
                Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                Coor_polute[4] = new Point(Coor_polute[3].X - 4, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 13, Coor_polute[4].Y - 36);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 3 + cpt * 75 + 40, _bordure + 6);
                Coor_polute[1] = new Point(Coor_polute[0].X - 4, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X - 13, Coor_polute[1].Y + 36);
                Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                Coor_polute[4] = new Point(Coor_polute[3].X + 4, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X + 13, Coor_polute[4].Y - 36);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);

                Coor_polute[0] = new Point(_bordure + 3 + cpt * 75 + 17, _bordure + 52);
                Coor_polute[1] = new Point(Coor_polute[0].X - 4, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X - 13, Coor_polute[1].Y + 36);
                Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                Coor_polute[4] = new Point(Coor_polute[3].X + 4, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X + 13, Coor_polute[4].Y - 36);
                GPH.DrawPolygon(CouleurBordure, Coor_polute);


                // Outline of the point, inside the same 9 x 9 box as its fill.
                GPH.DrawEllipse(CouleurBordure, _bordure + (cpt * 75 + 52), _bordure + 90, 9, 9);
            }
            GPH.Dispose();
            CouleurBordure.Dispose();
        }
        #endregion

        #region constructeurs
        /// <summary>
        /// Defaults: four cells, red segments, dark grey outlines, click editing off, and border 5,
        /// the only constructor that uses 5.
        /// </summary>
        public Afficheur_digital()
        {
            InitializeComponent();
            _bordure = 5;
            _couleurDigit = Color.Red;
            _couleurBordure = Color.DarkGray;
            _taille = 4;
            _setOnClick = false;
            // One dictionary per cell, each seeded with the fifteen drawable segments set to
            // false, so GetDigit, GetDigitsValues and ToString find every key they ask for. Aucun
            // and Segment_All are absent until SetDigits(Segment_All) first runs on that cell.
            _etat = new Dictionary<Segment, bool>[_taille];
            for (int cpt = 0; cpt < (_taille); cpt++)
            {
                _etat[cpt] = new Dictionary<Segment, bool>();
                _etat[cpt][Segment.Segment_B] = false;
                _etat[cpt][Segment.Segment_BD] = false;
                _etat[cpt][Segment.Segment_BG] = false;
                _etat[cpt][Segment.Segment_DBD] = false;
                _etat[cpt][Segment.Segment_DBG] = false;
                _etat[cpt][Segment.Segment_DHD] = false;
                _etat[cpt][Segment.Segment_DHG] = false;
                _etat[cpt][Segment.Segment_H] = false;
                _etat[cpt][Segment.Segment_HD] = false;
                _etat[cpt][Segment.Segment_HG] = false;
                _etat[cpt][Segment.Segment_MB] = false;
                _etat[cpt][Segment.Segment_MD] = false;
                _etat[cpt][Segment.Segment_MG] = false;
                _etat[cpt][Segment.Segment_MH] = false;
                _etat[cpt][Segment.Segment_P] = false;
            }
        }
        /// <summary>
        /// Same as the parameterless constructor except for the cell count and a border of 10.
        /// Taille 0 gives an empty array and nothing drawn; a negative count makes the array
        /// creation throw OverflowException.
        /// </summary>
        public Afficheur_digital(int Taille)
        {
            InitializeComponent();
            _bordure = 10;
            _couleurDigit = Color.Red;
            _couleurBordure = Color.DarkGray;
            _taille = Taille;
            _setOnClick = false;
            _etat = new Dictionary<Segment, bool>[_taille];
            for (int cpt = 0; cpt < (_taille); cpt++)
            {
                _etat[cpt] = new Dictionary<Segment, bool>();
                _etat[cpt][Segment.Segment_B] = false;
                _etat[cpt][Segment.Segment_BD] = false;
                _etat[cpt][Segment.Segment_BG] = false;
                _etat[cpt][Segment.Segment_DBD] = false;
                _etat[cpt][Segment.Segment_DBG] = false;
                _etat[cpt][Segment.Segment_DHD] = false;
                _etat[cpt][Segment.Segment_DHG] = false;
                _etat[cpt][Segment.Segment_H] = false;
                _etat[cpt][Segment.Segment_HD] = false;
                _etat[cpt][Segment.Segment_HG] = false;
                _etat[cpt][Segment.Segment_MB] = false;
                _etat[cpt][Segment.Segment_MD] = false;
                _etat[cpt][Segment.Segment_MG] = false;
                _etat[cpt][Segment.Segment_MH] = false;
                _etat[cpt][Segment.Segment_P] = false;
            }
        }
        /// <summary>
        /// Adds the digit colour; the border of 10 and the dark grey outlines are as in the
        /// one-argument constructor.
        /// </summary>
        public Afficheur_digital(int Taille, Color CouleurDigit)
        {
            InitializeComponent();
            _bordure = 10;
            _couleurDigit = CouleurDigit;
            _couleurBordure = Color.DarkGray;
            _taille = Taille;
            _setOnClick = false;
            _etat = new Dictionary<Segment, bool>[_taille];
            for (int cpt = 0; cpt < (_taille); cpt++)
            {
                _etat[cpt] = new Dictionary<Segment, bool>();
                _etat[cpt][Segment.Segment_B] = false;
                _etat[cpt][Segment.Segment_BD] = false;
                _etat[cpt][Segment.Segment_BG] = false;
                _etat[cpt][Segment.Segment_DBD] = false;
                _etat[cpt][Segment.Segment_DBG] = false;
                _etat[cpt][Segment.Segment_DHD] = false;
                _etat[cpt][Segment.Segment_DHG] = false;
                _etat[cpt][Segment.Segment_H] = false;
                _etat[cpt][Segment.Segment_HD] = false;
                _etat[cpt][Segment.Segment_HG] = false;
                _etat[cpt][Segment.Segment_MB] = false;
                _etat[cpt][Segment.Segment_MD] = false;
                _etat[cpt][Segment.Segment_MG] = false;
                _etat[cpt][Segment.Segment_MH] = false;
                _etat[cpt][Segment.Segment_P] = false;
            }
        }
        /// <summary>
        /// Sets every appearance value; the border is still fixed at 10, and the state is seeded by
        /// the same fifteen-key loop as in the other constructors.
        /// </summary>
        public Afficheur_digital(int Taille, Color CouleurDigit, Color CouleurBordure)
        {
            InitializeComponent();
            _bordure = 10;
            _couleurDigit = CouleurDigit;
            _couleurBordure = CouleurBordure;
            _taille = Taille;
            _setOnClick = false;
            _etat = new Dictionary<Segment, bool>[_taille];
            for (int cpt = 0; cpt < (_taille); cpt++)
            {
                _etat[cpt] = new Dictionary<Segment, bool>();
                _etat[cpt][Segment.Segment_B] = false;
                _etat[cpt][Segment.Segment_BD] = false;
                _etat[cpt][Segment.Segment_BG] = false;
                _etat[cpt][Segment.Segment_DBD] = false;
                _etat[cpt][Segment.Segment_DBG] = false;
                _etat[cpt][Segment.Segment_DHD] = false;
                _etat[cpt][Segment.Segment_DHG] = false;
                _etat[cpt][Segment.Segment_H] = false;
                _etat[cpt][Segment.Segment_HD] = false;
                _etat[cpt][Segment.Segment_HG] = false;
                _etat[cpt][Segment.Segment_MB] = false;
                _etat[cpt][Segment.Segment_MD] = false;
                _etat[cpt][Segment.Segment_MG] = false;
                _etat[cpt][Segment.Segment_MH] = false;
                _etat[cpt][Segment.Segment_P] = false;
            }
        }
        #endregion

        /// <summary>
        /// Writes Valeur into cell Position for D, which may be one segment or an OR of several,
        /// without repainting. Values above 16384 take the first branch; others are broken into
        /// single bits, highest first. Aucun (0) writes nothing. A Position outside _etat throws
        /// IndexOutOfRangeException at the first write.
        /// </summary>
        public void SetDigits(Segment D, int Position, bool Valeur)
        {
            //On vérifie qu'il ne s'agit pas de plusieurs segment :
            int D1 = (int)D;
            Segment segmentCourant;
            Segment D2 = Segment.Aucun;
            // Any value above 16384 takes this branch, whichever bits it holds, and Valeur is
            // written to every enum value.
            if ((int)D > 16384)
            {
                // Enum.GetValues lists Aucun, the fifteen single bits and Segment_All, so the cell
                // ends up with seventeen keys all equal to Valeur; DessinerDigit draws nothing for
                // the Aucun and Segment_All keys.
                foreach (var enu in Enum.GetValues(typeof(Segment)))
                {
                    segmentCourant = (Segment)enu;
                    lock (_verrou) _etat[Position][segmentCourant] = Valeur; //important les segments ne sont pas dans l'ordre croissant d'où la necessite  de cet for.
                }
            }
            else {
                // The inner loop walks the values in ascending order, keeping in D2 the last one
                // not above D1; the first value above D1 triggers a write to D2, which is the
                // highest bit left. Example for 11 (H | HD | MD): 16 is the first value above 11,
                // so MD (8) is written and 3 remains. Then 4 stops the walk and HD (2) is written,
                // leaving 1. Then 2 stops it and H (1) is written, leaving 0.
                while (D1 != 0)
                {
                    foreach (var enu in Enum.GetValues(typeof(Segment)))
                    {
                        segmentCourant = (Segment)enu;

                        // Segment_All, the largest value, exceeds any D1 from 1 to 16384, so each
                        // walk stops; D2 restarts at Aucun on the first step because 0 is never
                        // above a positive D1.
                        if (D1 < (int)segmentCourant)
                        {
                            lock (_verrou) _etat[Position][D2] = Valeur;
                            // Removing the written bit lowers D1, so the while loop runs once per
                            // set bit.
                            D1 = D1 - (int)D2;
                            break;
                        }
                        D2 = segmentCourant;
                    }
                }
            }
        }
        /// <summary>
        /// Shows a string: each character becomes a segment pattern in the next cell, and a '.' or
        /// ',' lights the point of the cell before it instead of taking a cell. Unlisted characters
        /// leave their cell blank. All cells are cleared first, and the control is repainted at the
        /// end. A null string throws at the Length check.
        /// </summary>
        public void SetValeur(string Valeur)
        {
            // Number of point characters already folded into a preceding cell; subtracting it from
            // the character index gives the target cell.
            int Decalage = 0;
            // The cut counts characters, points included: with Taille 4, "12.34" becomes "12.3",
            // shown over three cells with the fourth left blank.
            if (Valeur.Length > Taille)
            {
                Valeur = Valeur.Substring(0, Taille);
            }

            // Clearing goes through SetDigits(Segment_All), so after the first SetValeur every
            // cell holds all seventeen keys.
            for (int cpt_1 = 0; cpt_1 < Taille; cpt_1++)
            {
                SetDigits(Segment.Segment_All, cpt_1, false);
            }
            for (int cpt_1 = 0; cpt_1 < Valeur.Length; cpt_1++)
            {
                switch (Valeur[cpt_1])
                {

                    // Most letters and digits use the outer verticals, the top and bottom bars and
                    // the middle halves. The central verticals and diagonals appear in I, K, M, N,
                    // Q, R, T, V, W, X, Y and Z.
                    case 'A': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'B': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'C': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'D': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'E': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'F': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MG | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'G': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'H': SetDigits(Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'I': SetDigits(Segment.Segment_MH | Segment.Segment_MB, cpt_1 - Decalage, true);
                        break;
                    case 'J': SetDigits(Segment.Segment_HD | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'K': SetDigits(Segment.Segment_HG | Segment.Segment_MG | Segment.Segment_BG | Segment.Segment_DHD | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'L': SetDigits(Segment.Segment_HG | Segment.Segment_BG | Segment.Segment_B, cpt_1 - Decalage, true);
                        break;
                    case 'M': SetDigits(Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_DHG | Segment.Segment_DHD, cpt_1 - Decalage, true);
                        break;
                    case 'N': SetDigits(Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_DHG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'O': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'P': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'Q': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'R': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'S': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case 'T': SetDigits(Segment.Segment_H | Segment.Segment_MH | Segment.Segment_MB, cpt_1 - Decalage, true);
                        break;
                    case 'U': SetDigits(Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'V': SetDigits(Segment.Segment_HD | Segment.Segment_BD | Segment.Segment_DHG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'W': SetDigits(Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_BD | Segment.Segment_BG | Segment.Segment_DBG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'X': SetDigits(Segment.Segment_DHG | Segment.Segment_DHD | Segment.Segment_DBG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'Y': SetDigits(Segment.Segment_MB | Segment.Segment_DHG | Segment.Segment_DHD, cpt_1 - Decalage, true);
                        break;
                    case 'Z': SetDigits(Segment.Segment_H | Segment.Segment_B | Segment.Segment_DHD | Segment.Segment_DBG, cpt_1 - Decalage, true);
                        break;
                    // '0' lights the same six segments as 'O' and 'D'.
                    case '0': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case '1': SetDigits(Segment.Segment_HD | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case '2': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case '3': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_MD | Segment.Segment_BD | Segment.Segment_B, cpt_1 - Decalage, true);
                        break;
                    case '4': SetDigits(Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case '5': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case '6': SetDigits(Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case '7': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case '8': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case '9': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    // When a character precedes the point, Decalage grows first and the point
                    // lands on that character's cell. For "3.14", '3' goes to cell 0, the '.' at
                    // index 1 raises Decalage to 1 and lights cell 0's point, then '1' and '4'
                    // land on cells 1 and 2. A point at index 0 has no cell before it, so it
                    // lights cell 0's point, and the next character then shares that cell.
                    case '.': if (cpt_1 - Decalage > 0) Decalage++; SetDigits(Segment.Segment_P, cpt_1 - Decalage, true);
                        break;
                    // ',' is handled exactly like '.'.
                    case ',': if (cpt_1 - Decalage > 0) Decalage++; SetDigits(Segment.Segment_P, cpt_1 - Decalage, true);
                        break;
                    case '_': SetDigits(Segment.Segment_B, cpt_1 - Decalage, true);
                        break;
                    case '/': SetDigits(Segment.Segment_DHD | Segment.Segment_DBG, cpt_1 - Decalage, true);
                        break;
                    case '\\': SetDigits(Segment.Segment_DHG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case '|': SetDigits(Segment.Segment_MH | Segment.Segment_MB, cpt_1 - Decalage, true);
                        break;
                    case '+': SetDigits(Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_MH | Segment.Segment_MB, cpt_1 - Decalage, true);
                        break;
                    case '-': SetDigits(Segment.Segment_MD | Segment.Segment_MG, cpt_1 - Decalage, true);
                        break;
                    case '*': SetDigits(Segment.Segment_DHG | Segment.Segment_DHD | Segment.Segment_DBG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case '=': SetDigits(Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B, cpt_1 - Decalage, true);
                        break;
                    // '°' lights the top bar, both upper verticals and both middle halves, forming
                    // the upper square of the cell.
                    case '°': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG, cpt_1 - Decalage, true);
                        break;
                        /* Les lettres minuscules */
                        // Les valeurs de decalage changent il ne sert donc a rien d'en avoir mis
                        // dans les Majuscules
                    case 'a': SetDigits(Segment.Segment_MG | Segment.Segment_MB | Segment.Segment_B | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'b': SetDigits(Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'c': SetDigits(Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'd': SetDigits(Segment.Segment_HD | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'e': SetDigits(Segment.Segment_MG | Segment.Segment_MB | Segment.Segment_B | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'f': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MG | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'g': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case 'h': SetDigits(Segment.Segment_HG | Segment.Segment_BG | Segment.Segment_BD | Segment.Segment_MG | Segment.Segment_MD, cpt_1 - Decalage, true);
                        break;
                    case 'i': SetDigits(Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case 'j': SetDigits(Segment.Segment_HD | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'k': SetDigits(Segment.Segment_HG | Segment.Segment_MG | Segment.Segment_BG | Segment.Segment_DHD | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'l': SetDigits(Segment.Segment_HG | Segment.Segment_BG | Segment.Segment_B, cpt_1 - Decalage, true);
                        break;
                    case 'm': SetDigits(Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_MB | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'n': SetDigits(Segment.Segment_MD | Segment.Segment_MB | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case 'o': SetDigits(Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'p': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'q': SetDigits(Segment.Segment_H | Segment.Segment_HD | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case 'r': SetDigits(Segment.Segment_MG | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 's': SetDigits(Segment.Segment_H | Segment.Segment_HG | Segment.Segment_MD | Segment.Segment_MG | Segment.Segment_B | Segment.Segment_BD, cpt_1 - Decalage, true);
                        break;
                    case 't': SetDigits(Segment.Segment_H | Segment.Segment_MH | Segment.Segment_MB, cpt_1 - Decalage, true);
                        break;
                    case 'u': SetDigits(Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'v': SetDigits(Segment.Segment_BD | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'w': SetDigits(Segment.Segment_MB | Segment.Segment_B | Segment.Segment_BD | Segment.Segment_BG, cpt_1 - Decalage, true);
                        break;
                    case 'x': SetDigits(Segment.Segment_DHG | Segment.Segment_DHD | Segment.Segment_DBG | Segment.Segment_DBD, cpt_1 - Decalage, true);
                        break;
                    case 'y': SetDigits(Segment.Segment_MB | Segment.Segment_DHG | Segment.Segment_DHD, cpt_1 - Decalage, true);
                        break;
                    case 'z': SetDigits(Segment.Segment_H | Segment.Segment_B | Segment.Segment_DHD | Segment.Segment_DBG, cpt_1 - Decalage, true);
                        break;
                    // Characters with no case, a space among them, still use up their cell, which
                    // stays blank after the clearing above.
                    default:
                        break;
                }
            }

            // Refresh paints right away through OnPaint, which starts the worker; DoEvents then
            // lets the message queue run before the method returns.
            Refresh();
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Reads one segment of one cell. D must be a key present in that dictionary. A combined
        /// value throws KeyNotFoundException, and so do Aucun and Segment_All before the first
        /// clearing. A Position outside _etat throws IndexOutOfRangeException.
        /// </summary>
        public bool GetDigit(Segment D, int Position)
        {
            return _etat[Position][D];
        }
        /// <summary>
        /// Packs cells 2 * (partie - 1) and 2 * (partie - 1) + 1 into one int: the first cell in
        /// bits 0 to 14, the second in bits 16 to 30, with bits 15 and 31 always zero. ATT chooses
        /// between two segment orders that mirror each other within each group. Example: '1' (HD
        /// and BD) in cell 0 with cell 1 blank gives, without ATT, bits 13 and 12, so 8192 + 4096 =
        /// 12288. With ATT it gives bits 1 and 2, so 6.
        /// </summary>
        public int GetDigitsValues(int partie, bool ATT)
        {
            BitArray VALEUR = new BitArray(32); VALEUR.SetAll(false);
            int[] aux = new int[1];
            // partie 1 reads cells 0 and 1, partie 2 cells 2 and 3; partie 0 or a pair beyond
            // _etat makes GetDigit throw.
            int cpt_1 = (partie - 1) * 2;
            if (!ATT)
            {
                // Without ATT, bits 14 down to 0 hold H, HD, BD, B, BG, HG, MH, P, DHD, MD, DBD,
                // MB, DBG, MG, DHG.
                if (GetDigit(Segment.Segment_H, cpt_1)) VALEUR[14] = true;
                if (GetDigit(Segment.Segment_HD, cpt_1)) VALEUR[13] = true;
                if (GetDigit(Segment.Segment_BD, cpt_1)) VALEUR[12] = true;
                if (GetDigit(Segment.Segment_B, cpt_1)) VALEUR[11] = true;
                if (GetDigit(Segment.Segment_BG, cpt_1)) VALEUR[10] = true;
                if (GetDigit(Segment.Segment_HG, cpt_1)) VALEUR[9] = true;
                if (GetDigit(Segment.Segment_MH, cpt_1)) VALEUR[8] = true;
                if (GetDigit(Segment.Segment_P, cpt_1)) VALEUR[7] = true;
                if (GetDigit(Segment.Segment_DHD, cpt_1)) VALEUR[6] = true;
                if (GetDigit(Segment.Segment_MD, cpt_1)) VALEUR[5] = true;
                if (GetDigit(Segment.Segment_DBD, cpt_1)) VALEUR[4] = true;
                if (GetDigit(Segment.Segment_MB, cpt_1)) VALEUR[3] = true;
                if (GetDigit(Segment.Segment_DBG, cpt_1)) VALEUR[2] = true;
                if (GetDigit(Segment.Segment_MG, cpt_1)) VALEUR[1] = true;
                if (GetDigit(Segment.Segment_DHG, cpt_1)) VALEUR[0] = true;
                // Second cell: the same order shifted by 16, so H is bit 30 and DHG bit 16.
                if (GetDigit(Segment.Segment_H, 1 + cpt_1)) VALEUR[30] = true;
                if (GetDigit(Segment.Segment_HD, 1 + cpt_1)) VALEUR[29] = true;
                if (GetDigit(Segment.Segment_BD, 1 + cpt_1)) VALEUR[28] = true;
                if (GetDigit(Segment.Segment_B, 1 + cpt_1)) VALEUR[27] = true;
                if (GetDigit(Segment.Segment_BG, 1 + cpt_1)) VALEUR[26] = true;
                if (GetDigit(Segment.Segment_HG, 1 + cpt_1)) VALEUR[25] = true;
                if (GetDigit(Segment.Segment_MH, 1 + cpt_1)) VALEUR[24] = true;
                if (GetDigit(Segment.Segment_P, 1 + cpt_1)) VALEUR[23] = true;
                if (GetDigit(Segment.Segment_DHD, 1 + cpt_1)) VALEUR[22] = true;
                if (GetDigit(Segment.Segment_MD, 1 + cpt_1)) VALEUR[21] = true;
                if (GetDigit(Segment.Segment_DBD, 1 + cpt_1)) VALEUR[20] = true;
                if (GetDigit(Segment.Segment_MB, 1 + cpt_1)) VALEUR[19] = true;
                if (GetDigit(Segment.Segment_DBG, 1 + cpt_1)) VALEUR[18] = true;
                if (GetDigit(Segment.Segment_MG, 1 + cpt_1)) VALEUR[17] = true;
                if (GetDigit(Segment.Segment_DHG, 1 + cpt_1)) VALEUR[16] = true;
            }
            else
            {
                // With ATT the order is reversed within each group: H is bit 0 and DHG bit 14,
                // then H is bit 16 and DHG bit 30.
                if (GetDigit(Segment.Segment_H, cpt_1)) VALEUR[0] = true;
                if (GetDigit(Segment.Segment_HD, cpt_1)) VALEUR[1] = true;
                if (GetDigit(Segment.Segment_BD, cpt_1)) VALEUR[2] = true;
                if (GetDigit(Segment.Segment_B, cpt_1)) VALEUR[3] = true;
                if (GetDigit(Segment.Segment_BG, cpt_1)) VALEUR[4] = true;
                if (GetDigit(Segment.Segment_HG, cpt_1)) VALEUR[5] = true;
                if (GetDigit(Segment.Segment_MH, cpt_1)) VALEUR[6] = true;
                if (GetDigit(Segment.Segment_P, cpt_1)) VALEUR[7] = true;
                if (GetDigit(Segment.Segment_DHD, cpt_1)) VALEUR[8] = true;
                if (GetDigit(Segment.Segment_MD, cpt_1)) VALEUR[9] = true;
                if (GetDigit(Segment.Segment_DBD, cpt_1)) VALEUR[10] = true;
                if (GetDigit(Segment.Segment_MB, cpt_1)) VALEUR[11] = true;
                if (GetDigit(Segment.Segment_DBG, cpt_1)) VALEUR[12] = true;
                if (GetDigit(Segment.Segment_MG, cpt_1)) VALEUR[13] = true;
                if (GetDigit(Segment.Segment_DHG, cpt_1)) VALEUR[14] = true;
                if (GetDigit(Segment.Segment_H, 1 + cpt_1)) VALEUR[16] = true;
                if (GetDigit(Segment.Segment_HD, 1 + cpt_1)) VALEUR[17] = true;
                if (GetDigit(Segment.Segment_BD, 1 + cpt_1)) VALEUR[18] = true;
                if (GetDigit(Segment.Segment_B, 1 + cpt_1)) VALEUR[19] = true;
                if (GetDigit(Segment.Segment_BG, 1 + cpt_1)) VALEUR[20] = true;
                if (GetDigit(Segment.Segment_HG, 1 + cpt_1)) VALEUR[21] = true;
                if (GetDigit(Segment.Segment_MH, 1 + cpt_1)) VALEUR[22] = true;
                if (GetDigit(Segment.Segment_P, 1 + cpt_1)) VALEUR[23] = true;
                if (GetDigit(Segment.Segment_DHD, 1 + cpt_1)) VALEUR[24] = true;
                if (GetDigit(Segment.Segment_MD, 1 + cpt_1)) VALEUR[25] = true;
                if (GetDigit(Segment.Segment_DBD, 1 + cpt_1)) VALEUR[26] = true;
                if (GetDigit(Segment.Segment_MB, 1 + cpt_1)) VALEUR[27] = true;
                if (GetDigit(Segment.Segment_DBG, 1 + cpt_1)) VALEUR[28] = true;
                if (GetDigit(Segment.Segment_MG, 1 + cpt_1)) VALEUR[29] = true;
                if (GetDigit(Segment.Segment_DHG, 1 + cpt_1)) VALEUR[30] = true;
            }
            // BitArray.CopyTo into an int array puts element i into bit i of the int. With every
            // segment of both cells lit, the result is its largest value, 32767 + 32767 * 65536 =
            // 2147450879, still positive.
            VALEUR.CopyTo(aux, 0);
            return (aux[0]);
        }

        /// <summary>
        /// Inverse of GetDigitsValues for the same partie and ATT: it clears both cells of the pair
        /// and lights each segment whose bit is set. So SetDigitsValue(GetDigitsValues(p, a), p, a)
        /// restores the same fifteen segment states in both cells. Bits 15 and 31 are ignored.
        /// Nothing is repainted here, so the new state shows on the next paint.
        /// </summary>
        public void SetDigitsValue(int valeur, int partie, bool ATT)
        {
            // A BitArray built from a one-element int array maps bit i of valeur to VALEUR[i], the
            // same mapping CopyTo uses in GetDigitsValues, which keeps the two methods symmetric.
            BitArray VALEUR = new BitArray(new int[] { valeur });
            // Same pairing as GetDigitsValues: partie 1 writes cells 0 and 1, partie 2 cells 2 and
            // 3.
            int cpt_B = (partie - 1) * 2;
            bool[] aux = new bool[32];
            VALEUR.CopyTo(aux, 0);
            // On efface les digits a surcharger :
            SetDigits(Segment.Segment_All, cpt_B, false);
            // Both cells are cleared even when valeur is 0, so SetDigitsValue(0, p, ATT) blanks
            // the pair.
            SetDigits(Segment.Segment_All, 1 + cpt_B, false);

            if (!ATT)
            {
                // Reads back the positions written by GetDigitsValues without ATT: bit 14 is H,
                // bit 0 is DHG, and bits 30 to 16 hold the second cell.
                if (VALEUR[14]) SetDigits(Segment.Segment_H, cpt_B, true);
                if (VALEUR[13]) SetDigits(Segment.Segment_HD, cpt_B, true);
                if (VALEUR[12]) SetDigits(Segment.Segment_BD, cpt_B, true);
                if (VALEUR[11]) SetDigits(Segment.Segment_B, cpt_B, true);
                if (VALEUR[10]) SetDigits(Segment.Segment_BG, cpt_B, true);
                if (VALEUR[9]) SetDigits(Segment.Segment_HG, cpt_B, true);
                if (VALEUR[8]) SetDigits(Segment.Segment_MH, cpt_B, true);
                if (VALEUR[7]) SetDigits(Segment.Segment_P, cpt_B, true);
                if (VALEUR[6]) SetDigits(Segment.Segment_DHD, cpt_B, true);
                if (VALEUR[5]) SetDigits(Segment.Segment_MD, cpt_B, true);
                if (VALEUR[4]) SetDigits(Segment.Segment_DBD, cpt_B, true);
                if (VALEUR[3]) SetDigits(Segment.Segment_MB, cpt_B, true);
                if (VALEUR[2]) SetDigits(Segment.Segment_DBG, cpt_B, true);
                if (VALEUR[1]) SetDigits(Segment.Segment_MG, cpt_B, true);
                if (VALEUR[0]) SetDigits(Segment.Segment_DHG, cpt_B, true);
                if (VALEUR[30]) SetDigits(Segment.Segment_H, 1 + cpt_B, true);
                if (VALEUR[29]) SetDigits(Segment.Segment_HD, 1 + cpt_B, true);
                if (VALEUR[28]) SetDigits(Segment.Segment_BD, 1 + cpt_B, true);
                if (VALEUR[27]) SetDigits(Segment.Segment_B, 1 + cpt_B, true);
                if (VALEUR[26]) SetDigits(Segment.Segment_BG, 1 + cpt_B, true);
                if (VALEUR[25]) SetDigits(Segment.Segment_HG, 1 + cpt_B, true);
                if (VALEUR[24]) SetDigits(Segment.Segment_MH, 1 + cpt_B, true);
                if (VALEUR[23]) SetDigits(Segment.Segment_P, 1 + cpt_B, true);
                if (VALEUR[22]) SetDigits(Segment.Segment_DHD, 1 + cpt_B, true);
                if (VALEUR[21]) SetDigits(Segment.Segment_MD, 1 + cpt_B, true);
                if (VALEUR[20]) SetDigits(Segment.Segment_DBD, 1 + cpt_B, true);
                if (VALEUR[19]) SetDigits(Segment.Segment_MB, 1 + cpt_B, true);
                if (VALEUR[18]) SetDigits(Segment.Segment_DBG, 1 + cpt_B, true);
                if (VALEUR[17]) SetDigits(Segment.Segment_MG, 1 + cpt_B, true);
                if (VALEUR[16]) SetDigits(Segment.Segment_DHG, 1 + cpt_B, true);
            }
            else
            {
                // The ATT branch mirrors it: bit 0 is H, bit 14 is DHG, and bits 16 to 30 hold the
                // second cell.
                if (VALEUR[0]) SetDigits(Segment.Segment_H, cpt_B, true);
                if (VALEUR[1]) SetDigits(Segment.Segment_HD, cpt_B, true);
                if (VALEUR[2]) SetDigits(Segment.Segment_BD, cpt_B, true);
                if (VALEUR[3]) SetDigits(Segment.Segment_B, cpt_B, true);
                if (VALEUR[4]) SetDigits(Segment.Segment_BG, cpt_B, true);
                if (VALEUR[5]) SetDigits(Segment.Segment_HG, cpt_B, true);
                if (VALEUR[6]) SetDigits(Segment.Segment_MH, cpt_B, true);
                if (VALEUR[7]) SetDigits(Segment.Segment_P, cpt_B, true);
                if (VALEUR[8]) SetDigits(Segment.Segment_DHD, cpt_B, true);
                if (VALEUR[9]) SetDigits(Segment.Segment_MD, cpt_B, true);
                if (VALEUR[10]) SetDigits(Segment.Segment_DBD, cpt_B, true);
                if (VALEUR[11]) SetDigits(Segment.Segment_MB, cpt_B, true);
                if (VALEUR[12]) SetDigits(Segment.Segment_DBG, cpt_B, true);
                if (VALEUR[13]) SetDigits(Segment.Segment_MG, cpt_B, true);
                if (VALEUR[14]) SetDigits(Segment.Segment_DHG, cpt_B, true);
                if (VALEUR[16]) SetDigits(Segment.Segment_H, 1 + cpt_B, true);
                if (VALEUR[17]) SetDigits(Segment.Segment_HD, 1 + cpt_B, true);
                if (VALEUR[18]) SetDigits(Segment.Segment_BD, 1 + cpt_B, true);
                if (VALEUR[19]) SetDigits(Segment.Segment_B, 1 + cpt_B, true);
                if (VALEUR[20]) SetDigits(Segment.Segment_BG, 1 + cpt_B, true);
                if (VALEUR[21]) SetDigits(Segment.Segment_HG, 1 + cpt_B, true);
                if (VALEUR[22]) SetDigits(Segment.Segment_MH, 1 + cpt_B, true);
                if (VALEUR[23]) SetDigits(Segment.Segment_P, 1 + cpt_B, true);
                if (VALEUR[24]) SetDigits(Segment.Segment_DHD, 1 + cpt_B, true);
                if (VALEUR[25]) SetDigits(Segment.Segment_MD, 1 + cpt_B, true);
                if (VALEUR[26]) SetDigits(Segment.Segment_DBD, 1 + cpt_B, true);
                if (VALEUR[27]) SetDigits(Segment.Segment_MB, 1 + cpt_B, true);
                if (VALEUR[28]) SetDigits(Segment.Segment_DBG, 1 + cpt_B, true);
                if (VALEUR[29]) SetDigits(Segment.Segment_MG, 1 + cpt_B, true);
                if (VALEUR[30]) SetDigits(Segment.Segment_DHG, 1 + cpt_B, true);
            }
        }

        #region surcharges fonction

        #region evenements
        /// <summary>
        /// Managed components are released only when disposing is true, then the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Runs on a thread-pool thread and holds _verrou for the whole fill pass, so SetDigits
        /// writes wait until every lit segment has been filled. The outlines are drawn after the
        /// lock is released, on top of the fills.
        /// </summary>
        private void BGW_dessin_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cell index for DessinerDigit, counted per dictionary, so every entry of _etat is
            // filled, including entries kept beyond Taille.
            int cpt = 0;
            lock (_verrou)
            {
                foreach (Dictionary<Segment, bool> E_0 in _etat)
                {
                    foreach (KeyValuePair<Segment, bool> E_x in E_0)
                    {
                        // Only true keys are passed on; Aucun and Segment_All keys draw nothing
                        // even when true.
                        if (E_x.Value)
                            DessinerDigit(E_x.Key, cpt);
                    }

                    cpt++;
                }
            }
            DessinerFond();
        }
        /// <summary>
        /// Painting is handed to the worker. A paint request that arrives while the worker is still
        /// busy is kept and repainted once the worker completes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a pass is
            // started only when none is running.
            if (!BGW_dessin.IsBusy)
            {
                BGW_dessin.RunWorkerAsync();
            }
            else
            {
                // A flag rather than a count: several requests during one pass produce a single
                // repaint.
                _redessiner = true;
            }
        }
        /// <summary>
        /// Raised after DoWork returns, on the thread that started the worker when it has a
        /// synchronization context, as the UI thread does. Invalidate only posts a paint request,
        /// so the next OnPaint finds the worker idle and starts a new pass.
        /// </summary>
        private void BGW_dessin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_redessiner)
            {
                _redessiner = false;
                Invalidate();
            }
        }
        #endregion
        /// <summary>
        /// Returns four packed values separated by '|': cells 0-1 and 2-3 without ATT, then the
        /// same two pairs with ATT. It reads cells 0 to 3, so it needs at least four entries in
        /// _etat with every segment key present. Example: '1' in cell 0 with the other cells blank
        /// gives "12288|0|6|0".
        /// </summary>
        public override string ToString()
        {
            return GetDigitsValues(1, false) + "|" + GetDigitsValues(2, false) + "|" + GetDigitsValues(1, true) + "|" + GetDigitsValues(2, true);
        }

        /// <summary>
        /// With SetOnClick on, toggles at most one segment of the clicked cell, then repaints even
        /// when no shape was hit. Shapes are tested in the order H, HD, HG, MH, MB, MG, MD, BG, BD,
        /// B, DHG, DBD, DHD, DBG, then the point. The first shape that contains the pointer is
        /// toggled, so a point accepted by two tests goes to the earlier shape.
        /// </summary>
        private void Afficheur_digital_MouseClick(object sender, MouseEventArgs e)
        {
            if (_setOnClick)
            {
                // The cell is the raw x divided by the 75-pixel pitch, without subtracting
                // _bordure: x = 160 gives cell 2. Only that cell's shapes are tested.
                int Position = e.X / 75;
                Point[] Coor_polute = new Point[6];
                // Click location in client coordinates, the same space the vertex formulas use.
                Point Point_test = new Point(e.X, e.Y);
                #region Segment_H
                Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure);
                Coor_polute[1] = new Point(Coor_polute[0].X + 40, Coor_polute[0].Y);
                Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                Coor_polute[4] = new Point(Coor_polute[3].X - 40, Coor_polute[3].Y);
                Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                // Each test rebuilds the same six vertices as the matching DessinerDigit case,
                // then asks AppartientAPolygone whether the click lies inside.
                if (AppartientAPolygone(Coor_polute, Point_test))
                {
                    // The new value negates the current one read through GetDigit, so the key must
                    // already exist in that cell.
                    SetDigits(Segment.Segment_H, Position, !GetDigit(Segment.Segment_H, Position));
                }
                else
                {
                    #endregion
                    #region Segment_HD
                    Coor_polute[0] = new Point(_bordure + 46 + Position * 75, _bordure + 3);
                    Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                    Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                    Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                    Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                    Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                    if (AppartientAPolygone(Coor_polute, Point_test))
                    {
                        SetDigits(Segment.Segment_HD, Position, !GetDigit(Segment.Segment_HD, Position));
                    }
                    else
                    {
                        #endregion
                        #region Segment_HG
                        Coor_polute[0] = new Point(_bordure + Position * 75, _bordure + 3);
                        Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                        Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                        Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                        Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                        Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                        if (AppartientAPolygone(Coor_polute, Point_test))
                        {
                            SetDigits(Segment.Segment_HG, Position, !GetDigit(Segment.Segment_HG, Position));
                        }
                        else
                        {
                            #endregion
                            #region Segment_MH
                            Coor_polute[0] = new Point(_bordure + 23 + Position * 75, _bordure + 6);
                            Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                            Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 37);
                            Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                            Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                            Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 37);
                            if (AppartientAPolygone(Coor_polute, Point_test))
                            {
                                SetDigits(Segment.Segment_MH, Position, !GetDigit(Segment.Segment_MH, Position));
                            }
                            else
                            {
                                #endregion
                                #region Segment_MB
                                Coor_polute[0] = new Point(_bordure + 23 + Position * 75, _bordure + 49);
                                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 37);
                                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 37);
                                if (AppartientAPolygone(Coor_polute, Point_test))
                                {
                                    SetDigits(Segment.Segment_MB, Position, !GetDigit(Segment.Segment_MB, Position));
                                }
                                else
                                {
                                    #endregion
                                    #region Segment_MG
                                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure + 46);
                                    Coor_polute[1] = new Point(Coor_polute[0].X + 17, Coor_polute[0].Y);
                                    Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                                    Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                                    Coor_polute[4] = new Point(Coor_polute[3].X - 17, Coor_polute[3].Y);
                                    Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                                    if (AppartientAPolygone(Coor_polute, Point_test))
                                    {
                                        SetDigits(Segment.Segment_MG, Position, !GetDigit(Segment.Segment_MG, Position));
                                    }
                                    else
                                    {
                                        #endregion
                                        #region Segment_MD
                                        Coor_polute[0] = new Point(_bordure + 26 + Position * 75, _bordure + 46);
                                        Coor_polute[1] = new Point(Coor_polute[0].X + 17, Coor_polute[0].Y);
                                        Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                                        Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                                        Coor_polute[4] = new Point(Coor_polute[3].X - 17, Coor_polute[3].Y);
                                        Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                                        if (AppartientAPolygone(Coor_polute, Point_test))
                                        {
                                            SetDigits(Segment.Segment_MD, Position, !GetDigit(Segment.Segment_MD, Position));
                                        }
                                        else
                                        {
                                            #endregion
                                            #region Segment_BG
                                            Coor_polute[0] = new Point(_bordure + Position * 75, _bordure + 49);
                                            Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                                            Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                                            Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                                            Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                                            Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                                            if (AppartientAPolygone(Coor_polute, Point_test))
                                            {
                                                SetDigits(Segment.Segment_BG, Position, !GetDigit(Segment.Segment_BG, Position));
                                            }
                                            else
                                            {
                                                #endregion
                                                #region Segment_BD
                                                Coor_polute[0] = new Point(_bordure + 46 + Position * 75, _bordure + 49);
                                                Coor_polute[1] = new Point(Coor_polute[0].X + 3, Coor_polute[0].Y + 3);
                                                Coor_polute[2] = new Point(Coor_polute[1].X, Coor_polute[1].Y + 40);
                                                Coor_polute[3] = new Point(Coor_polute[2].X - 3, Coor_polute[2].Y + 3);
                                                Coor_polute[4] = new Point(Coor_polute[3].X - 3, Coor_polute[2].Y);
                                                Coor_polute[5] = new Point(Coor_polute[4].X, Coor_polute[4].Y - 40);
                                                if (AppartientAPolygone(Coor_polute, Point_test))
                                                {
                                                    SetDigits(Segment.Segment_BD, Position, !GetDigit(Segment.Segment_BD, Position));
                                                }
                                                else
                                                {
                                                    #endregion
                                                    #region Segment_B
                                                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure + 92);
                                                    Coor_polute[1] = new Point(Coor_polute[0].X + 40, Coor_polute[0].Y);
                                                    Coor_polute[2] = new Point(Coor_polute[1].X + 3, Coor_polute[1].Y + 3);
                                                    Coor_polute[3] = new Point(Coor_polute[1].X, Coor_polute[2].Y + 3);
                                                    Coor_polute[4] = new Point(Coor_polute[3].X - 40, Coor_polute[3].Y);
                                                    Coor_polute[5] = new Point(Coor_polute[4].X - 3, Coor_polute[4].Y - 3);
                                                    if (AppartientAPolygone(Coor_polute, Point_test))
                                                    {
                                                        SetDigits(Segment.Segment_B, Position, !GetDigit(Segment.Segment_B, Position));
                                                    }
                                                    else
                                                    {
                                                        #endregion
                                                        #region Segment_DHG
                                                        Coor_polute[0] = new Point(_bordure + 3 + Position * 75, _bordure + 6);
                                                        Coor_polute[1] = new Point(Coor_polute[0].X + 4, Coor_polute[0].Y);
                                                        Coor_polute[2] = new Point(Coor_polute[1].X + 13, Coor_polute[1].Y + 36);
                                                        Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                                                        Coor_polute[4] = new Point(Coor_polute[3].X - 4, Coor_polute[3].Y);
                                                        Coor_polute[5] = new Point(Coor_polute[4].X - 13, Coor_polute[4].Y - 36);
                                                        if (AppartientAPolygone(Coor_polute, Point_test))
                                                        {
                                                            SetDigits(Segment.Segment_DHG, Position, !GetDigit(Segment.Segment_DHG, Position));
                                                        }
                                                        else
                                                        {
                                                            #endregion
                                                            #region Segment_DBD
                                                            Coor_polute[0] = new Point(_bordure + 26 + Position * 75, _bordure + 52);
                                                            Coor_polute[1] = new Point(Coor_polute[0].X + 4, Coor_polute[0].Y);
                                                            Coor_polute[2] = new Point(Coor_polute[1].X + 13, Coor_polute[1].Y + 36);
                                                            Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                                                            Coor_polute[4] = new Point(Coor_polute[3].X - 4, Coor_polute[3].Y);
                                                            Coor_polute[5] = new Point(Coor_polute[4].X - 13, Coor_polute[4].Y - 36);
                                                            if (AppartientAPolygone(Coor_polute, Point_test))
                                                            {
                                                                SetDigits(Segment.Segment_DBD, Position, !GetDigit(Segment.Segment_DBD, Position));
                                                            }
                                                            else
                                                            {
                                                                #endregion
                                                                #region Segment_DHD
                                                                Coor_polute[0] = new Point(_bordure + 3 + Position * 75 + 40, _bordure + 6);
                                                                Coor_polute[1] = new Point(Coor_polute[0].X - 4, Coor_polute[0].Y);
                                                                Coor_polute[2] = new Point(Coor_polute[1].X - 13, Coor_polute[1].Y + 36);
                                                                Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                                                                Coor_polute[4] = new Point(Coor_polute[3].X + 4, Coor_polute[3].Y);
                                                                Coor_polute[5] = new Point(Coor_polute[4].X + 13, Coor_polute[4].Y - 36);
                                                                if (AppartientAPolygone(Coor_polute, Point_test))
                                                                {
                                                                    SetDigits(Segment.Segment_DHD, Position, !GetDigit(Segment.Segment_DHD, Position));
                                                                }
                                                                else
                                                                {
                                                                    #endregion
                                                                    #region Segment_DBG
                                                                    Coor_polute[0] = new Point(_bordure + 3 + Position * 75 + 17, _bordure + 52);
                                                                    Coor_polute[1] = new Point(Coor_polute[0].X - 4, Coor_polute[0].Y);
                                                                    Coor_polute[2] = new Point(Coor_polute[1].X - 13, Coor_polute[1].Y + 36);
                                                                    Coor_polute[3] = new Point(Coor_polute[2].X, Coor_polute[2].Y + 4);
                                                                    Coor_polute[4] = new Point(Coor_polute[3].X + 4, Coor_polute[3].Y);
                                                                    Coor_polute[5] = new Point(Coor_polute[4].X + 13, Coor_polute[4].Y - 36);
                                                                    if (AppartientAPolygone(Coor_polute, Point_test))
                                                                    {
                                                                        SetDigits(Segment.Segment_DBG, Position, !GetDigit(Segment.Segment_DBG, Position));
                                                                    }
                                                                    else
                                                                    {
                                                                        #endregion
                                                                        #region Segment_P
                                                                        // The point is drawn as a circle but hit-tested as
                                                                        // its 9 x 9 bounding square, so clicks in the
                                                                        // square's corners also toggle it. A fresh
                                                                        // four-element array replaces the six-vertex one.
                                                                        Coor_polute = new Point[4];
                                                                        Coor_polute[0] = new Point(_bordure + 52 + Position * 75, _bordure + 90);
                                                                        Coor_polute[1] = new Point(Coor_polute[0].X + 9, Coor_polute[0].Y);
                                                                        Coor_polute[2] = new Point(Coor_polute[0].X + 9, Coor_polute[0].Y + 9);
                                                                        Coor_polute[3] = new Point(Coor_polute[0].X, Coor_polute[0].Y + 9);
                                                                        if (AppartientAPolygone(Coor_polute, Point_test))
                                                                        {
                                                                            SetDigits(Segment.Segment_P, Position, !GetDigit(Segment.Segment_P, Position));
                                                                        }
                                                                        #endregion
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
                // Runs for every click while SetOnClick is true, hit or miss, and shows the
                // toggled state at once.
                Refresh();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Even-odd crossing test: counts the polygon edges that cross the vertical line through p
        /// below it (greater y on screen), and returns true for an odd count. Each vertex is joined
        /// to the previous one, with the last vertex closing the polygon.
        /// </summary>
        private bool AppartientAPolygone(Point[] poly, Point p)
        {
            Point p1, p2;
            bool inside = false;

            // Fewer than three vertices enclose no area, so the result is false.
            if (poly.Length < 3)
                return inside;

            // Starting from the last vertex pairs it with vertex 0, so the closing edge is tested
            // too.
            Point oldPoint = new Point(poly[poly.Length - 1].X, poly[poly.Length - 1].Y);

            for (int i = 0; i < poly.Length; i++)
            {
                Point newPoint = new Point(poly[i].X, poly[i].Y);

                // p1 is the endpoint with the smaller x and p2 the other, so p2.X - p1.X is
                // positive for any edge that passes the straddle test below.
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
                // The first part holds only when p.X lies in the half-open range (min x, max x] of
                // the edge, so a vertex shared by two edges counts once and vertical edges are
                // never counted. The second part compares cross products instead of dividing: it
                // holds when p.Y is less than the edge's y at p.X. The long operands make both
                // products 64-bit, so they do not overflow int.
                if ((newPoint.X < p.X) == (p.X <= oldPoint.X)
                    && ((long)p.Y - (long)p1.Y) * (p2.X - p1.X)
                        < ((long)p2.Y - (long)p1.Y) * (p.X - p1.X))
                {
                    // Worked example with the square (57,95), (66,95), (66,104), (57,104) and p =
                    // (60,100). Both vertical edges are skipped. The top edge at y 95 fails, since
                    // 5 * 9 < 0 is false. The bottom edge at y 104 passes, since -4 * 9 < 0. So
                    // inside flips once and the result is true.
                    inside = !inside;
                }

                // The current vertex becomes the start of the next edge.
                oldPoint = newPoint;
            }

            return inside;
        }
    }
}
