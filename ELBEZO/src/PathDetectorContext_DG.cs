/*
 * Sequential-layout options: decreasingStart defaults to true, minDistToler to 0.0001, precision
 * to 1e-8.
 */
using System.Runtime.InteropServices;

namespace ELBEZO {
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  public class PathDetectorContext_DG {
    public bool decreasingStart = true;
    public double minDistToler = 0.0001, precision = 1e-8;
  }
}
