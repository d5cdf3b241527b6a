
/*
 * Per-bean settings, with lazy and destroy defaulting to true and keep to false.
 */
namespace com.fentavan.mvc.bean
{
    public class BasicConfig
    {
      //配置
        public int id;
        public bool lazy;
        public bool keep;
        public bool destroy;
        public ResBean resBean;

        public BasicConfig()
        {
          lazy = true;
          destroy = true;
        }
    }
}
