// A small replacement of Microsoft.SmallBasic.Library, written for this project on Windows Forms;
// not the real library. It holds only what src/_SmallBasicProgram.cs calls.
using System.Collections.Generic;
using System.Globalization;

#pragma warning disable 660, 661 // == and != compare values; Equals is not called

namespace Microsoft.SmallBasic.Library
{
  /// <summary>A Small Basic value: a number, a text, or an array of values found by the text of their index.
  /// A value never set is the number 0.</summary>
  public struct Primitive
  {
    private readonly string text;
    private readonly double number;
    private readonly Dictionary<string, Primitive> items;

    private Primitive(string text, double number, Dictionary<string, Primitive> items)
    {
      this.text = text;
      this.number = number;
      this.items = items;
    }

    public static implicit operator Primitive(int value) => new Primitive(null, value, null);

    public static implicit operator Primitive(double value) => new Primitive(null, value, null);

    public static implicit operator Primitive(string value) => new Primitive(value ?? "", 0, null);

    private bool IsNumber => text == null ? items == null : TryReadNumber(text, out _);

    internal double Number => text == null ? number : TryReadNumber(text, out double parsed) ? parsed : 0;

    public override string ToString() => text ?? number.ToString(CultureInfo.InvariantCulture);

    public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber && b.IsNumber ? a.Number + b.Number : (Primitive)(a.ToString() + b.ToString());

    public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;

    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

    public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

    public static Primitive operator ==(Primitive a, Primitive b) => Truth(Compare(a, b) == 0);

    public static Primitive operator !=(Primitive a, Primitive b) => Truth(Compare(a, b) != 0);

    public static Primitive operator <(Primitive a, Primitive b) => Truth(Compare(a, b) < 0);

    public static Primitive operator >(Primitive a, Primitive b) => Truth(Compare(a, b) > 0);

    public static Primitive operator <=(Primitive a, Primitive b) => Truth(Compare(a, b) <= 0);

    public static Primitive operator >=(Primitive a, Primitive b) => Truth(Compare(a, b) >= 0);

    public static Primitive op_And(Primitive a, Primitive b) => Truth(ConvertToBoolean(a) && ConvertToBoolean(b));

    /// <summary>
    /// Only the exact text "True" counts as true in this stub, while the real library accepts
    /// "true" in any letter case.
    /// </summary>
    public static bool ConvertToBoolean(Primitive value) => value.ToString() == bool.TrueString;

    public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
    {
      var items = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
      items[index.ToString()] = value;
      // The items sit in a dictionary, so an array's ToString gives "0" here, unlike the real
      // library, which keeps an array as one encoded text.
      return new Primitive(null, 0, items);
    }

    public static Primitive GetArrayValue(Primitive array, Primitive index) =>
      array.items != null && array.items.TryGetValue(index.ToString(), out Primitive value) ? value : default(Primitive);

    /// <summary>Numbers compare as numbers, anything else as text.</summary>
    private static int Compare(Primitive a, Primitive b) =>
      a.IsNumber && b.IsNumber ? a.Number.CompareTo(b.Number) : string.CompareOrdinal(a.ToString(), b.ToString());

    private static bool TryReadNumber(string value, out double parsed) =>
      double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed);

    private static Primitive Truth(bool value) => value ? bool.TrueString : bool.FalseString;
  }
}
