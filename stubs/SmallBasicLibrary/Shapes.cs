// A small replacement of Microsoft.SmallBasic.Library, written for this project on Windows Forms;
// not the real library. It holds only what src/_SmallBasicProgram.cs calls.
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  /// <summary>Shapes are controls on the window, named by the text that Add returns; a later shape lies above the earlier ones.</summary>
  public static class Shapes
  {
    private static int count;

    private static readonly Dictionary<Control, Glide> glides = new Dictionary<Control, Glide>();

    private static readonly Stopwatch clock = Stopwatch.StartNew();

    private static System.Windows.Forms.Timer frames;

    public static Primitive AddEllipse(Primitive width, Primitive height) => Add(new Ellipse((int)width.Number, (int)height.Number), "Ellipse");

    public static Primitive AddText(Primitive text) =>
      Add(new Label { AutoSize = true, Text = text.ToString(), ForeColor = GraphicsWindow.brushColor }, "Text");

    /// <summary>Puts the shape's top-left corner at (x, y).</summary>
    public static void Move(Primitive shapeName, Primitive x, Primitive y)
    {
      Find(shapeName).Location = At(x.Number, y.Number);
    }

    /// <summary>Glides the shape's top-left corner from where it is to (x, y) in the given milliseconds.</summary>
    public static void Animate(Primitive shapeName, Primitive x, Primitive y, Primitive duration)
    {
      Control shape = Find(shapeName);
      glides[shape] = new Glide { From = shape.Location, To = new PointF((float)x.Number, (float)y.Number), Start = clock.ElapsedMilliseconds, Duration = duration.Number };
      if (frames == null)
      {
        frames = new System.Windows.Forms.Timer { Interval = 15 };
        frames.Tick += (sender, e) => Step();
        frames.Start();
      }
    }

    public static void SetText(Primitive shapeName, Primitive text)
    {
      Find(shapeName).Text = text.ToString();
    }

    private static Primitive Add(Control shape, string kind)
    {
      shape.Name = kind + ++count;
      shape.MouseDown += (sender, e) => GraphicsWindow.RaiseMouseDown(shape.Left + e.X, shape.Top + e.Y);
      GraphicsWindow.Window.Controls.Add(shape);
      shape.BringToFront();
      return shape.Name;
    }

    private static Point At(double x, double y) => new Point((int)System.Math.Round(x), (int)System.Math.Round(y));

    private static Control Find(Primitive shapeName) => GraphicsWindow.Window.Controls[shapeName.ToString()];

    private static void Step()
    {
      long now = clock.ElapsedMilliseconds;
      foreach (KeyValuePair<Control, Glide> glide in new List<KeyValuePair<Control, Glide>>(glides))
      {
        Glide g = glide.Value;
        double part = g.Duration > 0 ? System.Math.Min(1, (now - g.Start) / g.Duration) : 1;
        glide.Key.Location = At(g.From.X + (g.To.X - g.From.X) * part, g.From.Y + (g.To.Y - g.From.Y) * part);
        if (part >= 1)
        {
          glides.Remove(glide.Key);
        }
      }
    }

    private sealed class Glide
    {
      public PointF From, To;
      public long Start;
      public double Duration;
    }

    /// <summary>An ellipse filled with the brush colour and outlined with the pen. Around it, the control paints the
    /// ellipses that lie beneath, so that they show through.</summary>
    private sealed class Ellipse : Control
    {
      private readonly Color pen = GraphicsWindow.penColor, brush = GraphicsWindow.brushColor;

      private readonly float penWidth = GraphicsWindow.penWidth;

      public Ellipse(int width, int height)
      {
        Size = new Size(width, height);
      }

      protected override void OnPaintBackground(PaintEventArgs e)
      {
        base.OnPaintBackground(e);
        ControlCollection shapes = Parent.Controls;
        for (int i = shapes.Count - 1; shapes[i] != this; i--)
        {
          if (shapes[i] is Ellipse beneath && beneath.Bounds.IntersectsWith(Bounds))
          {
            e.Graphics.TranslateTransform(beneath.Left - Left, beneath.Top - Top);
            beneath.Draw(e.Graphics);
            e.Graphics.ResetTransform();
          }
        }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        Draw(e.Graphics);
      }

      private void Draw(Graphics graphics)
      {
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        using (var fill = new SolidBrush(brush))
        using (var outline = new Pen(pen, penWidth))
        {
          graphics.FillEllipse(fill, 0, 0, Width, Height);
          // The outline lies inside the shape; a shape narrower than its pen is all fill.
          if (Width > penWidth + 1 && Height > penWidth + 1)
          {
            graphics.DrawEllipse(outline, penWidth / 2, penWidth / 2, Width - 1 - penWidth, Height - 1 - penWidth);
          }
        }
      }
    }
  }
}
