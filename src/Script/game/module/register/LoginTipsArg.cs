/*
 * Argument that LoginTipsView.OnOpen casts its parameter to, carrying the popup's title and body
 * text.
 */
namespace Script.game.module.register
{
    public class LoginTipsArg
    {
        public string titile;
        public string content;
    }
}
