// A small replacement of Microsoft.SmallBasic.Library, written for this project on Windows Forms;
// not the real library. It holds only what src/_SmallBasicProgram.cs calls.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public delegate void SmallBasicCallback();

  /// <summary>The program's one window. It opens on first use; its client area is the drawing area.</summary>
  public static class GraphicsWindow
  {
    private static Form window;

    internal static Color penColor, brushColor;

    internal static float penWidth;

    internal static Form Window
    {
      get
      {
        if (window == null)
        {
          window = new Form { StartPosition = FormStartPosition.Manual };
          window.MouseDown += (sender, e) => RaiseMouseDown(e.X, e.Y);
          window.Show();
        }
        return window;
      }
    }

    internal static bool IsOpen => window != null && !window.IsDisposed;

    public static Primitive Width
    {
      get => Window.ClientSize.Width;
      set => Window.ClientSize = new Size((int)value.Number, Window.ClientSize.Height);
    }

    public static Primitive Height
    {
      get => Window.ClientSize.Height;
      set => Window.ClientSize = new Size(Window.ClientSize.Width, (int)value.Number);
    }

    public static Primitive Top { set => Window.Top = (int)value.Number; }

    public static Primitive Left { set => Window.Left = (int)value.Number; }

    public static Primitive Title { set => Window.Text = value.ToString(); }

    public static Primitive BackgroundColor { set => Window.BackColor = Color.FromName(value.ToString()); }

    /// <summary>The outline colour of the ellipses added afterwards.</summary>
    public static Primitive PenColor { set => penColor = Color.FromName(value.ToString()); }

    public static Primitive PenWidth { set => penWidth = (float)value.Number; }

    /// <summary>The fill colour of the ellipses, and the colour of the texts, added afterwards.</summary>
    public static Primitive BrushColor { set => brushColor = Color.FromName(value.ToString()); }

    public static Primitive MouseX { get; private set; }

    public static Primitive MouseY { get; private set; }

    /// <summary>Fires on a mouse-down anywhere in the window, over a shape too.</summary>
    public static event SmallBasicCallback MouseDown;

    /// <summary>Takes a mouse-down at a point of the drawing area.</summary>
    internal static void RaiseMouseDown(int x, int y)
    {
      MouseX = x;
      MouseY = y;
      MouseDown?.Invoke();
    }

    /// <summary>Shows a modal message and returns when it is dismissed.</summary>
    public static void ShowMessage(Primitive text, Primitive title)
    {
      MessageBox.Show(Window, text.ToString(), title.ToString());
    }
  }

  public static class Desktop
  {
    public static Primitive Width => Screen.PrimaryScreen.Bounds.Width;

    public static Primitive Height => Screen.PrimaryScreen.Bounds.Height;
  }
}
