/*
 * Exercises the public API the way a caller uses it. Each test first starts a ControlHost, which
 * shows a form hosting a NorteZo. It then makes objects through ObjGeneratorDg, or takes the
 * control's model and view, and checks that written values read back. Reference counts are
 * observed through IGlobalAPI_DG.GetReferenceCount. The using declaration disposes the host at the
 * end of each test, closing every open form.
 */
using TELTALIA;

namespace ELBEZO.Tests
{
    /// <summary>
    /// The API as a caller uses it, from a started control's model, through the engine stand-in.
    /// </summary>
    public class ApiTests
    {
        [Fact]
        public void GeneratorCreatesObjectsWhoseValuesReadBack()
        {
            using ControlHost host = new ControlHost();
            ObjGeneratorDg gen = new ObjGeneratorDg();
            ISphere_DG sphere = gen.Create<ISphere_DG>();
            sphere.Radius = 2.5;
            sphere.Center = new PointDg(1, 2, 3);
            Assert.Equal(2.5, sphere.Radius);
            Assert.True(sphere.Center.Is(1, 2, 3, 1e-12));

            IFrame_DG frame = gen.Create<IFrame_DG>();
            sphere.Location = frame;
            // The origin is set after the frame was assigned, yet the sphere's Location reflects
            // it, so the sphere keeps the frame object itself rather than a copy of its state.
            frame.SetOrigin(4, 5, 6);
            Assert.True(sphere.Location.Origin.Is(4, 5, 6, 1e-12));

            // The string given to Create becomes the entity's GeometryType; Name is independent of
            // it.
            IEntity_DG entity = gen.Create<IEntity_DG>("Box");
            entity.Name = "part";
            Assert.Equal("part", entity.Name);
            Assert.Equal("Box", entity.GeometryType);

            // The view comes from the hosted control rather than from the generator.
            IView_DG view = host.Control.GetView();
            view.ViewingVolume = new BoxDg(0, 1, 2, 3, 4, 5);
            Assert.True(view.ViewingVolume.Is(0, 1, 2, 3, 4, 5, 0));
        }

        [Fact]
        public void ModelKeepsItsEntityList()
        {
            using ControlHost host = new ControlHost();
            IModel_DG model = host.Model;
            IEntity_DG a = host.AddEntity("a");
            IEntity_DG b = host.AddEntity("b");
            // Entities keep insertion order, so "b" added second sits at index 1.
            Assert.Equal(2, model.GetEntityCount());
            Assert.Equal("b", model.GetEntityAt(1).Name);
            Assert.True(model.RemoveEntity(a));
            Assert.Equal(1, model.GetEntityCount());
            // After a is removed the list closes up, moving b from index 1 to index 0.
            Assert.True(model.GetEntityAt(0).IsEqualTo(b));
            // RemoveAll(true) empties the model.
            model.RemoveAll(true);
            Assert.Equal(0, model.GetEntityCount());
        }
    
        [Fact]
        public void ArraysQueriesAndReferencesThroughTheGlobalApi()
        {
            using ControlHost host = new ControlHost();
            // Creating by interface name returns an untyped object, hence the cast; the next
            // assert pins its concrete class.
            IGlobalAPI_DG api = (IGlobalAPI_DG)new ObjGeneratorDg().Create("IGlobalAPI_DG");
            Assert.IsType<GlobalAPI_DG>(api);
            IPointArray_DG points = api.GetGenerator().Create<IPointArray_DG>();
            points.Add(new PointDg(1, 2, 3));
            // The point overload and the three-coordinate overload both append one point.
            points.Add(4, 5, 6);
            Assert.Equal(2, points.Count);
            Assert.True(points.GetPoint(1).Is(4, 5, 6, 1e-12));

            // As<IStdShape_DG> reaches the model through another interface, whose Box makes an
            // entity of type "Box".
            IStdShape_DG shapes = host.Model.As<IStdShape_DG>();
            Assert.IsType<StdShape_DG>(shapes);
            Assert.Equal("Box", shapes.Box(1, 2, 3).GeometryType);
            ISphere_DG sphere = api.GetGenerator().Create<ISphere_DG>();
            int refs = api.GetReferenceCount(sphere);
            IUnk again = sphere.Query("ISphere_DG");
            // Query adds one reference: if refs is 3, the count is 4 after Query and 3 again after
            // Release.
            Assert.Equal(refs + 1, api.GetReferenceCount(sphere));
            ((UnkPi)again).Release();
            Assert.Equal(refs, api.GetReferenceCount(sphere));
            // A released proxy reports null and answers Query with null rather than throwing.
            Assert.True(((UnkPi)again).IsNull());
            Assert.Null(again.Query("ISphere_DG"));
        }

        [Fact]
        public void ProxiesRejectNullArgumentsAndWrapNoZeroHandle()
        {
            using ControlHost host = new ControlHost();
            // Each proxy checks its reference argument and throws ArgumentNullException for null.
            Assert.Throws<ArgumentNullException>(() => host.Model.RemoveEntities(null));
            Assert.Throws<ArgumentNullException>(() => new ObjGeneratorDg().Create<ISphere_DG>().Copy(null));
            Assert.Throws<ArgumentNullException>(() => host.Model.Query(null));
            // A zero handle yields no wrapper, whether looked up by interface name or by handle.
            Assert.Null(UnkPi.GetImplementation("IModel_DG", IntPtr.Zero));
            Assert.Null(UnkPi.GetImplementation(IntPtr.Zero, IntPtr.Zero));
        }
    }
}
