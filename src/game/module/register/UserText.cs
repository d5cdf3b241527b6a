/*
 * Plain holder for the most recent login's account fields.
 */
namespace game.module.register
{
    //用于记录玩家最近登录的账号信息
    public class UserText
    {
        //记录玩家账号
        public string _userName;
        //记录密码
        public string _passWord;
        public string account;
    }
    
}
