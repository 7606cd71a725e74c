/*
 * A two-component vector or point backed by a two-element double array. Set, Offset, Normalize,
 * Rotate, Translate and similar methods change the instance in place, while the Get* methods and
 * the operators return new instances, often by copying and then calling the in-place method.
 * Tolerance tests default to Cs.Tol and compare strictly below it; Is, IsSame and IsZero use the
 * largest coordinate difference, while Dist and Norm are Euclidean. Being a class, a shared
 * instance shares every change.
 */
using System.Diagnostics;

namespace ELBEZO {
  [DebuggerDisplay("[{m_x[0]}, {m_x[1]}]")]
  public class T2DDg {

    private double[] m_x;
    public T2DDg() {
      m_x = new double[2];
    }
    public T2DDg(double x, double y) {
      m_x = new double[2];
      m_x[0] = x;
      m_x[1] = y;
    }
    public T2DDg(T2DDg v) {
      if (v == null)
        throw new System.ArgumentException("Null parameter in T2DDg(T2DDg)");
      m_x = new double[2];
      m_x[0] = v[0];
      m_x[1] = v[1];
    }

    public T2DDg(bool random) : this() {
      // Each coordinate comes from Cs.Rand.
      if (random)
        MakeRandom();
    }

    public void Get(out double x, out double y) {
      x = m_x[0];
      y = m_x[1];
    }
    public double Get(int i) {
      return m_x[i];
    }
    /// <summary>
    /// Copies the values, so this and v stay independent afterwards.
    /// </summary>
    public void Copy(T2DDg v) {  Set(v[0], v[1]); }
    public double Product(T2DDg pt) {
      return m_x[0] * pt.m_x[0] + m_x[1] * pt.m_x[1];
    }
    // CrossProduct for 2-dim is reduced as:
    //  | ijk |
    //  | m[A][0] m[A][1] m[A][2] |
    //  | m[B][0] m[B][1] m[B][2] |
    public double CrossProduct(T2DDg v) {
      // Example: (1,0) with (0,1) gives 1 and swapping them gives -1; the sign tells which side v
      // lies on.
      return m_x[0] * v[1] - m_x[1] * v[0];
    }
    public double Dist(T2DDg pt) {
      double dx = this[0] - pt[0];
      double dy = this[1] - pt[1];
      return System.Math.Sqrt(dx * dx + dy * dy);
    }
    /// <summary>
    /// Chebyshev distance: (0,0) to (3,-4) is 4 here but 5 by Dist.
    /// </summary>
    private double DistMax(T2DDg pt) {
      double DistX = System.Math.Abs(this[0] - pt[0]);
      double DistY = System.Math.Abs(this[1] - pt[1]);
      return System.Math.Max(DistX, DistY);
    }

    public void Set(double x, double y) { this[0] = x; this[1] = y; }

    public bool Is(double x, double y) {
      return this.Is(x, y, Cs.Tol);
    }
    public bool Is(double x, double y, double tolerance) {
      // Strictly less: a difference exactly equal to tolerance is not a match.
      return this.DistMax(new T2DDg(x, y)) < tolerance;
    }
    public bool IsSame(T2DDg pt) {
      return this.IsSame(pt, Cs.Tol);
    }
    public bool IsSame(T2DDg pt, double tolerance) {
      return this.DistMax(pt) < tolerance;
    }

    /// <summary>
    /// Index must be 0 or 1; anything else throws IndexOutOfRangeException from the array.
    /// </summary>
    public double this[int index] {
      get { return m_x[index]; }
      set { m_x[index] = value; }
    }
    public double Norm() {
      return System.Math.Sqrt(Product(this));
    }
    public double NormSquare() {
      return Product(this);
    }
    public double NormMax() {
      return System.Math.Max(
        System.Math.Abs(m_x[0]), System.Math.Abs(m_x[1]));
    }
    public bool Normalize() {
      return Normalize(Cs.Tol);
    }
    public bool Normalize(double tolerance) {
      double norm = Norm();
      // Below tolerance the vector is left unchanged and false is returned; otherwise (3,4)
      // becomes (0.6,0.8).
      if (norm < tolerance)
        return false;
      m_x[0] /= norm;
      m_x[1] /= norm;
      return true;
    }
    public T2DDg GetNormalized() {
      T2DDg ret = new T2DDg(this);
      // The result is not checked, so a near-zero vector comes back as an unchanged copy.
      ret.Normalize();
      return ret;
    }

    public T2DDg GetOffsetVector(T2DDg pt) {
      // Vector from this point to pt, pt minus this.
      return new T2DDg(pt[0] - m_x[0], pt[1] - m_x[1]);
    }
    public T2DDg GetOffset(T2DDg vectBy) {
      return new T2DDg(m_x[0] + vectBy[0], m_x[1] + vectBy[1]);
    }
    public T2DDg GetOffset(T2DDg direction, double distance) {
      // direction is not normalised, so the actual shift is distance times its length.
      T2DDg vect = distance * direction;
      return GetOffset(vect);
    }

