/*
 * A serializable pair of account and avatar strings, held in the userInfo field of the login data
 * class.
 */
using System;
using UnityEngine;

namespace game.sdk
{
    [Serializable]
    public class UserInfo 
    {
        public string account;
        public string avatar;
    }
}
