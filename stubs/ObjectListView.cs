// Stand-in for the ObjectListView library's types that AbstractRenderer.cs uses: IRenderer,
// OlvListViewHitTestInfo, OLVListItem and RenderDelegate. No package registry serves the library,
// so only what AbstractRenderer and Version1Renderer need of them is here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A renderer that draws all or part of a list.
    /// </summary>
    public interface IRenderer
    {
    }

    /// <summary>
    /// What a hit test found under a point of the list.
    /// </summary>
    public class OlvListViewHitTestInfo
    {
    }

    /// <summary>
    /// A row of the list.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
    }

    /// <summary>
    /// Draws a cell; returns true when it drew it, false to leave it to default drawing.
    /// </summary>
    public delegate bool RenderDelegate(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, Object rowObject);
}
