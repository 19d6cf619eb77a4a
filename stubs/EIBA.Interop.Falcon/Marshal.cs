// Stand-in for the COM runtime's release of Falcon objects. The stand-in's Falcon objects are
// plain objects with nothing to release, and System.Runtime.InteropServices.Marshal throws on
// anything that is not a COM object. This class sits in the FALCON namespace so that
// KnxInterface's calls reach it; built against the real Falcon it is not referenced, and
// System.Runtime.InteropServices.Marshal is used.
namespace FALCON
{
    public static class Marshal
    {
        /// <summary>
        /// Nothing to release; answers 0, the count of references left.
        /// </summary>
        public static int ReleaseComObject(object o)
        {
            return 0;
        }
    }
}
