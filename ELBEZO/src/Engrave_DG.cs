/*
 * Wraps a native engraving object reached through the handle m_iNative, keeping no state on the
 * managed side: each property and method forwards to a named IEngrave_DG call through the DgPi
 * helpers. Text, font, size, spacing, depth, orientation and the workpiece entity are read and
 * written through properties. Engrave turns the native int result into a bool.
 */
using static ELBEZO.DgPi;

namespace ELBEZO
{
    internal class Engrave_DG : UnkPi, IEngrave_DG
#pragma warning restore 0108, 0114
    {
        public Engrave_DG(System.IntPtr iNative) : base(iNative)
        {}
        public IEntity_DG Workpiece
        {
            get
            {
                // A zero handle from the native getter gives null. Any other handle gets a fresh
                // Entity_DG wrapper on each read, so two reads return different managed objects.
                var i = DgPi_Ptr_Voi1_0("IEngrave_DG", m_iNative, "GetWorkpiece");
                if( i == System.IntPtr.Zero ) return null;
                return new Entity_DG(i);
            }
            // A value that is not an Entity_DG becomes null after the cast, so Handle() is then called
            // on null; null itself is not checked here.
            set => DgPi_Voi_Ptr1_32("IEngrave_DG", m_iNative, "AttachWorkpiece", (value as Entity_DG).Handle());
        }
        public string Text { get => DgPi_Str_Voi1_13("IEngrave_DG", m_iNative, "GetText"); set => DgPi_Voi_Str1_12("IEngrave_DG", m_iNative, "SetText", value); }
        public double Height { get => DgPi_Dbl_Voi1_41("IEngrave_DG", m_iNative, "GetHeight"); set => DgPi_Voi_Dbl1_44("IEngrave_DG", m_iNative, "SetHeight", value); }
        public double Thickness { get => DgPi_Dbl_Voi1_41("IEngrave_DG", m_iNative, "GetThickness"); set => DgPi_Voi_Dbl1_44("IEngrave_DG", m_iNative, "SetThickness", value); }
        public double Spacing { get => DgPi_Dbl_Voi1_41("IEngrave_DG", m_iNative, "GetSpacing"); set => DgPi_Voi_Dbl1_44("IEngrave_DG", m_iNative, "SetSpacing", value); }
        public double LineSpacingRatio { get => DgPi_Dbl_Voi1_41("IEngrave_DG", m_iNative, "GetLineSpacingRatio"); set => DgPi_Voi_Dbl1_44("IEngrave_DG", m_iNative, "SetLineSpacingRatio", value); }
        public string FontName { get => DgPi_Str_Voi1_13("IEngrave_DG", m_iNative, "GetFontName"); set => DgPi_Voi_Str1_12("IEngrave_DG", m_iNative, "SetFontName", value); }
        public double Depth { get => DgPi_Dbl_Voi1_41("IEngrave_DG", m_iNative, "GetDepth"); set => DgPi_Voi_Dbl1_44("IEngrave_DG", m_iNative, "SetDepth", value); }
        /// <summary>
        /// The ray crosses the boundary in serialised form. SerialiserDouble turns a LineDg into a
        /// pointer for the setter, and the getter rebuilds a LineDg from the pointer the native
        /// call returns.
        /// </summary>
        public LineDg OrientationRay { get => SerialiserDouble.DeSerialiseLineDg(DgPi_Ptr_Voi1_0("IEngrave_DG", m_iNative, "GetOrientationRay"), true); set => DgPi_Voi_Ptr1_32("IEngrave_DG", m_iNative, "SetOrientationRay", SerialiserDouble.Serialise(value)); }
        public void AddTextLine(string line)
        {
            // Unlike the Text setter, this hands a single line to the native AddTextLine call.
            DgPi_Voi_Str1_12("IEngrave_DG", m_iNative, "AddTextLine", line);
        }
        public bool Engrave()
        {
            // Any nonzero native result counts as success, so 1 and -1 both give true and only 0
            // gives false.
            return DgPi_Int_Voi1_31("IEngrave_DG", m_iNative, "Engrave") != 0;
        }
        public void Reset()
        {
            DgPi_Voi_Voi1_15("IEngrave_DG", m_iNative, "Reset");
        }
    }
}
