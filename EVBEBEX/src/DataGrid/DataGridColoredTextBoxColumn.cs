/*
 * Colours the text of a numeric data-grid column by comparing each cell's value with a low and a
 * high limit, and marks tagged cells with a small corner triangle. Cells are expected to hold
 * TaggedDatagridItem values whose itemObject is a boxed float. Paint unwraps the value, picks a
 * text brush from the limit and colour properties, then always hands off to the base text-box
 * painting. The limits and colours are plain fields read on every repaint, so a change shows up
 * the next time the grid paints.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;

namespace EVBEBEX.DataGrid
{
    /// <summary>
    /// Pairs a cell value with an optional tag; a non-empty tag makes the column draw a corner
    /// marker on that cell.
    /// </summary>
    public struct TaggedDatagridItem
    {
        public object itemObject;
        public string itemTag;
		public override string ToString()
		{
			// The displayed text is that of the wrapped value, never the tag.
			return this.itemObject.ToString();
		}
	}

    public class DataGridColoredTextBoxColumn : System.Windows.Forms.DataGridTextBoxColumn
    {


        /// <summary>
        /// Values at or below this limit get LowForeColor; when both limits are 0, limit colouring
        /// is off and NormalForeColor is used instead.
        /// </summary>
        private float p_lowLimit;

        public float LowLimit {
            get { return p_lowLimit; }
            set { p_lowLimit = value; }
        }

        /// <summary>
        /// Values at or above this limit get HighForeColor.
        /// </summary>
        private float p_highLimit;

        public float HighLimit {
            get { return p_highLimit; }
            set { p_highLimit = value; }
        }

        private bool p_useLimitColor = false;

        [System.ComponentModel.Description("Utiliser les couleurs définies pour les valeurs hors-limites")]
        [System.ComponentModel.Category("Behavior")]
        public bool UseLimitColor {
            get { return p_useLimitColor; }
            set { p_useLimitColor = value; }
        }

        private bool p_useForeColor = false;
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Utiliser la couleur définie pour le texte de la colonne")]
        public bool UseForeColor {
            get { return p_useForeColor; }
            set { p_useForeColor = value; }
        }

        private bool p_useBackColor = false;
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Utiliser la couleur définie pour le fond de la colonne")]
        public bool UseBackColor {
            get { return p_useBackColor; }
            set { p_useBackColor = value; }
        }

        /// <summary>
        /// Used as the text colour only when both LowLimit and HighLimit are 0.
        /// </summary>
        private System.Drawing.Color p_normalForeColor = System.Drawing.Color.Black;

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Couleur par défaut du texte de la colonne")]
        public System.Drawing.Color NormalForeColor {
            get { return p_normalForeColor; }
            set { p_normalForeColor = value; }
        }

        private System.Drawing.Color p_normalBackColor = System.Drawing.Color.White;

        [System.ComponentModel.Description("Couleur par défaut du fond de la colonne")]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color NormalBackColor {
            get { return p_normalBackColor; }
            set { p_normalBackColor = value; }
        }

        private System.Drawing.Color p_highForeColor = System.Drawing.Color.Red;

        [System.ComponentModel.Description("Couleur pour le texte des valeurs inférieures à la limite basse de la colonne")]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color LowForeColor {
            get { return p_lowForeColor; }
            set { p_lowForeColor = value; }
        }

        private System.Drawing.Color p_lowForeColor = System.Drawing.Color.Blue;

        [System.ComponentModel.Description("Couleur pour le fond des valeurs inférieures à la limite basse de la colonne")]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color LowBackColor {
            get { return p_lowBackColor; }
            set { p_lowBackColor = value; }
        }

        private System.Drawing.Color p_lowBackColor = System.Drawing.Color.White;

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Couleur pour le texte des valeurs inférieures à la limite haute de la colonne")]
        public System.Drawing.Color HighForeColor {
            get { return p_highForeColor; }
            set { p_highForeColor = value; }
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Couleur pour le fond des valeurs inférieures à la limite haute de la colonne")]
        public System.Drawing.Color HighBackColor {
            get { return p_highBackColor; }
            set { p_highBackColor = value; }
        }

        private System.Drawing.Color p_highBackColor = System.Drawing.Color.White;

        public DataGridColoredTextBoxColumn()
        {
            this.p_useLimitColor = false;
            this.p_useForeColor = false;
            this.p_useBackColor = false;
        }
        /// <summary>
        /// Sets both limits at once; the parameterless constructor leaves them at 0, which Paint
        /// treats as having no limits.
        /// </summary>
        public DataGridColoredTextBoxColumn(float limitMin, float limitMax)
        {
            this.p_useLimitColor = false;
            this.p_useForeColor = false;
            this.p_useBackColor = false;
            this.p_lowLimit = limitMin;
            this.p_highLimit = limitMax;
        }

        /// <summary>
        /// Picks the text brush from the cell value, draws the cell through the base class, then
        /// draws the tag marker. Worked example with LowLimit 10 and HighLimit 50: a value of 60
        /// gets HighForeColor, 5 gets LowForeColor, and 30 keeps the foreBrush the grid passed in.
        /// The low test runs second, so if LowLimit is above HighLimit, a value matching both tests
        /// ends up in LowForeColor.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // Stays empty unless the cell unwraps as a TaggedDatagridItem, so a cell that fails
            // the cast gets no marker.
            string tag = "";
            try {
                TaggedDatagridItem item =(TaggedDatagridItem) GetColumnValueAtRow(source, rowNum);
                tag = item.itemTag;
                // Cells whose text is "---" keep the brush the grid passed in.
                if (!(item.itemObject == null | item.ToString() == "---"))
                {
                    if ((this.p_lowLimit == 0 & this.p_highLimit == 0))
                    {
                        foreBrush = new SolidBrush(this.p_normalForeColor);
                    }
                    else
                    {
                        // The unboxing cast needs an exactly boxed float; any other type throws,
                        // and the brush stays as it was before this test.
                        if ((float)(item.itemObject) >= this.p_highLimit)
                        {
                            foreBrush = new SolidBrush(this.p_highForeColor);
                        }
                        if ((float)(item.itemObject) <= this.p_lowLimit)
                        {
                            foreBrush = new SolidBrush(this.p_lowForeColor);
                        }
                    }
                }
            } catch(Exception) {
            } finally {
                // Runs in finally so the cell is still drawn when unwrapping or casting fails,
                // using whatever brush had been chosen by then.
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                if(!string.IsNullOrEmpty(tag)){
                    // A right triangle in the cell's top-right corner, with legs half the row
                    // height; with Right 100, Top 0 and Height 20 the points are (90,0), (100,0)
                    // and (100,10).
                    Point[] itemPoints = {
						new Point(bounds.Right - bounds.Height / 2, bounds.Top), 
						new Point(bounds.Right, bounds.Top), 
						new Point(bounds.Right, bounds.Top + bounds.Height / 2)
					};
                    // Filled with the same brush as the text, so the marker takes the limit
                    // colour.
                    g.FillPolygon(foreBrush, itemPoints);
				}
            }
        }

        /// <summary>
        /// Editing behaves exactly as in the base text-box column.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
        }
    }
}
