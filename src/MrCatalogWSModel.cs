/*
 * Sets the station name to MRCATALOG and then shows frmMrCatalogWS modally, so the static call
 * blocks until that window closes.
 */
using ELBEREX.EmrSysCom;
using ELBEREX.EmrSysDAL;
using ELBEREX.MRCATALOGWS;

namespace ELBEREX.MRCATALOGWS
{
    public class MrCatalogWSModel
    {
        public MrCatalogWSModel()
        {

        }

        /// <summary>
        /// 加载病历目录Web服务
        /// </summary>
        public static void LoadMrCatalogWS()
        {
            EmrSysPubVar.setStationName("MRCATALOG");
            frmMrCatalogWS f_MrCatalogWS = new frmMrCatalogWS();
            f_MrCatalogWS.ShowDialog();
        }
    }
}
