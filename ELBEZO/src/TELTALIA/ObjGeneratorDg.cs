/*
 * Wraps the object generator obtained through DgPi, so callers can create objects by type name
 * alone, with a parameter object, or with a dictionary context.
 */
using System;
using ELBEZO;

namespace TELTALIA
{
    public class ObjGeneratorDg
    {
        public ObjGeneratorDg() 
        {
            // The modules are started before the generator is requested.
            DynaModuleNorteZo.StartTeltaliaModulesSafe();

            IntPtr piGen = DgPi.DgPi_Ptr_Voi1_0(string.Empty, IntPtr.Zero, "GetGenerator");
            m_iGen = new ObjectGenerator_DG(piGen);
        }

        public IUnk? Create(string type)
        {
            return m_iGen.Create(type);
        }

        public IUnk? Create(string type, IUnk iParam)
        {
            return m_iGen.Create(type, iParam);
        }

        public IUnk? Create(string type, IDictionary_DG context)
        {
            return m_iGen.Create(type, context);
        } 
     
        private IObjectGenerator_DG m_iGen;
    } // class ObjGeneratorDg
}
