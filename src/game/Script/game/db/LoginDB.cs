/*
 * Per-account storage in PlayerPrefs, reached through a singleton created on the first call to
 * GetInstance. Each key gets the logged-in account id appended; for example, key "a" with id 5 is
 * stored as "a5".
 */
using game;
using UnityEngine;

namespace Game.Script.game.db
{
   public class LoginDB
   {
      private static LoginDB Instance;

      private LoginDB()
      {
      }

      public static LoginDB GetInstance()
      {
         if (Instance == null)
         {
            Instance = new LoginDB();
         }

         return Instance;
      }

      public void Clear()
      {
      }

      /// <summary>
      /// Without login data, GetInt returns 0, GetString returns "", and the setters write nothing.
      /// </summary>
      public int GetInt(string key)
      {
         if (Session.GetInstance().loginHttpData != null)
         {
          return  PlayerPrefs.GetInt(key + Session.GetInstance().loginHttpData.id);
         }
         return 0;
      }
      public void SetInt(string key,int value)
      {
          if (Session.GetInstance().loginHttpData != null)
          {
            PlayerPrefs.SetInt(key + Session.GetInstance().loginHttpData.id,value);
          }
     
      }

      public string GetString(string key)
      {
         if (Session.GetInstance().loginHttpData != null)
         {
         return  PlayerPrefs.GetString(key + Session.GetInstance().loginHttpData.id);
            
         }
         return "";
      }
      public void SetString(string key,string value)
      {
         if (Session.GetInstance().loginHttpData != null)
         {
         PlayerPrefs.SetString(key + Session.GetInstance().loginHttpData.id,value);
         }
      }

      /// <summary>
      /// Builds the key from the player info id in MainDB, not from the login data id that the
      /// getters and setters use.
      /// </summary>
      public bool HasKey(string key)
      {
         return PlayerPrefs.HasKey(key + DB.MainDB.playerInfoStruct.id);
      }
   }
}
