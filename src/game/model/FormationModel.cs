/*
 * Pairs a server formation record with its table config, looked up once by netData.beanId in the
 * constructor.
 */
using game.proto;
using game.tab;

namespace game.model
{
    public class FormationModel
    {
        public FormationInfoStruct netData;
        
        public FormationBean cfgData;
        
        public FormationModel(FormationInfoStruct netData)
        {
            this.netData = netData;
            this.cfgData = TableManager.GetFormationData(netData.beanId);
        }
    }
}
