using System;
using System.Drawing;

namespace ELBEZO
{
    /// <summary>
    /// Represents a rectangle color block to be used with active sketching and other view enhancements.
    /// </summary>
    internal class RectangleColor_DG : UnkPi, IRectangleColor_DG
    {
        /// <summary>
        /// Constructor for internal use.
        /// </summary>
        /// <param name="iNative">The native object.</param>
        public RectangleColor_DG(IntPtr iNative)
          : base(iNative)
        {
        }

        /// <summary>
        /// Stock presets, that is a simple dual toned blocked, gradient or neon style.
        /// </summary>
        /// <param name="style">The block style.</param>
        /// <param name="color0">The base color.</param>
        /// <param name="color1">The additional color to blend with, if blocked the end point colors will still
        /// become the average color amongst the lot.</param>
        public void SetStockStyle(ColorRectangleStockStyle style, Color color0, Color color1)
        {
            // Each colour channel is scaled from 0 to 255 into 0.0 to 1.0, so 128 becomes about
            // 0.502, with red, green, blue, alpha order for both colours.
            DgPi.DgPi_Voi_Int1Dbl8_115("IRectangleColor_DG", m_iNative,
              "SetStockStyle", (int)style,
              color0.R / 255.0,
              color0.G / 255.0,
              color0.B / 255.0,
              color0.A / 255.0,
              color1.R / 255.0,
              color1.G / 255.0,
              color1.B / 255.0,
              color1.A / 255.0);
        }

        /// <summary>
        /// Sets the total number of colors to be used with the specific side provided.
        /// </summary>
        /// <param name="side">The side of the rectangle. So in a rectangle AB, AC, BD, CD the sides
        /// are AC, AB, CD, BD.</param>
        /// <param name="count">The count of colors to be used. This includes all color stops.</param>
        public void SetColorCount(RectangleSide side, int count)
        {
            DgPi.DgPi_Voi_Int2_33("IRectangleColor_DG", m_iNative,
              "SetColorCount", (int)side, count);
        }

        /// <summary>
        /// Gets the total color count in use.
        /// </summary>
        /// <param name="side">The rectangle side queried. So in a rectangle AB, AC, BD, CD the sides
        /// are AC, AB, CD, BD.</param>
        /// <returns>The count of colors in use.</returns>
        public int GetColorCount(RectangleSide side)
        {
            return (int)DgPi.DgPi_Int_Int1_11("IRectangleColor_DG", m_iNative,
              "GetColorCount", (int)side);
        }

        /// <summary>
        /// Sets the color to be used given the index, the location and the color provided.
        /// </summary>
        /// <param name="side">The side to be used. So in a rectangle AB, AC, BD, CD the sides
        /// are AC, AB, CD, BD.</param>
        /// <param name="index">The color index.</param>
        /// <param name="location">The offset in which the colors apply over the range of the side.
        /// The side range is 1.0, so the color cannot be negative and <= 1. This is typically ordered
        /// in the index you adopt.</param>
        /// <param name="color">The color.</param>
        public void SetColor(RectangleSide side, int index, float location, Color color)
        {
            // The location is widened to double and the colour is scaled to 0.0 to 1.0 in red,
            // green, blue, alpha order.
            DgPi.DgPi_Voi_Int2Dbl5_114("IRectangleColor_DG", m_iNative, "SetColor", (int)side,
              index, (double)location, color.R / 255.0, color.G / 255.0, color.B / 255.0, color.A / 255.0);
        }

        /// <summary>
        /// Gets the color with the specific index, returning also the location which the color applies 
        /// over the range of the side.
        /// </summary>
        /// <param name="side">The side to be used. So in a rectangle AB, AC, BD, CD the sides
        /// are AC, AB, CD, BD.</param>
        /// <param name="index">The color index.</param>
        /// <param name="location">The offset in which the color starts along the range of the side.
        /// This will always be the center of where the color will dispay, but the range will extend 
        /// to the adjacent colors.</param>
        /// <returns>The color.</returns>
        public Color GetColor(RectangleSide side, int index, out float location)
        {
            // A five-double buffer receives red, green, blue, alpha and location in that order.
            IntPtr iColor = SerialiserDouble.Serialise(new double[5]);
            
            DgPi.DgPi_Voi_Int2Ptr1_55("IRectangleColor_DG", m_iNative, "GetColor", 
                (int)side, index, iColor);

            var (r, g, b, a, loc) = 
                SerialiserDouble.DeSerialiseIntPtr<double>(iColor, 
                    5, freeMemory: true);

            // The location is narrowed from double to float.
            location = (float)loc;


            // Channels are scaled back by 255 and rounded, so 0.502 becomes 128 and 0.999
            // becomes 255; FromArgb throws if a value falls outside 0 to 255.
            return Color.FromArgb(
                (int)Math.Round(a * 255),
                (int)Math.Round(r * 255),
                (int)Math.Round(g * 255),
                (int)Math.Round(b * 255));
        }
    }
}
