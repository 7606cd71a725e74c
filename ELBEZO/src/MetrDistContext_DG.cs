/*
 * Sequential-layout options: two flags, a tolerance defaulting to Cs.Tol2 and precision to 1e-8.
 */
using System.Runtime.InteropServices;
namespace ELBEZO {
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  public class MetrDistContext_DG {
    public bool includeChildren;
    public bool needAll;
    public double tolerance = Cs.Tol2;
    public double precision = 1e-8;
  }
}
