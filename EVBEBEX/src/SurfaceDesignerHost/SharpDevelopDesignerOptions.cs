/*
 * Supplies fixed Windows Forms designer-surface settings: an 8 by 8 pixel grid that is shown and
 * snapped to, with smart tags, snap lines, in-place editing, automatic smart-tag display and
 * optimized code generation all switched on. The constructor fills the private fields once, and
 * every overridden property only reads them, so the values cannot change after construction.
 */
using System.Drawing;
using System.Windows.Forms.Design;
namespace EVBEBEX.SurfaceDesignerHost
{
    public class SharpDevelopDesignerOptions : System.Windows.Forms.Design.DesignerOptions
    {
        /// <summary>
        /// Replaced by 8 by 8 in the constructor; Size.Empty is only the field initializer.
        /// </summary>
        Size gridSize = Size.Empty;
        bool showGrid;
        bool snapToGrid;
        bool useSmartTags;
        bool useSnapLines;
        bool enableInSituEditing;
        bool objectBoundSmartTagAutoShow;
        bool useOptimizedCodeGeneration;
        public SharpDevelopDesignerOptions()
        {
            int y = 8;
            int x = 8;
            gridSize = new Size(x, y);
            showGrid = true;
            snapToGrid = true;
            useSmartTags = true;
            useSnapLines = true;
            enableInSituEditing = true;
            objectBoundSmartTagAutoShow = true;
            useOptimizedCodeGeneration = true;
        }
        /// <summary>
        /// Getter-only overrides, so a host reading these options cannot change them through this
        /// class.
        /// </summary>
        public override Size GridSize {
            get { return gridSize; }
        }
        public override bool ShowGrid {
            get { return showGrid; }
        }
        public override bool SnapToGrid {
            get { return snapToGrid; }
        }
        public override bool UseSmartTags {
            get { return useSmartTags; }
        }
        public override bool UseSnapLines {
            get { return useSnapLines; }
        }
        public override bool EnableInSituEditing {
            get { return enableInSituEditing; }
        }
        public override bool ObjectBoundSmartTagAutoShow {
            get { return objectBoundSmartTagAutoShow; }
        }
        public override bool UseOptimizedCodeGeneration {
            get { return useOptimizedCodeGeneration; }
        }
    }
}
