/*
 * Starts the compiled program once on a background STA thread through its entry point, waits for
 * its window, and shares that running instance with every test through an xUnit class fixture, so
 * state such as the speed and day count carries from one test to the next. Each read and action
 * crosses to the window's thread with Invoke or BeginInvoke. Clicks are made by calling the
 * protected Control.OnMouseDown through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

/// <summary>One start of the program for all tests, as a user's start runs it; the last closes its window.</summary>
public sealed class RunningProgram : IDisposable
{
  private readonly Thread program;

  public RunningProgram()
  {
    // Main takes no arguments, so Invoke gets null for both target and parameters; a background
    // thread does not keep the test process alive.
    program = new Thread(() => Assembly.Load("Program").EntryPoint.Invoke(null, null)) { IsBackground = true };
    // Windows Forms needs an STA thread, and the apartment can only be set before Start.
    program.SetApartmentState(ApartmentState.STA);
    program.Start();
    DateTime deadline = DateTime.Now.AddSeconds(60);
    // Polls every 10 ms for up to 60 seconds; if no form has opened by then, indexing OpenForms[0]
    // throws and the fixture fails.
    while (Application.OpenForms.Count == 0 && DateTime.Now < deadline)
    {
      Thread.Sleep(10);
    }
    Window = Application.OpenForms[0];
  }

  public Form Window { get; }

  /// <summary>
  /// Invoke runs read on the window's thread, where controls may be touched, and blocks until it
  /// returns.
  /// </summary>
  public T OnWindow<T>(Func<T> read) => (T)Window.Invoke(read);

  /// <summary>A mouse-down at a point of the window, on the window's thread; it ends when the program's handler does.</summary>
  public IAsyncResult MouseDown(int x, int y)
  {
    MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
    // BeginInvoke returns at once; the result completes only when the program's handler returns,
    // which waits while a modal message is open.
    return Window.BeginInvoke((Action)(() => onMouseDown.Invoke(Window, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) })));
  }

  public string[] Texts() => OnWindow(() => Window.Controls.OfType<Label>().Select(label => label.Text).ToArray());

  public void Dispose()
  {
    // Closing the window ends the message loop the program runs it in; Join then waits at most 30
    // seconds.
    OnWindow(() => { Window.Close(); return 0; });
    program.Join(TimeSpan.FromSeconds(30));
  }
}

public sealed class PlanetariumTests : IClassFixture<RunningProgram>
{
  private readonly RunningProgram program;

  public PlanetariumTests(RunningProgram program)
  {
    this.program = program;
  }

  [Fact]
  public void StartOpensTheWindowWithTheBodiesAndLabels()
  {
    Form window = program.Window;
    Assert.Equal("Planetario de Juan Pérez 2ºA - CEX (Centro.Educativo.Ejemplo)", program.OnWindow(() => window.Text));
    Assert.Equal(new System.Drawing.Size(Screen.PrimaryScreen.Bounds.Width - 14, Screen.PrimaryScreen.Bounds.Height - 55), program.OnWindow(() => window.ClientSize));
    string[] texts = program.Texts();
    foreach (string name in new[] { "El Sol", "Mercurio", "Venus", "Tierra", "Marte", "Júpiter", "Saturno", "Urano", "Neptuno", "Velocidad = 1" })
    {
      Assert.Contains(name, texts);
    }
    Assert.Contains(texts, text => Regex.IsMatch(text, @"^\d+ Días$"));
  }

  [Fact]
  public void TimerCountsTheDaysAndMovesThePlanets()
  {
    Thread.Sleep(1000);
    // After a second of ticks, exactly one label reads like "12 Días"; Single throws if none or
    // several do.
    int days = int.Parse(program.Texts().Select(text => Regex.Match(text, @"^(\d+) Días$")).Single(match => match.Success).Groups[1].Value);
    Assert.True(days > 0, days + " days");

    // At the start every body stands straight above the Sun; the outer planets move a pixel in one or two seconds.
    Primitive bodies = (Primitive)Type.GetType("_SmallBasicProgram, Program").GetField("planeta", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    Func<int, double> centreX = i => program.OnWindow(() =>
    {
      Control body = program.Window.Controls[Primitive.GetArrayValue(bodies, i).ToString()];
      return body.Left + body.Width / 2.0;
    });
    DateTime deadline = DateTime.Now.AddSeconds(20);
    // A planet counts as not moved while its centre lies within 2 pixels of the Sun's centre;
    // polling stops once all eight have moved or after 20 seconds.
    Func<int[]> notMoved = () => Enumerable.Range(1, 8).Where(i => System.Math.Abs(centreX(i) - centreX(0)) < 2).ToArray();
    while (notMoved().Length > 0 && DateTime.Now < deadline)
    {
      Thread.Sleep(200);
    }
    Assert.Empty(notMoved());
  }

  [Fact]
  public void ClickOnALegendRowShowsThatBodysDescription()
  {
    foreach (var row in new[] { (y: 180, name: "Tierra"), (y: 20, name: "El Sol") })
    {
      IAsyncResult click = program.MouseDown(50, row.y);
      Form message = null;
      DateTime deadline = DateTime.Now.AddSeconds(30);
      while (message == null && DateTime.Now < deadline)
      {
        Thread.Sleep(100);
        // The message is any open form other than the program's window; the click is still running
        // while it stays open.
        message = program.OnWindow(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != program.Window));
      }
      Assert.Equal(row.name, program.OnWindow(() => message.Text));
      program.OnWindow(() => { message.Close(); return 0; });
      Assert.True(click.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)), "the click did not return after its message closed");
    }

    // Right of the legend, and below Neptune's row, no message opens: the click returns at once.
    foreach (var point in new[] { (x: 300, y: 180), (x: 50, y: 470) })
    {
      Assert.True(program.MouseDown(point.x, point.y).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)), "a message opened at " + point);
      Assert.Equal(1, program.OnWindow(() => Application.OpenForms.Count));
    }
  }

  [Fact]
  public void ClickOnTheSpeedLabelCyclesTheSpeed()
  {
    int width = program.OnWindow(() => program.Window.ClientSize.Width);
    program.MouseDown(width - 50, 25);
    // Texts uses Invoke, which is queued after the click's BeginInvoke on the same thread, so it
    // sees the label only after the handler has run.
    Assert.Contains("Velocidad = 2", program.Texts());
    // The day counter lies just above the speed label.
    program.MouseDown(width - 50, 10);
    Assert.Contains("Velocidad = 2", program.Texts());
    // Nine more clicks make ten in all, which bring the speed back to 1.
    for (int click = 2; click <= 10; click++)
    {
      program.MouseDown(width - 50, 25);
    }
    Assert.Contains("Velocidad = 1", program.Texts());
  }
}
