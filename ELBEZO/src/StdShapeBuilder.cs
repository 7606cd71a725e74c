/*
 * Builds standard shapes and adds each one to a model as a named entity placed at a chosen origin.
 * Most shape methods pick one of two paths from the flag given at construction. When the flag is
 * set, they make the typed IStdShape_DG call on the model. Otherwise they make a DgPi call naming
 * the IStdShape_DG interface, the shape's native handle and a method string, and wrap a non-zero
 * result in an Entity_DG. Each built entity goes through Setup, which applies the current name and
 * origin. These settings persist between calls, so SetObjectName and SetEntityLocalFrameOrigin
 * must come before the shape call they should affect.
 */
using System;
using System.Collections.Generic;
using TELTALIA;

namespace ELBEZO
{
	internal class StdShapeBuilder
	{
		private IModel_DG	m_model;
		private string		m_name;
		private PointDg		m_origin;
		private bool m_useBSplines;

		/// <summary>
		/// The model viewed as its standard-shape interface; ShapePtr is that object's native
		/// handle, which every DgPi call here passes on.
		/// </summary>
		private IStdShape_DG Shape => m_model.As<IStdShape_DG>();
		private IntPtr ShapePtr => (Shape as StdShape_DG).Handle();

		public StdShapeBuilder(IModel_DG model, bool useBSplines)
		{
			m_model = model;
			m_name = "";
			m_useBSplines = useBSplines;
			m_origin = new PointDg();
		}

		public void SetObjectName(String name)
		{
			m_name = name;
		}

		public void SetEntityLocalFrameOrigin(PointDg origin)
		{
			m_origin = origin;
		}

		public void Cylinder(double radius, double height)
		{
			// A cylinder is built as a cone whose base and top radii are equal.
			this.Cone(radius, radius, height);
		}

		public void Cone(double baseRadius, double topRadius, double height)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
				entity = Shape.Cylinder(baseRadius, topRadius, height);
			}
			else
			{
				// A zero handle leaves entity null, and Setup then adds nothing, so a failed shape
				// is dropped without an error.
				var piEntity = DgPi.DgPi_Ptr_Dbl3_121(s_iStdShapeDg, ShapePtr, "SORCylinder", baseRadius, topRadius, height);
				if (piEntity != IntPtr.Zero)
				{
					entity = new Entity_DG(piEntity);
				}
			}

