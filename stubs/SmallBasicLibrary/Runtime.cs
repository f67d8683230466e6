// A small replacement of Microsoft.SmallBasic.Library, written for this project on Windows Forms;
// not the real library. It holds only what src/_SmallBasicProgram.cs calls.
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class Math
  {
    private static readonly System.Random random = new System.Random();

    public static Primitive Pi => System.Math.PI;

    public static Primitive Floor(Primitive number) => System.Math.Floor(number.Number);

    /// <summary>Cosine of an angle in radians.</summary>
    public static Primitive Cos(Primitive angle) => System.Math.Cos(angle.Number);

    /// <summary>Sine of an angle in radians.</summary>
    public static Primitive Sin(Primitive angle) => System.Math.Sin(angle.Number);

    public static Primitive Remainder(Primitive dividend, Primitive divisor) => dividend.Number % divisor.Number;

    /// <summary>A whole number from 1 to maxNumber.</summary>
    public static Primitive GetRandomNumber(Primitive maxNumber) => random.Next(1, (int)maxNumber.Number + 1);
  }

  /// <summary>Ticks on the window's thread every Interval milliseconds once resumed.</summary>
  public static class Timer
  {
    private static readonly System.Windows.Forms.Timer ticks = CreateTicks();

    public static Primitive Interval { set => ticks.Interval = (int)value.Number; }

    public static event SmallBasicCallback Tick;

    public static void Resume() => ticks.Start();

    internal static void Pause() => ticks.Stop();

    private static System.Windows.Forms.Timer CreateTicks()
    {
      var timer = new System.Windows.Forms.Timer();
      timer.Tick += (sender, e) => Tick?.Invoke();
      return timer;
    }
  }

  public static class TextWindow
  {
    /// <summary>While the graphics window is open, runs its events (mouse, timer, animation); returns when it is closed.</summary>
    public static void PauseIfVisible()
    {
      if (GraphicsWindow.IsOpen)
      {
        Application.Run(GraphicsWindow.Window);
      }
    }
  }
}

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    /// <summary>Nothing needs readying: the window opens on its first use.</summary>
    public static void BeginProgram()
    {
    }

    /// <summary>No tick runs after the end of the program.</summary>
    public static void EndProgram()
    {
      Timer.Pause();
    }
  }
}
