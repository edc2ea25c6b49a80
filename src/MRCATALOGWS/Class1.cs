/*
 * Declares an empty class whose constructor does nothing and holds no state.
 */
using ELBEREX.EmrSysCom;

namespace MRCATALOGWS
{
    class Class1
    {
        public Class1()
        {
            
        }
    }
}