			Setup(entity);
		}

		public void Disk(double innerRadius, double outerRadius)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
				entity = Shape.Disk(innerRadius, outerRadius);
			}
			else
			{
				var piEntity = DgPi.DgPi_Ptr_Dbl2_122(s_iStdShapeDg, ShapePtr, "SORDisk", innerRadius, outerRadius);
				if (piEntity != IntPtr.Zero)
				{
					entity = new Entity_DG(piEntity);
				}
			}

			Setup(entity);
		}

		public void Sphere(double radius)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
				entity = Shape.Sphere(radius);
			}
			else
			{
				var piEntity = DgPi.DgPi_Ptr_Dbl1_59(s_iStdShapeDg, ShapePtr, "SORSphere", radius);
				if (piEntity != IntPtr.Zero)
				{
					entity = new Entity_DG(piEntity);
				}
			}

			Setup(entity);
		}

		public void Box(double width, double height, double length)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
				entity = Shape.Box(width, height, length);
			}
			else
			{
				var piEntity = DgPi.DgPi_Ptr_Dbl3_121(s_iStdShapeDg, ShapePtr, "SORBox", width, height, length);
				if (piEntity != IntPtr.Zero)
				{
					entity = new Entity_DG(piEntity);
				}
			}

			Setup(entity);
		}

		public void Torus(double radius, double radiusTube)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
				entity = Shape.Torus(radius, radiusTube);
			}
			else
			{
				var piEntity = DgPi.DgPi_Ptr_Dbl2_122(s_iStdShapeDg, ShapePtr, "SORTorus", radius, radiusTube);
				if (piEntity != IntPtr.Zero)
				{
					entity = new Entity_DG(piEntity);
				}
			}

			Setup(entity);
		}

		public void Triangle(PointDg point1, PointDg point2, PointDg point3)
		{
			IEntity_DG? entity = null;
			if(m_useBSplines)
			{
				entity = Shape.Triangle(point1, point2, point3);
			}
		 	else
			{
                // Points are handed to the native call in their SerialiserDouble form rather than
                // as objects.
                var piEntity = DgPi.DgPi_Ptr_Ptr3_124(s_iStdShapeDg, ShapePtr, "SORTriangle",
                    SerialiserDouble.Serialise(point1),
                    SerialiserDouble.Serialise(point2),
                    SerialiserDouble.Serialise(point3));
                if (piEntity != IntPtr.Zero)
                {
                    entity = new Entity_DG(piEntity);
                }
            }

			Setup(entity);
		}

		public void Polygon(IPointArray_DG points)
		{
            // Both paths pass the array's native handle; only the flagged path also passes the
            // model's handle.
            IntPtr piPointArray = (points as PointArray_DG).Handle();

            IntPtr piEntity = m_useBSplines
				? DgPi.DgPi_Ptr_Ptr2_123(s_iStdShapeDg, ShapePtr, "Polygon1",
					piPointArray,
					(m_model as Model_DG).Handle())
                : DgPi.DgPi_Ptr_Ptr1_36(s_iStdShapeDg, ShapePtr, "SORPolygon",
					piPointArray);

            IEntity_DG? entity = piEntity != IntPtr.Zero
                ? new Entity_DG(piEntity)
                : null;

            Setup(entity);
        }

		public void Line(PointDg point1, PointDg point2)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
                entity = Shape.Line(point1, point2);
            }
			else
			{
                var piEntity = DgPi.DgPi_Ptr_Ptr2_123(s_iStdShapeDg, ShapePtr, "SORLine",
					SerialiserDouble.Serialise(point1),
					SerialiserDouble.Serialise(point2));
                if (piEntity != IntPtr.Zero)
                {
                    entity = new Entity_DG(piEntity);
                }
            }

			Setup(entity);
		}

		public void Ray(PointDg origin, PointDg direction)
		{
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
                // LineInf takes a VectDg, so the direction point's three components are copied
                // into one.
                entity = Shape.LineInf(origin, new VectDg(direction[0], direction[1], direction[2]), true);
            }
			else
			{
                IntPtr piEntity = DgPi.DgPi_Ptr_Int1Ptr2_126(s_iStdShapeDg, ShapePtr, "SORLineInf", 1,
					SerialiserDouble.Serialise(origin),
					SerialiserDouble.Serialise(direction));
                if (piEntity != IntPtr.Zero)
                {
                    entity = new Entity_DG(piEntity);
                }
            }

			Setup(entity);
		}

		public void Circle(double radius)
        {
			IEntity_DG? entity = null;
			if (m_useBSplines)
			{
                entity = Shape.Circle(radius);
            }
			else
			{
				var piEntity = DgPi.DgPi_Ptr_Dbl1_59(s_iStdShapeDg, ShapePtr, "SORCircle", radius);
                if (piEntity != IntPtr.Zero)
                {
                    entity = new Entity_DG(piEntity);
                }
            }

			Setup(entity);
		}

		public void Ellipse(double bigRadius, double smallRadius)
		{
            IEntity_DG? entity = null;
            if (m_useBSplines)
            {
                entity = Shape.Ellipse(bigRadius, smallRadius);
            }
            else
            {
                var piEntity = DgPi.DgPi_Ptr_Dbl2_122(s_iStdShapeDg, ShapePtr, "SOREllipse", bigRadius, smallRadius);
                if (piEntity != IntPtr.Zero)
                {
                    entity = new Entity_DG(piEntity);
                }
            }

            Setup(entity);
        }

		/// <summary>
		/// Ignores the B-spline flag. The point set is created through the generator as a
		/// PointArray entity, and nothing is added if the generator returns null.
		/// </summary>
		public void PointSet(IList<PointDg> points, IObjectGenerator_DG objectGenerator)
		{
			var entity = objectGenerator.Create<IEntity_DG>("PointArray");
			if (entity == null)
			{
				return;
			}

			var pointArray = entity.Query<IPointArray_DG>();
            // Sizes the array to the list before each point is written by index.
            pointArray.Count = points.Count;

			for(int i = 0; i < points.Count; ++i)
			{
				pointArray.SetPoint(i, points[i]);
			}

			// A missing appearance leaves the defaults in place, and the entity is still added.
			var appearance = entity.GetAppearance();
			if (appearance != null)
			{
				appearance.PointWidth = 6;
				appearance.Color = System.Drawing.Color.Black;
			}

			Setup(entity);
		}

		/// <summary>
		/// Common last step. A null entity is ignored; otherwise its frame origin and name are set
		/// from the builder's current values before it is added, so the model receives it already
		/// placed and named.
		/// </summary>
		private void Setup(IEntity_DG? entity)
		{
			if (entity == null)
			{
				return;
			}

			entity.As<IFrame_DG>().SetOrigin(m_origin[0], m_origin[1], m_origin[2]);
			entity.Name = m_name;

			m_model.AddEntity(entity);
		}

        private const string s_iStdShapeDg = "IStdShape_DG";
    }
}
