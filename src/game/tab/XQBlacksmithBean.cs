/*
 * Flat data holder whose Suit and piece_num are separate int lists, each null until assigned.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQBlacksmithBean
    {
        public int id;
        public string name;
        public int camp;
        public string icon;
        public List<int> Suit;
        public List<int> piece_num;
    }
}
