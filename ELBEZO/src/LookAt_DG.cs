using System;

namespace ELBEZO
{
    internal class LookAt_DG : UnkPi, ILookAt_DG
    {
        public LookAt_DG(IntPtr iNative) : base(iNative)
        {
        }

        public void LookAt(PointDg point, VectDg directionUp)
        {
            DgPi.DgPi_Voi_Ptr2_50("ILookAt_DG", m_iNative, "LookAt",
                SerialiserDouble.Serialise(point), SerialiserDouble.Serialise(directionUp));
        }

        public void LookAtEntity(IEntity_DG entity, VectDg directionUp)
        {
            if (entity == null) { throw new ArgumentNullException("entity"); }
            DgPi.DgPi_Voi_Ptr2_50("ILookAt_DG", m_iNative, "LookAtEntity",
                (entity as Entity_DG).Handle(), SerialiserDouble.Serialise(directionUp));
        }

        public void LookAtFrame(IFrame_DG frame, VectDg directionUp)
        {
            if (frame == null) { throw new ArgumentNullException("frame"); }
            DgPi.DgPi_Voi_Ptr2_50("ILookAt_DG", m_iNative, "LookAtFrame",
                (frame as Frame_DG).Handle(), SerialiserDouble.Serialise(directionUp));
        }

        public void LookAtEntities(IEntityArray_DG entities, VectDg directionUp)
        {
            if (entities == null) { throw new ArgumentNullException("entities"); }
            DgPi.DgPi_Voi_Ptr2_50("ILookAt_DG", m_iNative, "LookAtEntities",
                (entities as EntityArray_DG).Handle(), SerialiserDouble.Serialise(directionUp));
        }
    }
}