    public void Offset(T2DDg vectBy) {
      m_x[0] += vectBy[0];
      m_x[1] += vectBy[1];
    }
    public static T2DDg operator *(double m, T2DDg v) {
      return new T2DDg(v[0] * m, v[1] * m);
    }
    public static T2DDg operator +(T2DDg pt, T2DDg v) {
      return new T2DDg(pt[0] + v[0], pt[1] + v[1]);
    }
    public static T2DDg operator -(T2DDg pt, T2DDg v) {
      return new T2DDg(pt[0] - v[0], pt[1] - v[1]);
    }

    public bool IsZero() { return this.IsZero(Cs.Tol); }
    public bool IsZero(double tolerance) {
      return NormMax() < tolerance;
    }
    public bool IsCollinear(T2DDg v) {
      return this.IsCollinear(v, Cs.Tol);
    }
    public bool IsCollinear(T2DDg v, double tolerance) {
      // Uses the raw cross product, so the threshold scales with both lengths; opposite directions
      // count as collinear too.
      return System.Math.Abs(CrossProduct(v)) < tolerance;
    }
    public bool IsOrtho(T2DDg pt) {
      return System.Math.Abs(Product(pt)) < Cs.Tol;
    }
    public bool IsOrtho(T2DDg pt, double tolerance) {
      return System.Math.Abs(Product(pt)) < tolerance;
    }

    public void SwapDirection() {
      m_x[0] = -m_x[0];
      m_x[1] = -m_x[1];
    }

    public void MakeRandom() {
      for (int i = 0; i < 2; i++)
        m_x[i] = Cs.Rand();
    }

    public bool IsUnitary() { return IsUnitary(Cs.Tol); }
    public bool IsUnitary(double tolerance) {
      // Compares the squared norm with 1, which avoids a square root.
      return System.Math.Abs(NormSquare() - 1) < tolerance;
    }

    public T2DDg GetVectorProjection(T2DDg v) {
      // Projects v onto this vector's direction: this (2,0) and v (3,5) give (3,0). A near-zero
      // this gives (0,0).
      if (this.Norm() < Cs.Tol)
        return new T2DDg();
      T2DDg direction = this.GetNormalized();
      return new T2DDg(direction.Product(v) * direction);
    }
    public void SwapCoordinates() {
      double temp = m_x[0];
      m_x[0] = m_x[1];
      m_x[1] = temp;
    }
    public void MakeOrtho() {
      // (x,y) becomes (-y,x), a quarter turn counter-clockwise: (1,0) becomes (0,1).
      SwapCoordinates();
      m_x[0] *= -1;
    }
    public T2DDg GetOrtho() {
      T2DDg ret = new T2DDg(this);
      ret.MakeOrtho();
      return ret;
    }
    /// <summary>
    /// Returns Cs.Inf as a sentinel for a zero-length input or a cosine out of range. A cosine
    /// within Cs.Tol beyond ±1 is rounding, and is taken as ±1.
    /// </summary>
    public double Angle(T2DDg v) {
      double dot = Product(v);
      double norm2 = v.Norm();
      double norm1 = Norm();
      if (Cs.IsZero(norm1) || Cs.IsZero(norm2))
        return Cs.Inf;
      dot /= norm2;
      dot /= norm1;
      if (dot > 1 + Cs.Tol)
        return Cs.Inf;
      if (dot < -1 - Cs.Tol)
        return Cs.Inf;

      // The result is unsigned, between 0 and π: (1,0) and (0,1) give π/2 in either order.
      return System.Math.Acos(System.Math.Max(-1.0, System.Math.Min(1.0, dot)));
    }
    public void Rotate(double angle) {
      // Turns counter-clockwise by angle in radians. Both new coordinates are computed from the
      // old ones before either is stored; (1,0) rotated by π/2 gives about (0,1).
      double s = System.Math.Sin(angle);
      double c = System.Math.Cos(angle);
      double dNewX = c * m_x[0] - s * m_x[1];
      double dNewY = s * m_x[0] + c * m_x[1];
      m_x[0] = dNewX;
      m_x[1] = dNewY;
    }

    public T2DDg GetRotated(double angle) {
      T2DDg ret = new T2DDg(this);
      ret.Rotate(angle);
      return ret;
    }

    public void Translate(double dx, double dy) {
      // Same effect as Offset.
      m_x[0] += dx;
      m_x[1] += dy;
    }
    public void Translate(T2DDg v) {
      Translate(v[0], v[1]);
    }
    public T2DDg GetTranslated(T2DDg v) {
      T2DDg ret = new T2DDg(this);
      ret.Translate(v);
      return ret;
    }
  } // class T2DDg
} // namespace ELBEZO
