/*
 * Three boolean options, all false by default, with no behaviour of their own.
 */
namespace ELBEZO {
  public class MetrIsCloserThanContext_DG {
    public bool includeChildren;
    public bool further;
    public bool quickCheck;
  }
}
