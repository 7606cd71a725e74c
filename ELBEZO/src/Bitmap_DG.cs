/*
 * Bitmap header fields in fixed sequential order, so native code sees them in declared order.
 */
namespace ELBEZO {
  using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  public class Bitmap_DG {
    public int type;
    public int width;
    public int height;
    public int widthBytes;
    public short planes;
    public short bitsPixel;
  }
}
