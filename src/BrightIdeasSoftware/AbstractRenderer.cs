using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// An AbstractRenderer is a class that takes the responsibility of drawing all or part
    /// of an ObjectListView.
    /// </summary>
    [ToolboxItem(false), Browsable(true)]
    public class AbstractRenderer : Component, IRenderer
    {
        /// <summary>
        /// Draw the complete item
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        /// <param name="itemBounds"></param>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        public virtual bool RenderItem(System.Windows.Forms.DrawListViewItemEventArgs e, Graphics g, Rectangle itemBounds, Object rowObject)
        {
            // Returning true here means the base class reports the whole item as drawn.
            return true;
        }

        /// <summary>
        /// Draw a single sub-item
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        /// <param name="cellBounds"></param>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        public virtual bool RenderSubItem(System.Windows.Forms.DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, Object rowObject)
        {
            // Returning false means the sub-item was not drawn by this renderer.
            return false;
        }

        /// <summary>
        /// Perform any hit test required by this renderer
        /// </summary>
        /// <param name="hti"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public virtual void HitTest(OlvListViewHitTestInfo hti, int x, int y)
        {

        }

        /// <summary>
        /// Calculate the bounds of the edit rectangle for a cell editor. This defaults to
        /// just returning the correct bounds for a normal (non-renderered value). If 
        /// subclass takes control of a cells rendering, it should also override this method
        /// to control the cell's editor placement.
        /// </summary>
        /// <remarks>
        /// This method should only be called by PerformItemLayout().
        /// </remarks>
        /// <param name="g"></param>
        /// <param name="cellBounds"></param>
        /// <param name="item"></param>
        /// <param name="subItemIndex"></param>
        /// <returns></returns>
        public virtual Rectangle GetEditRectangle(Graphics g, Rectangle cellBounds, OLVListItem item, int subItemIndex) {
            // Returns the bounds unchanged, which suits cells drawn normally; a renderer that
            // draws cells itself should override this too.
            return cellBounds;
        }
    }

    /// <summary>
    /// Provides a Version1 compatible drawer
    /// </summary>
    [ToolboxItem(false)]
    class Version1Renderer : AbstractRenderer
    {
        public Version1Renderer(RenderDelegate renderDelegate) {
            this.RenderDelegate = renderDelegate;
        }

        #region Public interface

        public RenderDelegate RenderDelegate;

        #endregion

        #region IRenderer implementation

        public override bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, Object rowObject)
        {
            // Without a delegate it falls back to the base behaviour and reports the sub-item as
            // not drawn.
            if (this.RenderDelegate == null)
                return base.RenderSubItem(e, g, cellBounds, rowObject);
            else
                return this.RenderDelegate(e, g, cellBounds, rowObject);
        }

        #endregion
    }
}
