using System;

namespace EltaVio.Utilities.ColorUtilities
{
  /// <summary>
  /// Class witch take R G B components for setting color
  /// </summary>
  public class ColorRGB
  {
    public Byte R;
    public Byte G;
    public Byte B;
    public Byte A;

    /// <summary>
    /// A new instance defaults to opaque white.
    /// </summary>
    public ColorRGB()
    {
      this.R = 255;
      this.G = 255;
      this.B = 255;
      this.A = 255;
    }

    public ColorRGB(System.Drawing.Color value)
    {
      this.R = value.R;
      this.G = value.G;
      this.B = value.B;
      this.A = value.A;
    }
    static public implicit operator System.Drawing.Color(ColorRGB rgb)
    {
      return System.Drawing.Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
    }
    static public explicit operator ColorRGB(System.Drawing.Color c)
    {
      return new ColorRGB(c);
    }

    /// <summary>
    /// Set Hsl (Hue Saturation Luminance) color 
    /// </summary>
    /// <param name="H">Hue value - 0-1</param>
    /// <param name="S">Saturation value - 0-1</param>
    /// <param name="L">Luminance value - 0-1</param>
    /// <returns></returns>
    static public ColorRGB FromHSL(double H, double S, double L)
    {
      return FromHSLA(H, S, L, 1);
    }
    /// <summary>
    /// Change Hsl (Hue Saturation Luminance) color to rgb
    /// </summary>
    /// <param name="H">Hue value - 0-1</param>
    /// <param name="S">Saturation value - 0-1</param>
    /// <param name="L">Luminance value - 0-1</param>
    /// <returns></returns>
    static public ColorRGB FromHSLA(double H, double S, double L, double A)
    {
      // Only the upper bound of alpha is clamped. A negative alpha still reaches Convert.ToByte
      // below and throws.
      if (A > 1)
        A = 1;
      double v;
      double r, g, b;

      r = L;   // default to gray
      g = L;
      b = L;
      // v is the largest channel value. For example, L=0.5 and S=1 give v=1, then m=0, which is
      // pure hue at full saturation.
      v = (L <= 0.5) ? (L * (1.0 + S)) : (L + S - L * S);
      // When v is 0 (L=0), the grey default of black is kept and the division by v below never
      // runs.
      if (v > 0)
      {
        double m;
        double sv;
        int sextant;
        double fract, vsf, mid1, mid2;

        m = L + L - v;
        sv = (v - m) / v;
        // Hue 1 wraps round to hue 0 (red), so the sextant stays within the cases below.
        H = H * 6.0 % 6.0;
        sextant = (int)H;
        fract = H - sextant;
        vsf = v * sv * fract;
        mid1 = m + vsf;
        mid2 = v - vsf;

        switch (sextant)
        {
          case 0:
            r = v;
            g = mid1;
            b = m;
            break;
          case 1:
            r = mid2;
            g = v;
            b = m;
            break;
          case 2:
            r = m;
            g = v;
            b = mid1;
            break;
          case 3:
            r = m;
            g = mid2;
            b = v;
            break;
          case 4:
            r = mid1;
            g = m;
            b = v;
            break;
          case 5:
            r = v;
            g = m;
            b = mid2;
            break;
        }
      }
      // Convert.ToByte rounds and throws OverflowException if a channel falls outside 0..255, for
      // example with L or S above 1 or an alpha below 0.
      return new ColorRGB() { R = System.Convert.ToByte(r * 255.0f), G = System.Convert.ToByte(g * 255.0f), B = System.Convert.ToByte(b * 255.0f), A = System.Convert.ToByte(A * 255.0f) };
    }

    /// <summary>
    /// Hue value - 0-1
    /// </summary>
    public float H
    {
      get
      {
        System.Drawing.Color color = this;  
        // GetHue returns degrees in 0..360, so dividing by 360 brings it into the 0..1 range
        // FromHSLA expects.
        return color.GetHue() / 360;
      }
    }
    /// <summary>
    /// Saturation value - 0-1
    /// </summary>
    public float S
    {
      get
      {
        System.Drawing.Color color = this;
        return color.GetSaturation();
      }
    }
    /// <summary>
    /// Luminance value - 0-1
    /// </summary> 
    public float L
    {
      get
      {
        System.Drawing.Color color = this; 
        // GetBrightness is the HSL lightness, (max+min)/2, so it round-trips with the L passed to
        // FromHSLA.
        return color.GetBrightness();
      }
    }
  }
}
