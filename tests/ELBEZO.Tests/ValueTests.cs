using ELBEZO;
using TELTALIA;

namespace ELBEZO.Tests
{
    public class ValueTests
    {
        [Fact]
        public void LineProjectsAndRotatesPoints()
        {
            LineDg line = new LineDg(new PointDg(1, 0, 0), new VectDg(0, 0, 2));
            PointDg p = new PointDg(3, 0, 5);
            double t = line.ProjectPoint(ref p);
            Assert.Equal(5, t, 9);
            Assert.True(p.Is(1, 0, 5, 1e-9));
            PointDg q = new PointDg(2, 0, 0);
            line.RotatePoint(ref q, Math.PI / 2);
            Assert.True(q.Is(1, 1, 0, 1e-9));
        }
    }
}
