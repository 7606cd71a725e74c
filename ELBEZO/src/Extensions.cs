using System;
using System.Linq;
using TELTALIA;

namespace ELBEZO
{
    /// <summary>
    /// Class Extensions.
    /// Cast to Create from generator or obj with interface.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Queries the specified object.
        /// </summary>
        /// <typeparam name="T">The type returned.</typeparam>
        /// <param name="obj">The object.</param>
        /// <returns>T.</returns>
        public static T Query<T>(this IUnk obj)
        {
            // The interface is looked up by the simple type name, so T must be named exactly as
            // the native side knows it; namespaces are ignored.
            return (T)obj.Query(typeof(T).Name);
        }

        /// <summary>
        /// Queries the specified object.
        /// </summary>
        /// <typeparam name="T">The type returned.</typeparam>
        /// <param name="obj">The object.</param>
        /// <returns>T.</returns>
        public static T As<T>(this IUnk obj)
        {
            // Same lookup as Query; the cast throws if the returned object does not implement T.
            return (T)obj.Query(typeof(T).Name);
        }
        /// <summary>
        /// The native generator builds objects by type name, so T's simple name must be one it
        /// recognizes.
        /// </summary>
        public static T Create<T>(this IObjectGenerator_DG gen)
        {
            string type = typeof(T).Name;
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)gen.Create(type);
        }

        public static T Create<T>(this IObjectGenerator_DG gen, IUnk iParam)
        {
            string type = typeof(T).Name;
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)gen.Create(type, iParam);
        }

        public static T Create<T>(this IObjectGenerator_DG gen, IDictionary_DG context)
        {
            string type = typeof(T).Name;
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)gen.Create(type, context);
        }

        /// <summary>
        /// Creates the specified generation using the geometry type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gen">The generator.</param>
        /// <param name="type">The geometry type.</param>
        /// <returns>T.</returns>
        public static T Create<T>(this IObjectGenerator_DG gen, string type)
        {
            // The geometry type is applied only when T is IEntity_DG; for any other T the type
            // argument is ignored.
            string name = typeof(T).Name;
            IUnk pUnk = gen.Create(name);
            if (name == "IEntity_DG")
            {
                IEntity_DG piObj = (IEntity_DG)pUnk.Query("IEntity_DG");
                // The result of Query is null-checked, so an entity lacking the interface is
                // returned with no geometry type set.
                if (piObj != null) piObj.GeometryType = type;
            }
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)pUnk;
        }

        /// <summary>
        /// Creates the specified generation.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gen">The generator.</param>
        /// <returns>T.</returns>
        public static T Create<T>(this ObjGeneratorDg gen)
        {
            string type = typeof(T).Name;
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)gen.Create(type);
        }

        public static T Create<T>(this ObjGeneratorDg gen, IUnk iParam)
        {
            string type = typeof(T).Name;
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)gen.Create(type, iParam);
        }

        public static T Create<T>(this ObjGeneratorDg gen, IDictionary_DG context)
        {
            string type = typeof(T).Name;
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)gen.Create(type, context);
        }

        /// <summary>
        /// Creates the specified generation using the geometry type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gen">The generator.</param>
        /// <param name="type">The geometry type.</param>
        /// <returns>T.</returns>
        public static T Create<T>(this ObjGeneratorDg gen, string type)
        {
            // Mirrors the IObjectGenerator_DG overload: type is used only when T is IEntity_DG.
            string name = typeof(T).Name;
            IUnk pUnk = gen.Create(name);
            if (name == "IEntity_DG")
            {
                IEntity_DG piObj = (IEntity_DG)pUnk.Query("IEntity_DG");
                if (piObj != null) piObj.GeometryType = type;
            }
            //set here a debugger and inspect accessible types, when an exception occurs 
            return (T)pUnk;
        }

        /// <summary>
        /// Copies the entities into a new engine entity array, for the model calls that take one.
        /// </summary>
        internal static EntityArray_DG ToDgArray(this IEnumerable<IEntity_DG> entities, IModel_DG model)
        {
            IEntityArray_DG array = new ObjGeneratorDg().Create<IEntityArray_DG>();
            foreach (IEntity_DG entity in entities)
                array.Add(entity);
            return (EntityArray_DG)array;
        }

        /// <summary>
        /// Copies the points into a new engine point array, for the shape calls that take one.
        /// </summary>
        internal static PointArray_DG ToDgArray(this List<PointDg> points, IModel_DG model)
        {
            IPointArray_DG array = new ObjGeneratorDg().Create<IPointArray_DG>();
            foreach (PointDg point in points)
                array.Add(point);
            return (PointArray_DG)array;
        }

        /// <summary>
        /// Formats the origin and the three axes to four decimals; the strings are built but never
        /// output or returned.
        /// </summary>
        public static void Pr<T>(this IFrame_DG fr)
        {
            PointDg o = fr.Origin;
            string sOR = String.Format("Or: {0:0.0000}, {1:0.0000}, {2:0.0000}", o[0], o[1], o[2]);
            for (int i = 0; i < 3; i++)
            {
                VectDg v = fr.GetAxis(i);
                string sV = String.Format("{0:0.0000}, {1:0.0000}, {2:0.0000}", v[0], v[1], v[2]);
            }
        }


    }
}
